/*
 * Base for UI windows loaded from the asset depot. Load instantiates the asset and keeps the depot
 * reference, which OnDispose releases. Start attaches the window under the UI root. Visible hides
 * or shows the window by moving it between the root and the root's invisible container, not by
 * deactivating it.
 */
using System;
using Brivabex.Bundles;
using Brivabex.App;
using UnityEngine;

namespace Brivabex.UI
{
    public class Window : CmBehaviour
    {
        IDisposable m_assetRef;

        public static T Load<T>(string assetPath) where T : Window
        {
            var @ref = AppRuntime.AssetDepot.Load<T>(assetPath);
            // If instantiation throws, the depot reference is disposed before rethrowing, so a
            // failed load holds no asset.
            try
            {
                var w = Instantiate(@ref.Asset);
                w.name = @ref.Asset.name;
                w.m_assetRef = @ref;
                return w;
            }
            catch
            {
                @ref.Dispose();
                throw;
            }
        }

        protected void Start()
        {
            // Passing false keeps local placement, so the prefab's layout is kept under the root.
            transform.SetParent(UIRoot.GetInstance().transform, false);
        }

        protected override void OnDispose()
        {
            Dvm.DisposableObject.SafeDispose(ref m_assetRef);
            base.OnDispose();
        }

        public bool Visible
        {
            get { return transform.parent != UIRoot.GetInstance().InvisibleRoot; }
            set
            {
                if (value == this.Visible)
                    return;
                
                var newParent = value ? UIRoot.GetInstance().transform : UIRoot.GetInstance().InvisibleRoot.transform;
                // Passing true keeps the window's world placement across the move, unlike Start.
                transform.SetParent(newParent, true);
            }
        }
    }
}

/*
 * Provides the shared UI root. It returns an existing object named "UIRoot", or otherwise loads
 * the prefab through the asset depot, keeps the asset reference and marks the instance to survive
 * scene loads. Awake creates a persistent "UIInvisible" object and computes a reference resolution
 * that keeps the prefab's height and matches the screen's aspect ratio.
 */
using Brivabex.App;
using Dvm;
using UnityEngine;
using UnityEngine.UI;

namespace Brivabex.UI
{
    public class UIRoot : CmBehaviour
    {
        public static UIRoot GetInstance()
        {
            var go = GameObject.Find("UIRoot");
            // The lookup is by exact name, so a created instance is found on later calls only if
            // the prefab asset is named "UIRoot".
            if (go)
            {
                return go.GetComponent<UIRoot>();
            }

            var assetRef = AppRuntime.AssetDepot.Load<GameObject>("Prefabs/UI/UIRoot.prefab");
            go = Instantiate(assetRef.Asset);
            go.name = assetRef.Asset.name;
            var uiRoot = go.GetComponent<UIRoot>();
            uiRoot.m_assetRef = assetRef;
            DontDestroyOnLoad(uiRoot.gameObject);
            return uiRoot;
        }

        private Brivabex.Bundles.AssetRef<GameObject> m_assetRef;

        public Transform InvisibleRoot { get; private set; }

        private void Awake()
        {
            var tr = new GameObject("UIInvisible");
            DontDestroyOnLoad(tr);
            InvisibleRoot = tr.transform;

            PredefinedReferenceResolution = GetComponent<CanvasScaler>().referenceResolution;
            var height = PredefinedReferenceResolution.y;
            // Width follows the screen aspect; for example, height 1080 on a 2560x1440 screen
            // gives 1920.
            ReferenceResolution = new Vector2(height* Screen.width / Screen.height, height);
        }

        public Vector2 PredefinedReferenceResolution { get; private set; }

        public Vector2 ReferenceResolution { get; private set; }

        protected override void OnDispose()
        {
            // Releases the prefab reference and destroys the invisible root, which survives scene
            // loads on its own.
            DisposableObject.SafeDispose(ref m_assetRef);
            if (InvisibleRoot && InvisibleRoot.gameObject)
            {
                Destroy(InvisibleRoot.gameObject);
            }

            base.OnDispose();
        }
        
    }
}

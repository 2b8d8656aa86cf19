/*
 * Renders one character model into a RawImage through its own camera and render texture.
 * Initialize must run first: it sizes the texture to the image, scaled by screen height over the
 * UI reference height, points the camera at it and limits the camera to one layer. Reset then
 * swaps in a new model and moves its whole hierarchy onto that layer so that only it is drawn; it
 * also releases the previous asset reference.
 */
using Brivabex.App;
using Brivabex.Bundles;
using Brivabex.Protocol.DataAdapters;
using Brivabex.Characters;
using Dvm;
using UnityEngine;
using AssetRefGameObject = Brivabex.Bundles.AssetRef<UnityEngine.GameObject>;

namespace Brivabex.UI
{
    internal class CharacterModelView : CmBehaviour
    {
        [SerializeField] private string m_layerName;

        private int m_layer;
        private RenderTexture m_renderTexture;
        private Transform m_placeholder;
        private AssetRefGameObject m_characterAr;
        private GameObject m_character;

        #region public

        public void Initialize(UnityEngine.UI.RawImage ui)
        {
            m_layer = LayerMask.NameToLayer(m_layerName);
            var rt = ui.GetComponent<RectTransform>();
            // For example a 1080-pixel screen with reference height 720 gives 1.5, so a 200 by 300
            // image gets a 300 by 450 texture.
            float scale = Screen.height / UIRoot.GetInstance().ReferenceResolution.y;
            m_renderTexture = new RenderTexture((int) (rt.rect.width * scale), (int) (rt.rect.height * scale), 0);
            var cam = GetComponent<Camera>();
            cam.targetTexture = m_renderTexture;
            cam.cullingMask = LayerMask.GetMask(m_layerName);
            ui.texture = m_renderTexture;
            m_placeholder = transform.Find("Placeholder");
            // At y = -orthographicSize the placeholder sits on the bottom edge of the camera view,
            // so models stand on it; z 1 keeps them in front of the camera.
            m_placeholder.localPosition = new Vector3(0, -cam.orthographicSize, 1);
        }

        protected override void OnDispose()
        {
            DisposableObject.SafeDispose(ref m_characterAr);
            base.OnDispose();
        }

        public void Reset(ICharacter character)
        {
            // The old asset reference is released before the next is loaded, and the old instance
            // is destroyed, so only one model exists at a time.
            DisposableObject.SafeDispose(ref m_characterAr);
            m_characterAr = AppRuntime.AssetDepot.Load<GameObject>(
                string.Format("Characters/{0}.prefab", character.Template.AssetPath));
            if (m_character)
            {
                Destroy(m_character);
            }
            m_character = Instantiate(m_characterAr.Asset);
            m_character.GetComponent<Animator>().SetInteger("SelectionLoopIndex", -1);
            ChangeLayers(m_character, m_layer);
            m_character.transform.SetParent(m_placeholder, false);
            m_character.transform.localPosition = Vector3.zero;
            var cs = m_character.GetComponent<ClothShading>();
            cs.ApplyColor(character.CurrentSkin);
        }

        #endregion

        #region private

        /// <summary>
        /// Recursive, so every child also matches the camera's culling mask.
        /// </summary>
        private static void ChangeLayers(GameObject go, int layer)
        {
            go.layer = layer;
            foreach (Transform t in go.transform)
            {
                ChangeLayers(t.gameObject, layer);
            }
        }

        #endregion
    }
}

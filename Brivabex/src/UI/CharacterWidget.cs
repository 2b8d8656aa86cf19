/*
 * A clickable portrait tile for one character. Initialize loads the portrait sprite from the asset
 * depot by character id, parents the tile without keeping its world position, and tints the
 * background with the cat or mouse colour. The loaded asset reference is disposed in OnDispose.
 * Clicks are forwarded through OnClickWidget, and Selected switches the "Selection" and
 * "Selection2" children together.
 */
using System;
using Brivabex.App;
using Brivabex.Bundles;
using Brivabex.Protocol.DataAdapters;
using Dvm;
using UnityEngine;
using UnityEngine.UI;

namespace Brivabex.UI
{
    class CharacterWidget : CmBehaviour 
    {
        private AssetRef<Sprite> m_portraitAr;

        public string CharacterId { get; private set; }

        [SerializeField]
        private Color m_catBkColor = Color.white;

        [SerializeField]
        private Color m_mouseBkColor = Color.white;

        public event Action<CharacterWidget> OnClickWidget;


        public void Initialize(string characterId, bool isCat, Transform parent)
        {
            CharacterId = characterId;

            m_portraitAr = AppRuntime.AssetDepot.Load<Sprite>("UI/Packing/Icons/Portraits/{0}.png".Fmt(characterId));

            transform.SetParent(parent, false);

            var image = transform.Find("Portrait").GetComponent<Image>();
            image.sprite = m_portraitAr.Asset;

            GetComponent<Image>().color = isCat ? m_catBkColor : m_mouseBkColor;
        }

        protected override void OnDispose()
        {
            m_portraitAr.Dispose();
            base.OnDispose();
        }

        public void Event_OnClickWidget()
        {
            if (OnClickWidget != null)
                OnClickWidget(this);
        }

        public bool Selected
        {
            // The getter reads only "Selection", so it matches "Selection2" only when both are
            // changed through this setter.
            get { return transform.Find("Selection").gameObject.activeSelf; }
            set
            {
                transform.Find("Selection").gameObject.SetActive(value);
                transform.Find("Selection2").gameObject.SetActive(value);
            }
        }
    }
}

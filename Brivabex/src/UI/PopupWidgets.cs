/*
 * Builds the chrome around a popup window and wraps the window in it. Initialize turns on one
 * model background variant. It then moves the optional close button, title bar and gridlines from
 * this prefab into the window's Frame and destroys the parts that are not used. Next, this object
 * takes the window's place and name in the hierarchy and becomes the window's parent, then
 * optionally plays a scale-in animation. Clicks are exposed as OnClickClose and
 * OnClickModelBackground events, which PopupWindow subscribes to.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Brivabex.UI
{
    class PopupWidgets : CmBehaviour
    {
        [SerializeField]
        private float m_titleBarLeftIndent;

        [SerializeField]
        private float m_titleBarRightIndent;

        /// <summary>
        /// The default background tint is mid grey at half opacity.
        /// </summary>
        [SerializeField]
        private Color m_modelBackgroundColor = new Color(0.5f, 0.5f, 0.5f, 0.5f);

        [SerializeField]
        private Vector2 m_gridlinesIndent = Vector2.zero;

        [SerializeField]
        private Vector2 m_originalSize = new Vector2(0.7f, 0.7f);

        [SerializeField]
        private float m_popupDuration = 0.3f;

        [SerializeField]
        private Ease m_popupEase = Ease.OutElastic;

        public event Action OnClickClose;

        public event Action OnClickModelBackground;

        public void Initialize(ModelBackground modelBackground, bool withTitleBar, Vector2? closeButtonOffset, bool withGridlines, bool animation, PopupWindow window)
        {
            var modelBackgrounds = transform.Find("ModelBackground");
            switch (modelBackground)
            {
                case ModelBackground.None:
                    break;
                // Normal is the only case that enables the background's Button; TransparentView
                // shows the same tint without enabling it.
                case ModelBackground.Normal:
                    var tb = modelBackgrounds.Find("Transparent").gameObject;
                    tb.SetActive(true);
                    tb.GetComponent<Image>().color = m_modelBackgroundColor;
                    tb.GetComponent<Button>().enabled = true;
                    break;
                case ModelBackground.TransparentView:
                    var tv = modelBackgrounds.Find("Transparent").gameObject;
                    tv.SetActive(true);
                    tv.GetComponent<Image>().color = m_modelBackgroundColor;
                    break;
                case ModelBackground.FullTransparentView:
                    modelBackgrounds.Find("FullTransparent").gameObject.SetActive(true);
                    break;
                case ModelBackground.OpaqueView:
                    modelBackgrounds.Find("Opaque").gameObject.SetActive(true);
                    // The OpaqueView variant also activates the footprint animation;
                    // OpaqueViewWithoutFootprints differs only in that step.
                    modelBackgrounds.Find("Opaque/FootprintWidget").gameObject.SetActive(true);
                    break;
                case ModelBackground.OpaqueViewWithoutFootprints:
                    modelBackgrounds.Find("Opaque").gameObject.SetActive(true);
                    break;
                default:
                    throw new ArgumentException("Unknown ModelBackground", nameof(modelBackground));
            }

            var closeButton = transform.Find("CloseButton");
            // A null offset means no close button, so that element is destroyed.
            if (closeButtonOffset.HasValue)
            {
                closeButton.SetParent(window.Frame, false);
                // Each moved element becomes the Frame's first child, so it is drawn behind the
                // window's content. Gridlines are moved last, so they end up first, below the
                // title bar and close button.
                closeButton.SetAsFirstSibling();
                closeButton.GetComponent<RectTransform>().anchoredPosition = closeButtonOffset.Value;
            }
            else
            {
                Destroy(closeButton.gameObject);
            }

            var titleBar = transform.Find("TitleBar");
            if (withTitleBar)
            {
                titleBar.SetParent(window.Frame, false);
                titleBar.SetAsFirstSibling();
                var titleBarTransform = titleBar.GetComponent<RectTransform>();
                titleBarTransform.anchoredPosition = Vector2.zero;
                // Indents the title bar inward from both sides; the right edge uses a negative
                // offset.
                titleBarTransform.offsetMin = new Vector2(m_titleBarLeftIndent, titleBarTransform.offsetMin.y);
                titleBarTransform.offsetMax = new Vector2(-m_titleBarRightIndent, titleBarTransform.offsetMax.y);
            }
            else
            {
                Destroy(titleBar.gameObject);
            }

            var gridlines = transform.Find("Gridlines");
            if (withGridlines)
            {
                gridlines.SetParent(window.Frame, false);
                gridlines.SetAsFirstSibling();
                var gridlinesTransform = gridlines.GetComponent<RectTransform>();
                gridlinesTransform.anchorMin = Vector2.zero;
                gridlinesTransform.anchorMax = Vector2.one;
                // Stretches the gridlines over the whole Frame, minus the indent on every side.
                gridlinesTransform.offsetMin = new Vector2(m_gridlinesIndent.x, m_gridlinesIndent.y);
                gridlinesTransform.offsetMax = new Vector2(-m_gridlinesIndent.x, -m_gridlinesIndent.y);
                var rawImage = gridlines.GetComponent<RawImage>();
                // The UV height grows with the frame height, one unit per 20, so a 400-tall frame
                // gives a UV height of 20.
                var height = window.Frame.sizeDelta.y/20f;
                rawImage.uvRect = new Rect(Vector2.zero, new Vector2(1, height));
            }
            else
            {
                Destroy(gridlines.gameObject);
            }

            // The wrapper takes over the window's name, and the window itself is renamed "Window".
            name = window.name;
            window.name = "Window";

            // The wrapper moves under the window's old parent and the window becomes its child, so
            // the chrome and the window share one subtree.
            transform.SetParent(window.transform.parent, false);
            window.transform.SetParent(transform, false);

            if (animation)
                PopupAnimation(window.transform);
        }

        public void Event_OnClickClose()
        {
            if (OnClickClose != null)
            {
                OnClickClose();
            }
        }

        public void Event_OnClickModelBackground()
        {
            if (OnClickModelBackground != null)
            {
                OnClickModelBackground();
            }
        }

        private void PopupAnimation(Transform target)
        {
            // Scaling starts from m_originalSize, and the Vector2 conversion sets z to 0. The
            // tween then scales all axes to one.
            target.localScale = m_originalSize;
            target.DOScale(Vector3.one, m_popupDuration).SetEase(m_popupEase).Play();
        }
    }
}

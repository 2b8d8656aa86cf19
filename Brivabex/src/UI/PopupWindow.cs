/*
 * Base class for popup windows. On Start, it instantiates the PopupWidgets prefab, passes in its
 * serialized layout options, and subscribes to the widget click events. By default, both click
 * handlers dispose the window, and disposing the window also disposes the widgets wrapper.
 */
using UnityEngine;

namespace Brivabex.UI
{
    class PopupWindow : Window
    {
        [SerializeField]
        private PopupWidgets m_popupWidgetsPrefab;

        [SerializeField]
        private RectTransform m_frame;

        private PopupWidgets m_popupWidgets;

        [SerializeField]
        private ModelBackground m_modelBackground = ModelBackground.Normal;

        [SerializeField]
        private bool m_withTitleBar = true;

        [SerializeField]
        private bool m_withCloseButton = true;

        [SerializeField]
        private Vector2 m_closeButtonOffset = Vector2.zero;

        [SerializeField]
        private bool m_withGridlines = true;

        [SerializeField]
        private bool m_animation = true;

        protected void Start()
        {
            base.Start();
            m_popupWidgets = Instantiate(m_popupWidgetsPrefab);
            // The close button offset is passed as null when m_withCloseButton is false, which
            // PopupWidgets reads as "no close button".
            m_popupWidgets.Initialize(
                m_modelBackground,
                m_withTitleBar,
                m_withCloseButton ? m_closeButtonOffset as Vector2? : null,
                m_withGridlines,
                m_animation,
                this);

            m_popupWidgets.OnClickClose += OnClickClose;
            m_popupWidgets.OnClickModelBackground += OnClickModelBackground;
        }

        protected override void OnDispose()
        {
            // m_popupWidgets is set in Start, so disposal assumes Start has already run.
            m_popupWidgets.Dispose();
            base.OnDispose();
        }

        protected virtual void OnClickClose()
        {
            Dispose();
        }

        protected virtual void OnClickModelBackground()
        {
            Dispose();
        }

        /// <summary>
        /// These setters write the serialized options, so they only take effect if set before Start
        /// builds the widgets.
        /// </summary>
        protected ModelBackground ModelBackground
        {
            set
            {
                m_modelBackground = value;
            }
        }

        protected bool WithCloseButton
        {
            set
            {
                m_withCloseButton = value;
            }
        }

        public RectTransform Frame
        {
            get
            {
                if (m_frame == null)
                {
                    // When no frame is assigned, Frame falls back to the window's own
                    // RectTransform.
                    m_frame = GetComponent<RectTransform>();
                }
                return m_frame;
            }
        }
    }
}

/*
 * A draggable layout element. Pointer down claims a single pointer, records where that pointer and
 * the element started, and raises OnSelect. Drag moves the element by the pointer's offset from
 * that start, and pointer up releases the pointer. Size and Position expose the RectTransform's
 * square size and anchored position to the layout window.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Brivabex.Main
{
    public class CustomBattleLayoutItem : CmBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler
    {
        public event Action<CustomBattleLayoutItem> OnSelect;

        [SerializeField]
        private RectTransform m_topSeparator;

        private RectTransform m_rt;
        private GameObject m_highlight;
        /// <summary>
        /// Null while no pointer holds the item; a second press during a drag is ignored.
        /// </summary>
        private int? m_pointerId;

        private Vector2 m_startDataPos;
        private Vector2 m_startPos;


        private void Awake()
        {
            m_rt = GetComponent<RectTransform>();
            m_highlight = transform.Find("Highlight").gameObject;
        }

        public void OnPointerDown(PointerEventData data)
        {
            if (m_pointerId != null)
                return;
        
            m_pointerId = data.pointerId;
            m_startDataPos = data.position;
            m_startPos = m_rt.position;

            if (OnSelect != null)
                OnSelect(this);
        }

        public void OnPointerUp(PointerEventData data)
        {
            m_pointerId = null;
        }

        public void OnDrag(PointerEventData data)
        {
            if (data.pointerId != m_pointerId)
                return;

            var pos = m_startPos + (data.position - m_startDataPos);
            // Only the vertical axis is clamped, so the element cannot go above the top separator.
            // Example: with the separator at y 800, a drag that would put the item at y 850 leaves
            // it at 800.
            if (pos.y > m_topSeparator.position.y)
                pos.y = m_topSeparator.position.y;

            m_rt.position = pos;
        }

        public bool Hightlight
        {
            set { m_highlight.SetActive(value); }
        }

        public float Size
        {
            get { return m_rt.sizeDelta.x; }
            // Setting Size forces width and height to the same value; the getter reads only the
            // width.
            set { m_rt.sizeDelta = new Vector2(value, value); }
        }

        public Vector2 Position
        {
            get { return m_rt.anchoredPosition; }
            set { m_rt.anchoredPosition = value; }
        }
    }
}

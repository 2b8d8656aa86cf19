/*
 * Gives a chat entry button pressed-state feedback. While a pointer is down, its "Icon" child
 * takes the main window's active icon colour and loses its shadow; on release, the colour captured
 * in Awake and the shadow come back.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace Brivabex.Main
{
    class ChatEntryButtonResponse : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        [SerializeField]
        private MainWindow m_mainWindow;

        private Image m_icon;
        private Color m_iconDefaultColor;

        private Shadow m_shadow;

        private void Awake()
        {
            var tran = transform.Find("Icon");
            m_icon = tran.GetComponent<Image>();
            // Captured once, so every release restores the prefab's own icon colour.
            m_iconDefaultColor = m_icon.color;
            m_shadow = tran.GetComponent<Shadow>();
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            m_icon.color = m_mainWindow.Entries.ActiveIconColor;
            m_shadow.enabled = false;
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            m_icon.color = m_iconDefaultColor;
            m_shadow.enabled = true;
        }
    }
}

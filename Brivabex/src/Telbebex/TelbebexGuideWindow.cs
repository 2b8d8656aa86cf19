/*
 * Pages through the sprites in m_pages one at a time, with a row of dots cloned from a template,
 * one per page; the enlarged dot marks the current page. The left and right buttons step the index
 * through Switch, which ignores steps past either end and hides the button that would leave the
 * range.
 */
using System.Collections.Generic;
using Brivabex.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Brivabex.Telbebex
{
    internal class TelbebexGuideWindow : PopupWindow
    {
        public static TelbebexGuideWindow Create()
        {
            return Load<TelbebexGuideWindow>("Prefabs/UI/TelbebexGuideWindow.prefab");
        }

        #region unity events

        [SerializeField] private Sprite[] m_pages;
        [SerializeField] private float m_selectedDotScale = 1.5f;
        private Image m_image;
        private Transform m_leftButton;
        private Transform m_rightButton;
        private int m_currentIndex;
        private List<Transform> m_dots;

        private void Awake()
        {
            m_image = transform.Find("Image").GetComponent<Image>();
            // m_currentIndex is still 0 here, so the first page shows; an empty m_pages makes this
            // index throw.
            m_image.sprite = m_pages[m_currentIndex];
            m_leftButton = m_image.transform.Find("Left");
            m_rightButton = m_image.transform.Find("Right");
            m_dots = new List<Transform>();
            var dotTemplate = transform.Find("Dots/Dot");
            // Clones are added under the template's parent and activated, so m_dots.Count equals
            // the page count and Switch can use it as its bound.
            for (int i = 0; i < m_pages.Length; i++)
            {
                var go = Instantiate(dotTemplate.gameObject, dotTemplate.parent);
                go.SetActive(true);
                m_dots.Add(go.transform);
            }
            if (m_dots.Count > 0)
            {
                m_leftButton.gameObject.SetActive(false);
                m_dots[0].localScale = Vector2.one * m_selectedDotScale;
            }
        }

        public void Event_OnClickRight()
        {
            Switch(m_currentIndex + 1);
        }

        public void Event_OnClickLeft()
        {
            Switch(m_currentIndex - 1);
        }

        private void Switch(int newIndex)
        {
            if (newIndex < 0 || newIndex >= m_dots.Count)
            {
                return;
            }

            // The old dot is reset before the new one grows; steps are only one either way, so the
            // two are never the same dot.
            m_dots[m_currentIndex].localScale = Vector3.one;
            m_dots[newIndex].localScale = Vector2.one * m_selectedDotScale;
            m_image.sprite = m_pages[newIndex];
            m_currentIndex = newIndex;
            m_leftButton.gameObject.SetActive(newIndex != 0);
            m_rightButton.gameObject.SetActive(newIndex != m_dots.Count - 1);
        }

        #endregion
    }
}

/*
 * A debug overlay drawn with IMGUI, in which a toggle button opens a scrolling list of numbered
 * items. Clicking an item, or pressing its digit key while the list is open, raises OnMenuItem
 * with the zero-based index and closes the list; the backquote key also toggles it. Callers set
 * MenuText and Items and subscribe to OnMenuItem after adding the component.
 */
using System;
using UnityEngine;


namespace Brivabex.App
{
    /// <summary>
    /// 类似于QuakeConsle的菜单，提供了类似命令行一样的菜单项输入功能。
    /// </summary>
    sealed class TestMenu : CmBehaviour
    {
        /// <summary>
        /// Fixed when the class initializes at a third of the screen width and an eleventh of its
        /// height; e.g. 1920x1080 gives 640x98 after integer division.
        /// </summary>
        public static readonly Vector2 ButtonSize = new Vector2(Screen.width / 3, Screen.height / 11);
        /// <summary>
        /// E.g. a 1080-pixel-high screen gives a font size of 30.
        /// </summary>
        static readonly int FontSize = (int)(Screen.height / 36.0f);
        public Rect MenuRect;
        public string MenuText;
        public string[] Items;
        /// <summary>
        /// Also the exclusive bound of the digit-key loop, so only keys 1 to 9 select items.
        /// </summary>
        public const int Spacing = 10;

        Vector2 m_scrollPosition;
        bool m_showItems;

        public event Action<int> OnMenuItem;

        void Awake()
        {
            // The toggle button sits one spacing from the top-left corner and is a third of
            // ButtonSize wide, e.g. about 213 by 98 at 1920x1080.
            MenuRect = new Rect(Spacing, Spacing, ButtonSize.x / 3, ButtonSize.y);
        }

        void Update()
        {
            if (Input.GetKeyDown("`"))
                m_showItems = !m_showItems;

            if (m_showItems)
            {
                // Key i selects Items[i-1]; with three items only keys 1 to 3 respond, and items
                // past the ninth can only be clicked.
                for (int i = 1; i < Spacing && Items != null && i <= Items.Length; ++i)
                {
                    if (Input.GetKeyDown(i.ToString()))
                    {
                        if (OnMenuItem != null)
                            OnMenuItem(i - 1);
                        m_showItems = false;
                        break;
                    }
                }
            }
        }

        void OnGUI()
        {
            if (Camera.allCamerasCount == 0)
            {
                // With no camera at all, the screen is cleared to black here before the menu is
                // drawn.
                GL.Clear(false, true, Color.black);
            }

            // The shared skin's button font size is changed only for this draw and restored in
            // finally, so other GUI code keeps its own size.
            int oldSize = GUI.skin.button.fontSize;
            GUI.skin.button.fontSize = FontSize;
            try
            {
                if (GUI.Button(MenuRect, MenuText))
                {
                    m_showItems = !m_showItems;
                }

                if (m_showItems)
                {
                    int index = DrawItems();
                    if (index >= 0)
                    {
                        if (OnMenuItem != null)
                            OnMenuItem(index);

                        m_showItems = false;
                    }
                }
            }
            finally
            {
                GUI.skin.button.fontSize = oldSize;
            }
        }

        int DrawItems()
        {
            int result = -1;

            float start = MenuRect.yMax + Spacing;
            // The list area starts one spacing below the toggle button and ends one spacing above
            // the bottom of the screen.
            GUILayout.BeginArea(new Rect(Spacing, start, ButtonSize.x, Screen.height - start - Spacing));
            m_scrollPosition = GUILayout.BeginScrollView(m_scrollPosition);
            GUILayout.BeginVertical();

            for (int i = 0; i < Items.Length; i++)
            {
                string item = string.Format("{0}. {1}", i + 1, Items[i]);
                // A click stops the loop early; the layout groups are still closed below.
                if (GUILayout.Button(item))
                {
                    result = i;
                    break;
                }
            }

            GUILayout.EndVertical();
            GUILayout.EndScrollView();
            GUILayout.EndArea();

            return result;
        }
    }
}

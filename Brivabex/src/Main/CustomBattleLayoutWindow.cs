/*
 * An editor window for the battle control layout. Initialize must run before Start: it caches the
 * reference resolution and cm-to-UI factor, finds the scale slider and takes every child of
 * "Anchor" as a layout item. Start then loads the initial JSON. Items are moved by dragging and
 * sized with the slider, in centimetres between m_minCmSize and m_maxCmSize. Reset, Save and
 * Cancel clicks are passed to listeners through events.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Brivabex.UI;

namespace Brivabex.Main
{
    class CustomBattleLayoutWindow : PopupWindow
    {
        private const float InchToCm = 2.54f;
        private const float CmToInch = 1f / InchToCm;

        public event Action OnReset;
        public event Action<string> OnSave;
        public event Action OnCancel;

        [SerializeField]
        private float m_minCmSize = 1.5f;

        [SerializeField]
        private float m_maxCmSize = 6f;

        private Vector2 m_canvasSize;
        private float m_cmToUIFactor;
        private string m_initialLayoutJson;

        private Slider m_slider;
        private CustomBattleLayoutItem[] m_items;
        private CustomBattleLayoutItem m_selection;


        public void Initialize(string layoutJson)
        {
            m_canvasSize = UIRoot.GetInstance().ReferenceResolution;
            m_cmToUIFactor = GetCmToUIFactor(m_canvasSize.y);

            m_initialLayoutJson = layoutJson;
            
            m_slider = transform.Find("Controls/ScaleSlider").GetComponent<Slider>();

            m_items = transform.Find("Anchor").Cast<Transform>().Select(t => t.GetComponent<CustomBattleLayoutItem>()).ToArray();
            foreach (var item in m_items)
                item.OnSelect += OnItemSelect;
        }

        protected void Start()
        {
            base.Start();
            LoadLayout(m_initialLayoutJson);
        }

        /// <summary>
        /// Converts centimetres to reference-resolution UI units: centimetres to inches, times dots
        /// per inch for screen pixels, then times canvasHeight / Screen.height. Example: at 320
        /// dpi, a 1920 px tall screen and a 1080 canvas give 0.3937 * 320 / 1920 * 1080 ≈ 70.9 UI
        /// units per cm.
        /// </summary>
        static public float GetCmToUIFactor(float canvasHeight)
        {
            return CmToInch * Screen.dpi / Screen.height * canvasHeight;
        }

        public void LoadLayout(string json)
        {
            var layout = BattleLayout.Load(json);

            foreach (var e in layout.Elements)
            {
                // Elements are matched to items by GameObject name; items the JSON does not
                // mention keep their current place and size.
                var item = m_items.FirstOrDefault(x => x.name == e.Name);
                if (item == null)
                {
                    LogWarning("Can't find the layout item '{0}'", e.Name);
                    continue;
                }

                Vector2 pos;
                float size;
                e.Apply(out pos, out size);

                item.Position = pos;
                item.Size = size;
            }

            // Re-selects the current item so the slider reflects its reloaded size; on first load,
            // the first child under "Anchor" is selected.
            OnItemSelect(m_selection != null ? m_selection : m_items[0]);
        }

        private void OnItemSelect(CustomBattleLayoutItem item)
        {
            if (m_selection != null)
                m_selection.Hightlight = false;

            m_selection = item;

            if (item != null)
            {
                var size = item.Size / m_cmToUIFactor;

                // Example: with the 1.5 to 6 cm defaults, a 3.75 cm item gives (3.75 - 1.5) / 4.5
                // = 0.5; sizes outside that range pin the slider to 0 or 1.
                m_slider.value = Mathf.Clamp01((size - m_minCmSize) / (m_maxCmSize - m_minCmSize));

                item.Hightlight = true;
            }
        }

        public void Event_OnSliderValueChange()
        {
            // The inverse of the mapping in OnItemSelect: a slider value of 0.5 gives 3.75 cm,
            // which is then turned into UI units with the cached factor.
            var size = Mathf.Lerp(m_minCmSize, m_maxCmSize, m_slider.value);
            m_selection.Size = size * m_cmToUIFactor;
        }

        public void Event_OnClickReset()
        {
            if (OnReset != null)
                OnReset();
        }

        public void Event_OnClickSave()
        {
            if (OnSave != null)
            {
                // Every item is saved under its GameObject name, all within a layout named
                // "Default".
                var layout = new BattleLayout
                {
                    Name = "Default",
                    Elements = m_items.Select(item => BattleLayout.Element.Create(item.name, item.Position, item.Size)).ToArray()
                };

                OnSave(layout.ToJson());
            }
        }

        public void Event_OnClickCancel()
        {
            if (OnCancel != null)
                OnCancel();
        }
    }
}

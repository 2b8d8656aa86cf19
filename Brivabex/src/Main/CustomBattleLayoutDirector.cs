/*
 * Drives the custom battle layout editor. Awake fills the window with the layout JSON saved in
 * PlayerPrefs, or with the serialized default when nothing is saved, and subscribes to the
 * window's buttons. Reset reloads the default, Save stores the JSON under PlayerPrefsName and ends
 * the editor, and Cancel ends it without storing. Tick returns itself until one of those ends it,
 * then null.
 */
using UnityEngine;
using Brivabex.App;

namespace Brivabex.Main
{
    class CustomBattleLayoutDirector : GameDirector
    {
        public const string PlayerPrefsName = "CustomBattleLayout";

        [SerializeField]
        private string m_defaultJson;

        private CustomBattleLayoutWindow m_window;
        private bool m_end;

        protected override void Awake()
        {
            base.Awake();

            m_window = (CustomBattleLayoutWindow)Window;

            var json = PlayerPrefs.GetString(PlayerPrefsName, m_defaultJson);
            m_window.Initialize(json);
            m_window.OnReset += OnReset;
            m_window.OnSave += OnSave;
            m_window.OnCancel += OnCancel;
        }

        public override GameDirector Tick()
        {
            return m_end ? null : this;
        }

        private void OnReset()
        {
            // With no default JSON the window's current layout is left untouched.
            if (string.IsNullOrEmpty(m_defaultJson))
            {
                LogWarning("No default layout json set");
                return;
            }

            m_window.LoadLayout(m_defaultJson);
        }

        private void OnSave(string json)
        {
            PlayerPrefs.SetString(PlayerPrefsName, json);
            PlayerPrefs.Save();

            m_end = true;
            Dispose();
        }

        private void OnCancel() 
        {
            m_end = true;
            Dispose();
        }
    }
}

/*
 * Collects a player name and passes it, trimmed, to OnConfirm. An empty or whitespace-only entry
 * shows a tip instead. The window does not close itself in either case.
 */
using System;
using Brivabex.UI;
using UnityEngine.UI;

#pragma warning disable 0612

namespace Brivabex.Telbebex
{
    internal class TelbebexInputNameWindow : PopupWindow
    {
        private InputField m_inputField;

        public static TelbebexInputNameWindow Create()
        {
            return Load<TelbebexInputNameWindow>("Prefabs/UI/TelbebexInputNameWindow.prefab");
        }

        private void Awake()
        {
            m_inputField = transform.Find("InputField").GetComponent<InputField>();
        }

        public void Event_OnClickConfirm()
        {
            var name = m_inputField.text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                MessageBox.Show(App.AppRuntime.StringTable["TelbebexInputNameWindow.Tips"], MessageBox.Button.Ok);
            }
            else
            {
                if (OnConfirm != null)
                {
                    OnConfirm(name);
                }
            }
        }

        public event Action<string> OnConfirm;
    }
}

/*
 * A popup dialog with one to three buttons, built from a prefab. The static helpers map Button
 * values to localized labels and choose which button a dismissal stands for. The onClose callback
 * receives the index of the clicked button. Closing through the close button or the background
 * reports the designated close index, and every path then disposes the window.
 */
using System;
using System.Linq;
using Brivabex.App;
using UnityEngine;
using UnityEngine.UI;

namespace Brivabex.UI
{
    class MessageBox : PopupWindow
    {
        /// <summary>
        /// The index reported when the dialog is dismissed without pressing a button.
        /// </summary>
        private int m_closeButton;
        private Action<int> m_onClose;

        public static MessageBox Show(string message, Button button = Button.Ok, Action<int> onClose = null)
        {
            // The only button also serves as the close button.
            return Show(message, new[] { button }, button, onClose);
        }

        public static MessageBox ShowOkCancel(string message, Action<int> onClose)
        {
            // Cancel sits at index 1, so a dismissal reports 1.
            return Show(message, new[] { Button.Ok, Button.Cancel }, Button.Cancel, onClose);
        }

        public static MessageBox ShowYesNo(string message, Action<int> onClose)
        {
            return Show(message, new[] { Button.Yes, Button.No }, Button.No, onClose);
        }

        public static MessageBox Show(string message, Button[] buttons, Button closeButton, Action<int> onClose)
        {
            // IndexOf returns the first match, so if buttons contains duplicates, the first
            // occurrence becomes the close index.
            var closeButtonIndex = Array.IndexOf(buttons, closeButton);
            if (closeButtonIndex < 0)
            {
                throw new ArgumentException("closeButton is not one of the specified buttons", nameof(closeButton));
            }
            var stringTable = AppRuntime.StringTable;
            // Each label key is "MessageBox." plus the enum name; for example, Button.Ok looks up
            // "MessageBox.Ok".
            var allButtons = buttons.Select(b => stringTable["MessageBox." + b]).ToArray();
            return Create(message, allButtons, closeButtonIndex, onClose);
        }

        public static MessageBox Create(string message, string[] buttons, int closeButtonIndex, Action<int> onClose)
        {
            var messageBox = Load<MessageBox>(@"Prefabs/UI/MessageBox.prefab");
            messageBox.Initialize(message, buttons, closeButtonIndex, onClose);
            return messageBox;
        }

        public void Initialize(string message, string[] buttons, int closeButton, Action<int> onClose)
        {
            // The prefab holds groups for one to three buttons; counts outside that range throw
            // before any UI changes.
            if (buttons.Length == 0 || buttons.Length > 3)
            {
                throw new ArgumentOutOfRangeException("buttons", "The buttons count of message box should be in [1, 3]");
            }
            if (closeButton < 0 || closeButton >= buttons.Length)
            {
                throw new ArgumentOutOfRangeException("closeButton");
            }
            m_closeButton = closeButton;
            m_onClose = onClose;

            var messageText = transform.Find("Text").GetComponent<Text>();
            messageText.text = message;

            // Picks the group by count; for example, two buttons use "ButtonGroup2" with children
            // Button0 and Button1.
            var buttonGroup = transform.Find($"ButtonGroup{buttons.Length}");
            buttonGroup.gameObject.SetActive(true);
            for (int i = 0; i < buttons.Length; ++i)
            {
                var buttonText = buttonGroup.Find($"Button{i}/Text").GetComponent<Text>();
                buttonText.text = buttons[i];
            }
        }

        protected override void OnClickClose()
        {
            // The callback receives the close index before the base close handling runs.
            Event_OnClickButton(m_closeButton);
            base.OnClickClose();
        }

        protected override void OnClickModelBackground()
        {
            Event_OnClickButton(m_closeButton);
            base.OnClickModelBackground();
        }

        /// <summary>
        /// Enum names form string table keys, so renaming a member changes which label it loads.
        /// </summary>
        public enum Button
        {
            Ok,
            Cancel,
            Yes,
            No,
            Confirm,
            Submit,
            Retry,
            Abort,
            ISee,
        }


        /// <summary>
        /// The callback runs before Dispose, while the dialog still exists.
        /// </summary>
        public void Event_OnClickButton(int buttonIndex)
        {
            if (m_onClose != null)
            {
                m_onClose(buttonIndex);
            }
            Dispose();
        }
    }
}

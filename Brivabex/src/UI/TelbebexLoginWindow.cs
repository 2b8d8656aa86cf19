/*
 * Writes the channel name into the tips text through a string-table format and sets the version
 * label; each setter looks up its child on every call.
 */
using Brivabex.App;
using UnityEngine.UI;

namespace Brivabex.UI
{
    internal class TelbebexLoginWindow : PopupWindow
    {
        public string ChannelId
        {
            set
            {
                var text = transform.Find("Tips/Text").GetComponent<Text>();
                text.text = string.Format(AppRuntime.StringTable["TelbebexLoginWindow.Tips"], value);
            }
        }

        public string Version
        {
            set
            {
                var text = transform.Find("Version").GetComponent<Text>();
                text.text = value;
            }
        }
    }
}

/*
 * Shows the battle start screen: an info line with score, play count and an optional world rank, a
 * group of camp toggles, and buttons that only raise events. Start reads the camp from whichever
 * toggle is on and passes it, with the training flag, to OnStart; the owner of the window decides
 * what happens next. Picking a different camp plays a fill animation on that toggle's selection
 * image.
 */
using System;
using System.Linq;
using Brivabex.App;
using Brivabex.Main;
using Brivabex.UI;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

#pragma warning disable 0168

namespace Brivabex.Telbebex
{
    internal class TelbebexBattleStartupWindow : PopupWindow
    {
        public event Action<BattleStartupWindow.Camp, bool> OnStart;
        public event Action OnSwitchUser;
        public event Action OnCustomBattleLayout;

        public static TelbebexBattleStartupWindow Create()
        {
            return Load<TelbebexBattleStartupWindow>("Prefabs/UI/TelbebexBattleStartupWindow.prefab");
        }

        public string Version
        {
            set
            {
                // The child is looked up on every set, so this works only once the prefab holds a
                // child named Version with a Text.
                var text = transform.Find("Version").GetComponent<Text>();
                text.text = value;
            }
        }

        #region unity events

        [SerializeField] private float m_duration = .5f;

        private Toggle m_lastToggle;

        private void Awake()
        {
            // The toggle named Whatever counts as the one already chosen, so turning it on again
            // plays no animation.
            m_lastToggle = transform.Find("Frame/Camps/Toggles/Whatever").GetComponent<Toggle>();
            var info = transform.Find("Info/Text").GetComponent<Text>();
            var infoText = string.Format(AppRuntime.StringTable["TelbebexBattleStartupWindow.Info"],
                AppRuntime.User.Entity.Battle.Score,
                AppRuntime.User.Entity.Battle.PlayCount);
            // The rank part is added only for a positive WorldRanking; zero or less leaves just
            // the score and play count.
            var rankText = AppRuntime.User.Entity.Battle.WorldRanking > 0
                ? string.Format(AppRuntime.StringTable["TelbebexBattleStartupWindow.Rank"],
                    AppRuntime.User.Entity.Battle.WorldRanking)
                : string.Empty;
            info.text = infoText + rankText;
            if (AppRuntime.Platform.Channel.CanSwitchUser())
            {
                transform.Find("SwitchUser").gameObject.SetActive(true);
            }
        }

        public void Event_OnClickStart(bool trainingMode)
        {
            if (OnStart == null)
            {
                return;
            }

            // Takes the first child whose toggle is on; First throws if none is on, and Enum.Parse
            // throws unless the child's name matches a Camp member exactly.
            var campName = transform.Find("Frame/Camps/Toggles")
                .Cast<Transform>()
                .Where(t => t.GetComponent<Toggle>().isOn)
                .Select(t => t.name).First();
            var camp = (BattleStartupWindow.Camp)Enum.Parse(typeof(BattleStartupWindow.Camp), campName);
            OnStart(camp, trainingMode);
        }

        public void Event_OnToggleCamp(Toggle toggle)
        {
            // Runs for changes both on and off; only a toggle that is now on and differs from the
            // last one animates and becomes the last.
            if (toggle.isOn && m_lastToggle != toggle)
            {
                ToggleAnimation(toggle.transform.Find("Selection").GetComponent<Image>());
                m_lastToggle = toggle;
            }
        }

        public void Event_OnClickGuide()
        {
            TelbebexGuideWindow.Create();
        }

        public void Event_OnClickCustomBattleLayout()
        {
            if (OnCustomBattleLayout != null)
            {
                OnCustomBattleLayout();
            }
        }

        public void Event_OnClickSwitchUser()
        {
            if (OnSwitchUser != null)
            {
                OnSwitchUser();
            }
        }

        #endregion

        private void ToggleAnimation(Image img)
        {
            // Tweens fillAmount from 0 to 1 over m_duration seconds, which is 0.5 by default.
            DOTween.To(delegate(float v) { img.fillAmount = v; }, 0, 1, m_duration);
        }
    }
}

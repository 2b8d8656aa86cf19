/*
 * Shows a popup with up to three reward slots, loaded from a prefab by Create. Awake binds each
 * slot to a named child under Bg and hides it, and each setter then shows its slot with a count. A
 * close by button or by background click goes through Event_OnClickClose. That method notifies
 * OnClose listeners, disposes the window and then hands over to the base popup handling.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Brivabex.UI
{
    internal class BattleRewardWindow : PopupWindow
    {
        /// <summary>
        /// Wraps one reward slot, which has an Image on the slot object itself and a Text on its
        /// child named Count.
        /// </summary>
        private class RewardItem
        {
            private Image m_image;
            private Text m_text;
            private GameObject m_gameObject;
            public RewardItem(Transform tran)
            {
                m_image = tran.GetComponent<Image>();
                // If the prefab has no child named Count, Find returns null and this line throws.
                m_text = tran.Find("Count").GetComponent<Text>();
                m_gameObject = tran.gameObject;
                // Each reward slot stays hidden until a value is set for it.
                m_gameObject.SetActive(false);
            }
            public void SetItemValue(int count, Sprite sp = null)
            {
                m_gameObject.SetActive(true);
                m_text.text = count.ToString();
                // When sp is omitted, the sprite is set to null and replaces whatever image the
                // prefab showed.
                m_image.sprite = sp;
            }
        }

        private RewardItem m_firstReward;
        private RewardItem m_secondReward;
        private RewardItem m_thirdReward;

        /// <summary>
        /// 点击和关闭面板的时候调用
        /// </summary>
        public event Action OnClose;

        public BattleRewardWindow()
        {
        }

        public static BattleRewardWindow Create()
        {
            return Window.Load<BattleRewardWindow>("Prefabs/UI/BattleRewardWindow.prefab");
        }

        private void Awake()
        {
            // The slots exist only after Awake, so calling a setter before Awake throws
            // NullReferenceException.
            m_firstReward = new RewardItem(transform.Find("Bg/FirstReward"));
            m_secondReward = new RewardItem(transform.Find("Bg/SecondReward"));
            m_thirdReward = new RewardItem(transform.Find("Bg/ThirdReward"));
        }

        /// <summary>
        /// 设置一号奖励
        /// </summary>
        public void SetFirstReward(int count, string icon)
        {
            m_firstReward.SetItemValue(count);
        }

        /// <summary>
        /// 设置二号奖励
        /// </summary>
        public void SetSecondReward(int count, string icon)
        {
            m_secondReward.SetItemValue(count);
        }

        /// <summary>
        /// 设置三号奖励
        /// </summary>
        public void SetThirdReward(int count, string icon)
        {
            m_thirdReward.SetItemValue(count);
        }

        protected override void OnClickClose()
        {
            // Both close paths share Event_OnClickClose, so listeners are told about button closes
            // and background closes in the same way.
            Event_OnClickClose();
            base.OnClickClose();
        }

        protected override void OnClickModelBackground()
        {
            Event_OnClickClose();
            base.OnClickModelBackground();
        }

        /// <summary>
        /// Handlers run at most once, because the event is cleared after invoking. The window is
        /// disposed before the base close handling runs.
        /// </summary>
        public void Event_OnClickClose()
        {
            if (OnClose != null)
            {
                OnClose();
                OnClose = null;
            }
            Dispose();
        }
    }
}

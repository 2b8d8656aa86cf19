/*
 * A popup whose indicator object appears after an optional delay and is hidden when the request's
 * wait ends. Start uses ModelBackground.Normal only when the UI root has no children, and
 * TransparentView otherwise.
 */
using Brivabex.UI;
using UnityEngine;

namespace Brivabex.Users
{
    class RequestWindow : PopupWindow
    {
        [SerializeField]
        GameObject m_indicator;

        protected new void Start()
        {
            ModelBackground = (UIRoot.GetInstance().transform.childCount == 0) ? ModelBackground.Normal : ModelBackground.TransparentView;
            base.Start();
        }

        public void BeginIndicator(float delayIndicatorTime)
        {
            // A pending delayed show is cancelled first, so repeated calls restart the delay
            // rather than stacking.
            if (IsInvoking("ShowIndicator"))
                CancelInvoke("ShowIndicator");
            
            if (delayIndicatorTime > 0)
                Invoke("ShowIndicator", delayIndicatorTime);
            else
                ShowIndicator();
        }

        public void EndIndicator()
        {
            // Cancelling the pending Invoke stops an indicator scheduled for later from appearing
            // after it was hidden.
            if (IsInvoking("ShowIndicator"))
                CancelInvoke("ShowIndicator");
            HideIndicator();
        }

        void ShowIndicator()
        {
            m_indicator.SetActive(true);
        }

        void HideIndicator()
        {
            m_indicator.gameObject.SetActive(false);
        }
    }
}

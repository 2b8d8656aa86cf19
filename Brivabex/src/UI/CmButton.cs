/*
 * Button whose drop shadow follows its state: the shadow is visible when the button is normal,
 * highlighted or selected, and hidden when it is pressed or disabled.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Brivabex.UI
{
    internal class CmButton : Button
    {
        private Shadow m_shadow;

        #region unity events

        protected override void Awake()
        {
            base.Awake();
            m_shadow = GetComponent<Shadow>();
            if (!m_shadow)
            {
                // A button without a Shadow gets one offset 2 right and 2 down.
                m_shadow = gameObject.AddComponent<Shadow>();
                m_shadow.effectDistance = new Vector2(2, -2);
            }
        }

        protected override void DoStateTransition(SelectionState state, bool instant)
        {
            // The base transition runs first, so colour or sprite changes still happen; the null
            // check skips the shadow when none is cached yet.
            base.DoStateTransition(state, instant);
            if (m_shadow)
            {
                switch (state)
                {
                    case SelectionState.Normal:
                        m_shadow.enabled = true;
                        break;
                    case SelectionState.Disabled:
                        m_shadow.enabled = false;
                        break;
                    case SelectionState.Pressed:
                        m_shadow.enabled = false;
                        break;
                    case SelectionState.Highlighted:
                        m_shadow.enabled = true;
                        break;
                    case SelectionState.Selected:
                        m_shadow.enabled = true;
                        break;
                    // Any state not listed throws here.
                    default:
                        throw new ArgumentException("Unknown state", "state");
                }
            }
        }

        #endregion
    }
}

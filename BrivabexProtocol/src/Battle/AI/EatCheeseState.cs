/*
 * Holds the AI still while its character eats cheese: entry zeroes any movement input, and the
 * state ends once the cheese eater stops eating.
 */
using Brivabex.Protocol.Battle;

namespace Brivabex.Protocol.Battle.AI
{
    /// <summary>
    /// 吃奶酪的状态。
    /// </summary>
    class EatCheeseState : StateMachine.State
    {
        private CheeseEater m_eater;

        protected internal override void OnEnter()
        {
            base.OnEnter();

            m_eater = Owner.Player.CharacterManager.CurrentCharacter.CheeseEater;
            // Keeping the direction and setting magnitude 0 stops movement; nothing is sent when
            // the input is already zero.
            if (m_eater.Motion.InputMagnitude > 0)
            {
                Owner.Simulator.DispatchCommand(m_eater.Motion, new MoveCharacterCommand
                {
                    Direction = m_eater.Motion.InputDirection,
                    Magnitude = 0,
                });
            }
        }

        protected internal override StateMachine.State OnUpdate()
        {
            // m_eater is set in OnEnter, so this relies on OnEnter having run first.
            if (!m_eater.IsEatingCheese)
            {
                // 不是吃奶酪状态，可能是打断了。
                return null;
            }

            return base.OnUpdate();
        }
    }
}

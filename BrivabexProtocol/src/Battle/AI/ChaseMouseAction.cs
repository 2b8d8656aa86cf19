/*
 * Action that chases a mouse's character through a StateMachine starting in ChaseCharacterState;
 * two such actions are the same when they target the same mouse, so choosing it again keeps the
 * chase running.
 */
namespace Brivabex.Protocol.Battle.AI
{
    internal class ChaseMouseAction : Action
    {
        private Mouse m_mouse;
        public ChaseMouseAction(Mouse mouse)
        {
            m_mouse = mouse;
        }

        public override bool IsSameAction(Action other)
        {
            return other is ChaseMouseAction chaseMouseAction && chaseMouseAction.m_mouse == m_mouse;
        }
        public override Runner CreateRunner(Agent.Runner state)
        {
            return CreateStatedRunner(state, new StateMachine(state.Owner, new ChaseCharacterState(m_mouse.Character)));
        }
        
        public override string ToString()
        {
            return $"{nameof(ChaseMouseAction)} -> {m_mouse}";
        }
    }
}

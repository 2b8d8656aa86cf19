/*
 * Action that moves away from a cat toward a chosen escape position through EscapeFromCatState.
 * Only the position drives the runner; the cat is used only for matching.
 */
using Brivabex.Physics;

namespace Brivabex.Protocol.Battle.AI
{
    internal class EscapeFromCatAction : Action
    {
        private Cat m_cat;
        private Vector2D m_escapePosition;
        public EscapeFromCatAction(Cat cat, Vector2D escapePosition)
        {
            m_cat = cat;
            m_escapePosition = escapePosition;
        }

        public override bool IsSameAction(Action other)
        {
            // Same cat, and targets closer than the configured threshold. With threshold 5,
            // positions 3 apart (squared 9 < 25) match and the current escape continues; positions
            // 6 apart (36) start a new runner.
            return other is EscapeFromCatAction escapeFromCatAction &&
                   escapeFromCatAction.m_cat == m_cat &&
                   Brivabex.Physics.Vector2D.DistanceSquared(escapeFromCatAction.m_escapePosition, m_escapePosition) < DataConfig.Battle.AI.EscapeFromCatActionDistanceErrorThreshold * DataConfig.Battle.AI.EscapeFromCatActionDistanceErrorThreshold;
        }
        public override Runner CreateRunner(Agent.Runner state)
        {
            return CreateStatedRunner(state, new StateMachine(state.Owner, new EscapeFromCatState(m_escapePosition)));
        }

        public override string ToString()
        {
            return $"{nameof(EscapeFromCatAction)} -> {m_cat}";
        }
    }
}

/*
 * Action that walks to a cheese storage spot through ApproachPositionState. Two such actions match
 * when they refer to the same spot.
 */
namespace Brivabex.Protocol.Battle.AI
{
    internal class TransportCheeseAction : Action
    {
        private CheeseStorageSpot m_spot;
        public TransportCheeseAction(CheeseStorageSpot spot)
        {
            m_spot = spot;
        }
        
        public override bool IsSameAction(Action other)
        {
            return other is TransportCheeseAction transportCheeseAction && transportCheeseAction.m_spot == m_spot;
        }

        public override Runner CreateRunner(Agent.Runner state)
        {
            // The spot position is read when the runner is created, so if the spot moves later,
            // the running approach keeps its old target.
            return CreateStatedRunner(state, new StateMachine(state.Owner, new ApproachPositionState(m_spot.Transform.Position)));
        }
        
        public override string ToString()
        {
            return $"{nameof(TransportCheeseAction)} -> {m_spot}";
        }
    }
}

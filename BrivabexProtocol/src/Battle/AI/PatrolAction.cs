/*
 * Action that walks to a patrol point through ApproachPositionState.
 */
using Brivabex.Physics;

namespace Brivabex.Protocol.Battle.AI
{
    internal class PatrolAction : Action
    {
        public Vector2D Position { get; private set; }

        public PatrolAction(Vector2D position)
        {
            Position = position;
        }
        
        public override bool IsSameAction(Action other)
        {
            // The tolerance is fixed at a squared distance of 5, about 2.24 units, rather than
            // read from AIConfig; points closer than that keep the current patrol.
            return other is PatrolAction patrolAction && Vector2D.DistanceSquared(patrolAction.Position, Position) < 5f;
        }

        public override Runner CreateRunner(Agent.Runner state)
        {
            return CreateStatedRunner(state, new StateMachine(state.Owner, new ApproachPositionState(Position)));
        }
        
        public override string ToString()
        {
            return $"{nameof(PatrolAction)} -> {Position}";
        }
    }
}

/*
 * Action that approaches a cheese to carry it, through ApproachCheeseToTransportState. Matching
 * compares the cheese by reference, so choosing the same cheese again keeps the running approach.
 */
using Brivabex.Physics;

namespace Brivabex.Protocol.Battle.AI
{
    internal class PickUpCheeseAction : Action
    {
        public Cheese Cheese { get; private set; }
        public PickUpCheeseAction(Cheese cheese)
        {
            Cheese = cheese;
        }
        
        public override bool IsSameAction(Action other)
        {
            return other is PickUpCheeseAction action && ReferenceEquals(action.Cheese, Cheese);
        }

        public override Runner CreateRunner(Agent.Runner state)
        {
            return CreateStatedRunner(state, new StateMachine(state.Owner, new ApproachCheeseToTransportState(Cheese)));
        }
        
        public override string ToString()
        {
            return $"{nameof(PickUpCheeseAction)} -> {Cheese}";
        }
    }
}

/*
 * Action that heads for a cheese to eat it, using a StateMachine starting in
 * ApproachCheeseToEatState; two such actions match when they refer to the same cheese, so choosing
 * it again keeps the running runner.
 */
namespace Brivabex.Protocol.Battle.AI
{
    internal class EatCheeseAction : Action
    {
        private Cheese m_cheese;
        public EatCheeseAction(Cheese cheese)
        {
            m_cheese = cheese;
        }
        
        public override bool IsSameAction(Action other)
        {
            return other is EatCheeseAction eatCheeseAction && eatCheeseAction.m_cheese == m_cheese;
        }

        public override Runner CreateRunner(Agent.Runner state)
        {
            return CreateStatedRunner(state, new StateMachine(state.Owner, new ApproachCheeseToEatState(m_cheese)));
        }
        
        public override string ToString()
        {
            return $"{nameof(EatCheeseAction)} -> {m_cheese}";
        }
    }
}

/*
 * Action that approaches a potion's item through a StateMachine starting in ApproachItemState; two
 * such actions are the same when they refer to the same potion, so choosing it again keeps the
 * approach running.
 */
namespace Brivabex.Protocol.Battle.AI
{
    internal class DrinkPotionAction : Action
    {
        private SPPotion m_potion;
        public DrinkPotionAction(SPPotion potion)
        {
            m_potion = potion;
        }
        
        public override bool IsSameAction(Action other)
        {
            return other is DrinkPotionAction drinkPotionAction && drinkPotionAction.m_potion == m_potion;
        }
        
        public override Runner CreateRunner(Agent.Runner state)
        {
            return CreateStatedRunner(state, new StateMachine(state.Owner, new ApproachItemState(m_potion.Item)));
        }

        public override string ToString()
        {
            return $"{nameof(DrinkPotionAction)} -> {m_potion}";
        }
    }
}

/*
 * Approaches a cheese's item with the steering of ApproachItemState. It hands over to
 * EatCheeseState only when that approach returns null and the current character's cheese eater
 * reports that it is eating.
 */
namespace Brivabex.Protocol.Battle.AI
{
    class ApproachCheeseToEatState : ApproachItemState
    {
        public ApproachCheeseToEatState(Cheese cheese) : base(cheese.Item)
        {
            m_cheese = cheese;
        }

        protected internal override void OnEnter()
        {
            base.OnEnter();
            m_eater = Owner.Player.CharacterManager.CurrentCharacter.CheeseEater;
        }

        protected internal override StateMachine.State OnUpdate()
        {
            var newState = base.OnUpdate();
            if (newState == null && m_eater.IsEatingCheese)
                newState = new EatCheeseState();
            return newState;
        }

        private Cheese m_cheese;
        private CheeseEater m_eater;
    }
}

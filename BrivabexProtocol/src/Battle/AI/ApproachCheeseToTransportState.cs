/*
 * Approaches a cheese's item for transport with the steering of ApproachItemState. Once the
 * current character's transporter reports carrying cheese, each update returns null before that
 * steering runs, so it sends no more move commands.
 */
namespace Brivabex.Protocol.Battle.AI
{
    class ApproachCheeseToTransportState : ApproachItemState
    {
        public ApproachCheeseToTransportState(Cheese cheese) : base(cheese.Item)
        {
            m_cheese = cheese;
        }

        protected internal override void OnEnter()
        {
            base.OnEnter();
            m_transporter = Owner.Player.CharacterManager.CurrentCharacter.CheeseTransporter;
        }

        protected internal override StateMachine.State OnUpdate()
        {
            if (m_transporter.IsTransportingCheese)
                return null;

            return base.OnUpdate();
        }

        private Cheese m_cheese;
        private CheeseTransporter m_transporter;
    }
}

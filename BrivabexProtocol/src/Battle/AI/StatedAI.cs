/*
 * Runs a state machine for AI players on the server. Updates are enabled at initialization. At
 * start the machine is created, beginning in PlayerConnectState, and each update steps it until it
 * reports its end. Elsewhere m_machine stays null and updates do nothing.
 */
namespace Brivabex.Protocol.Battle.AI
{
    public class StatedAI : PlayerComponent
    {

        protected override void OnInitialize()
        {
            base.OnInitialize();
            IsUpdateEnabled = true;
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (IsServer && Player.IsAI)
            {
                m_machine = new StateMachine(this, new PlayerConnectState());
                m_machine.Start();
            }
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            if (m_machine != null && !m_machine.IsEnd)
                m_machine.Update();
        }

        private StateMachine m_machine;
    }
}

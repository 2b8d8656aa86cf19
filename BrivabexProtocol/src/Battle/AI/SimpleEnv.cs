/*
 * Turns each chosen action into a SimpleObservation and times how long the same action object has
 * been running. The start time resets only when a different instance arrives, because the
 * comparison is by reference.
 */
namespace Brivabex.Protocol.Battle.AI
{
    class SimpleEnv : Env
    {
        public SimpleEnv(Player player)
        {
            m_player = player;
        }

        public override Observation Step(Action action)
        {
            if (!ReferenceEquals(action, m_action))
            {
                m_action = action;
                m_actionStartTime = m_player.Simulator.Time;
            }
            return new SimpleObservation(m_player, m_action, m_player.Simulator.Time - m_actionStartTime);
        }

        private Player m_player;

        private Action m_action;
        private uint m_actionStartTime;
    }
}

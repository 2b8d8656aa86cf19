/*
 * Base for each per-user context: it holds the owning UserEntity and reaches sibling contexts
 * through it, so battle code can read characters and player data.
 */
using Brivabex.Protocol.EventSourcing;

namespace Brivabex.Protocol.Users
{
    public abstract class GameplayContext
    {
        private UserEntity m_user;

        protected GameplayContext(UserEntity user)
        {
            m_user = user;
        }

        internal virtual void OnCreateSnapshot()
        {
        }

        internal abstract void OnApplyEvent(Event e);

        public UserEntity User => m_user;

        public PlayerContext Player => m_user.Player;

        public BattleContext Battle => m_user.Battle;

        public CharactersContext Characters => m_user.Characters;
    }
}

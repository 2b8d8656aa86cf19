/*
 * Adds the typed snapshot; State is the very object passed in, so handler changes land in it
 * directly.
 */
using Brivabex.Protocol.Messages;

namespace Brivabex.Protocol.Users
{
    public abstract class GameplayContext<TSnapshotData> : GameplayContext where TSnapshotData : UserSnapshot.GameplaySnapshot
    {
        private TSnapshotData m_state;

        protected GameplayContext(UserEntity user, TSnapshotData snapshot) : base(user)
        {
            m_state = snapshot;
        }

        protected TSnapshotData State => m_state;
    }
}

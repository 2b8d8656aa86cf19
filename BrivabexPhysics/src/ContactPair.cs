/*
 * A contact between two actors, with a state that ContactManager moves between Enter, Stay and
 * Exit.
 */
namespace Brivabex.Physics
{
    public sealed class ContactPair : DoublyLinkedNode<ContactPair>
    {
        public enum ContactState
        {
            Enter,
            Stay,
            Exit,
        }

        private Actor m_actor0;
        private Actor m_actor1;
        private ContactState m_state;

        internal ContactPair(Actor actor0, Actor actor1)
        {
            Reset(actor0, actor1);
        }

        /// <summary>
        /// Sets the state back to Enter, so a pair taken from the pool starts out like a new one.
        /// </summary>
        internal void Reset(Actor actor0, Actor actor1)
        {
            m_actor0 = actor0;
            m_actor1 = actor1;
            m_state = ContactState.Enter;
        }

        public Actor Actor0 { get { return m_actor0; } }
        public Actor Actor1 { get { return m_actor1; } }
        public ContactState State { get { return m_state; } internal set { m_state = value; } }
    }
}

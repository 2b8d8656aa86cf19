/*
 * Tracks which actor pairs are touching from one Step to the next. AddContactPair creates a pair
 * in the Enter state, or marks an already listed pair Stay. Step removes each pair still in Exit,
 * then sets every remaining pair to Exit, so a pair that is not added again between two Step calls
 * is dropped by the second one. Removed pairs go to a pool and are reused.
 */
using System.Collections.Generic;

namespace Brivabex.Physics
{
    internal sealed class ContactManager
    {
        private DoublyLinkedList<ContactPair> m_pairs = new DoublyLinkedList<ContactPair>();
        private Queue<ContactPair> m_pairPool = new Queue<ContactPair>();

        public void Step()
        {
            ContactPair pair = m_pairs.Head;
            while (pair != null)
            {
                if (pair.State == ContactPair.ContactState.Exit)
                {
                    ContactPair nextPair = pair.Next;
                    m_pairs.Remove(pair);
                    ReleaseContactPair(pair);
                    pair = nextPair;
                }
                else
                {
                    pair.State = ContactPair.ContactState.Exit;
                    pair = pair.Next;
                }
            }
        }

        public void AddContactPair(Actor actor0, Actor actor1)
        {
            ContactPair activePair = null;
            for (ContactPair pair = m_pairs.Head; pair != null; pair = pair.Next)
            { 
                // Matching keeps the actor order, so (a, b) and (b, a) are separate pairs; the
                // search walks the whole list.
                if (pair.Actor0 == actor0 && pair.Actor1 == actor1)
                {
                    activePair = pair;
                    break;
                }
            }

            if (activePair == null)
            {
                activePair = AllocateContactPair(actor0, actor1);
                m_pairs.Add(activePair);
            }
            else activePair.State = ContactPair.ContactState.Stay;
        }

        private ContactPair AllocateContactPair(Actor actor0, Actor actor1)
        {
            if (m_pairPool.Count > 0)
            {
                ContactPair pair = m_pairPool.Dequeue();
                // Reset gives the reused pair its new actors and the Enter state. Remove has
                // already cleared its links, so the list accepts it again.
                pair.Reset(actor0, actor1);
                return pair;
            }
            else return new ContactPair(actor0, actor1);
        }

        private void ReleaseContactPair(ContactPair pair)
        {
            m_pairPool.Enqueue(pair);
        }

        public DoublyLinkedList<ContactPair> Pairs { get { return m_pairs; } }
    }
}

/*
 * A list whose links are stored in the nodes themselves. Add appends at the tail, Remove unlinks a
 * node and clears its links, and Count follows both. The links decide whether a node counts as
 * listed, so a removed node can be added again.
 */
using System;

namespace Brivabex.Physics
{
    public class DoublyLinkedList<TNode> where TNode : DoublyLinkedNode<TNode>
    {
        private TNode m_head;
        private TNode m_tail;
        private int m_count;

        public virtual void Add(TNode node)
        {
            // A node that has any link, or that is this list's head, counts as already added.
            if (node.Previous != null || node.Next != null || node == m_head) throw new InvalidOperationException("Already added");

            if (m_head == null)
            {
                m_head = node;
            }
            else
            {
                node.Previous = m_tail;
                m_tail.Next = node;
            }

            m_tail = node;
            m_count++;
        }

        public virtual void Remove(TNode node)
        {
            // && binds tighter than ||: the node is rejected if it has no Previous and is not the
            // head, or has no Next and is not the tail.
            if (node != m_head && node.Previous == null || node != m_tail && node.Next == null) throw new InvalidOperationException("Already removed");

            if (node == m_head)
            {
                if (node == m_tail)
                {
                    m_tail = m_head = null;
                }
                else
                {
                    m_head = node.Next;
                    m_head.Previous = null;
                }
            }
            else if (node == m_tail)
            {
                m_tail = node.Previous;
                m_tail.Next = null;
            }
            else
            {
                node.Previous.Next = node.Next;
                node.Next.Previous = node.Previous;
            }
            // Clearing both links lets the guard in Add accept this node again.
            node.Next = node.Previous = null;
            m_count--;
        }

        /// <summary>
        /// Walks from the head and returns the first node that matches, or null when none does or
        /// the list is empty.
        /// </summary>
        public TNode Find(Predicate<TNode> predicate)
        {
            for (TNode node = m_head; node != null; node = node.Next)
            {
                if (predicate(node)) return node;
            }
            return null;
        }

        public TNode Head { get { return m_head; } }
        public TNode Tail { get { return m_tail; } }
        public int Count { get { return m_count; } }
    }
}

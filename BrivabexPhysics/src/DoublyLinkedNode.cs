/*
 * Base for nodes that hold their own Previous and Next links.
 */
namespace Brivabex.Physics
{
    public abstract class DoublyLinkedNode<TNode> where TNode : DoublyLinkedNode<TNode>
    {
        public TNode Previous;
        public TNode Next;

        protected DoublyLinkedNode()
        {
        }
    }
}

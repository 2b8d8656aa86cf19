/*
 * Action that does nothing: its runner never finishes, and any IdleAction matches any other, so
 * Default can be shared.
 */
namespace Brivabex.Protocol.Battle.AI
{
    internal class IdleAction : Action
    {
        public static readonly IdleAction Default = new IdleAction();
        public override bool IsSameAction(Action other)
        {
            return other is IdleAction;
        }

        public override Runner CreateRunner(Agent.Runner state)
        {
            return CreateEmptyRunner(state);
        }
        
        public override string ToString()
        {
            return $"{nameof(IdleAction)}";
        }
    }
}

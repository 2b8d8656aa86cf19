/*
 * Base for AI actions. Each action says whether another action counts as the same one, and builds
 * a Runner that Agent.Runner starts, updates each tick and stops. Two runner kinds are offered:
 * one that does nothing and never finishes, and one that drives a StateMachine until it ends.
 */
namespace Brivabex.Protocol.Battle.AI
{
    abstract class Action
    {
        /// <summary>
        /// Agent.Runner calls this to decide whether a newly chosen action can keep the runner
        /// already in progress.
        /// </summary>
        public abstract bool IsSameAction(Action other);
        public abstract Runner CreateRunner(Agent.Runner state);

        protected Runner CreateEmptyRunner(Agent.Runner state)
        {
            return new EmptyRunner();
        }

        protected Runner CreateStatedRunner(Agent.Runner state, StateMachine stateMachine)
        {
            return new StatedRunner(stateMachine);
        }
        
        public abstract class Runner
        {
            public abstract void Start();
            public abstract void Update();
            public abstract void Stop();
            public abstract bool IsDone { get; }
        }

        /// <summary>
        /// IsDone is always false, so an action using this runner never ends by itself; it is
        /// replaced only when a different action is chosen.
        /// </summary>
        private class EmptyRunner : Runner
        {
            public override void Start()
            {
            }

            public override void Stop()
            {
            }

            public override void Update()
            {
            }

            public override bool IsDone => false;
        }

        private class StatedRunner : Runner
        {
            private StateMachine m_machine;

            public StatedRunner(StateMachine machine)
            {
                m_machine = machine;
            }
        
            public override void Start()
            {
                m_machine.Start();
            }

            public override void Update()
            {
                if (m_machine != null && !m_machine.IsEnd)
                {
                    m_machine.Update();
                    // Dropping the finished machine makes IsDone true, and later Update or Stop
                    // calls then do nothing.
                    if (m_machine.IsEnd) m_machine = null;
                }
            }
            
            public override void Stop()
            {
                if (m_machine != null)
                {
                    m_machine.Stop();
                    m_machine = null;
                }
            }

            public override bool IsDone => m_machine == null;
        }
    }
}

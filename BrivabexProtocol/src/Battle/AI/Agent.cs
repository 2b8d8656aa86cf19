/*
 * Connects a decision-making agent to an environment. When its timer expires, Agent.Runner steps
 * the Env with the last action and asks the Agent for the best action for the resulting
 * observation. It replaces the running Action.Runner only when that action differs. Between
 * evaluations it keeps updating the current runner, and it stays active until the game is over.
 */
namespace Brivabex.Protocol.Battle.AI
{
    abstract class Agent
    {
        public abstract Action GetBestAction(Observation observation);
        
        public class Runner : StateMachine.State
        {
            private Env m_env;
            private Agent m_agent;
            private Observation m_observation;
            private Action m_action;
            private Action.Runner m_actionRunner;
            private uint m_nextTime;
            public Runner(Env env, Agent agent)
            {
                m_env = env;
                m_agent = agent;
            }

            protected internal override StateMachine.State OnUpdate()
            {
                if (Owner.Simulator.Time >= m_nextTime)
                {
                    // On the first evaluation m_action is still null, so Env.Step receives null.
                    var observation = m_env.Step(m_action);
                    var action = m_agent.GetBestAction(observation);
                    if (m_actionRunner == null || !IsSameAction(m_action, action))
                    {
                        m_actionRunner?.Stop();
                        m_action = action;
                        m_actionRunner = action.CreateRunner(this);
                        m_actionRunner.Start();
                    }

                    m_observation = observation;
                    m_nextTime = Owner.Simulator.Time + DataConfig.Battle.AI.AgentEvaluationDuration;
                }

                if (m_actionRunner != null)
                {
                    m_actionRunner.Update();
                    if (m_actionRunner.IsDone)
                    {
                        m_actionRunner = null;
                        // Resetting the timer to 0 makes the next update re-evaluate at once
                        // instead of waiting out the interval.
                        m_nextTime = 0;
                    }
                }

                // Returning null makes the owning StateMachine leave this state and end.
                return Owner.GameManager.ProcessController.IsGameOver ? null : this;
            }

            /// <summary>
            /// Two nulls pass both one-sided checks and are equal by reference, so the result is
            /// true; the virtual call is reached only with two distinct non-null actions.
            /// </summary>
            private static bool IsSameAction(Action action1, Action action2)
            {
                if (action1 == null && action2 != null)
                    return false;
                if (action1 != null && action2 == null)
                    return false;
                if (ReferenceEquals(action1, action2))
                    return true;
                return action1.IsSameAction(action2);
            }
        }
    }
}

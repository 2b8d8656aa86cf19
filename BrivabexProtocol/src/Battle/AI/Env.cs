/*
 * Environment that applies the agent's last action, which can be null, and returns the resulting
 * observation.
 */
namespace Brivabex.Protocol.Battle.AI
{
    abstract class Env
    {
        public abstract Observation Step(Action action);

    }
}

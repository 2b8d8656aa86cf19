/*
 * Result of an environment step, exposing a reward value.
 */
namespace Brivabex.Protocol.Battle.AI
{
    abstract class Observation
    {
        public abstract float Reward { get; }
    }
}

/*
 * Reuses ApproachPositionState unchanged, with the escape position as the target.
 */
using Brivabex.Physics;

namespace Brivabex.Protocol.Battle.AI
{
    /// <summary>
    /// 逃离猫的状态。
    /// </summary>
    class EscapeFromCatState : ApproachPositionState
    {
        public EscapeFromCatState(Vector2D escapePosition) 
            : base(escapePosition)
        {
        }
    }
}

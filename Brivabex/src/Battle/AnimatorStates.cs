/*
 * Animator state behaviours for battle characters. Some read the "Angle" parameter to fire turn
 * triggers. Others mirror the parent transform, record which facing state was entered, or restore
 * sprite alpha on exit. Each one acts only through the Animator it is attached to and that
 * Animator's parent transform.
 */
using System;
using UnityEngine;

namespace Brivabex.Battle
{
    /// <summary>
    /// Fires a turn trigger when the target angle moves too far from the direction this state
    /// stands for.
    /// </summary>
    public class MoveInDirection : StateMachineBehaviour
    {
        const float StartTurnAngle = 60.00f;
        const float StartImmediateTurnAngle = 120.00f;
        const float MinTransitionDuration = 0.1f;

        [SerializeField] float m_directionAngle;

        float m_enterTime;
        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            m_enterTime = Time.time;
        }

        public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            var angle = animator.GetFloat("Angle");
            // Mathf.DeltaAngle returns the shortest signed difference in [-180, 180], so 350
            // against 10 gives -20, not 340.
            var deltaAngle = Mathf.DeltaAngle(m_directionAngle, angle);
            if (Mathf.Abs(deltaAngle) < StartTurnAngle)
                return;
            // A deviation of 60–120° waits until 0.1 s after entering, which keeps turns from
            // chaining at once; 120° or more turns at once. Example: direction 0, Angle 90,
            // entered 0.05 s ago: return; later, delta +90 fires TurnCounterClockWise.
            if (Mathf.Abs(deltaAngle) < StartImmediateTurnAngle && Time.time - m_enterTime < MinTransitionDuration)
                return;
            if (deltaAngle > 0.00f)
                animator.SetTrigger("TurnCounterClockWise");
            else
                animator.SetTrigger("TurnClockWise");
        }
    }

    /// <summary>
    /// Ends a turn once the angle is more than 90° away from this state's direction.
    /// </summary>
    public class MoveInTurn : StateMachineBehaviour
    {
        const float EndTurnAngle = 90.00f;
        [SerializeField] float m_directionAngle;

        public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            var angle = animator.GetFloat("Angle");
            var deltaAngle = Mathf.DeltaAngle(m_directionAngle, angle);
            if (Mathf.Abs(deltaAngle) > EndTurnAngle)
                animator.SetTrigger("EndTurn");
        }
    }

    /// <summary>
    /// Mirrors the parent on X while the state is active and resets it to Vector3.one on exit. The
    /// scale it had before entry is not kept.
    /// </summary>
    public class SetMirrorScale : StateMachineBehaviour
    {
        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if (animator.transform.parent)
                animator.transform.parent.localScale = new Vector3(-1.00f, 1.00f, 1.00f);
        }

        /// <summary>
        /// Reapplied every frame so other writes to the parent scale can't undo the mirror during
        /// the state.
        /// </summary>
        public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if (animator.transform.parent)
                animator.transform.parent.localScale = new Vector3(-1.00f, 1.00f, 1.00f);
        }

        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if (animator.transform.parent)
                animator.transform.parent.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// Stores the facing of the entered state as an int in "LastDirection"; a state with any name
    /// other than the four listed throws.
    /// </summary>
    public class SetLastDirection : StateMachineBehaviour
    {
        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            AnimationPawn.Direction direction;
            if (stateInfo.IsName("Front"))
                direction = AnimationPawn.Direction.Front;
            else if (stateInfo.IsName("Right"))
                direction = AnimationPawn.Direction.Right;
            else if (stateInfo.IsName("Back"))
                direction = AnimationPawn.Direction.Back;
            else if (stateInfo.IsName("Left"))
                direction = AnimationPawn.Direction.Left;
            else
                throw new NotSupportedException("Invalid state name");
            animator.SetInteger("LastDirection", (int)direction);
        }
    }

    /// <summary>
    /// On exit, restores sprite alpha through the control on the animator's parent, which must
    /// exist.
    /// </summary>
    public class ResetSpritesTransparency : StateMachineBehaviour
    {
        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            var transparentControl = animator.transform.parent.GetComponent<SpritesTransparentControl>();
            transparentControl.RestoreAlpha();
        }
    }
}

/*
 * Vehicle counterpart of MoveInDirection with wider thresholds. A deviation of 105–150° triggers a
 * turn only 0.1 s after entering; at 150° or more it turns at once.
 */
using UnityEngine;

namespace Brivabex.Battle
{
    public class VehicleMoveDirection : StateMachineBehaviour
    {
        const float StartTurnAngle = 105.00f;
        const float StartImmediateTurnAngle = 150.00f;
        const float MinTransitionDuration = 0.1f;

        [SerializeField]
        float m_directionAngle;

        float m_enterTime;

        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            m_enterTime = Time.time;
        }

        public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            var angle = animator.GetFloat("Angle");
            var deltaAngle = Mathf.DeltaAngle(m_directionAngle, angle);
            if (Mathf.Abs(deltaAngle) < StartTurnAngle)
                return;
            if (Mathf.Abs(deltaAngle) < StartImmediateTurnAngle && Time.time - m_enterTime < MinTransitionDuration)
                return;
            // Only a clockwise trigger is fired, whatever the sign of deltaAngle.
            animator.SetTrigger("TurnClockWise");
        }
    }
}

/*
 * Wraps a Unity Animator so pawns can drive it through triggers, a facing direction and a speed.
 * InitializeAnimator must run before any of the setters, because they all use the stored animator.
 * A trigger is sent only when it differs from the last one sent. A rotation angle becomes one of
 * four facing sectors and is also passed through as the raw angle.
 */
namespace Brivabex.Battle
{
    using System;
    using UnityEngine;

    internal abstract class AnimationPawn : EntityPawn
    {
        public Action<string> OnStateExit;
        private Animator m_animator;

        public enum Direction
        {
            Front,
            Right,
            Back,
            Left
        }

        protected string LastTrigger { get; private set; }

        protected void InitializeAnimator (Animator animator)
        {
            if (!animator)
                throw new ArgumentNullException(nameof(animator));

            m_animator = animator;
        }

        protected override void OnRelease()
        {
            LastTrigger = null;
            base.OnRelease();
        }

        protected void SetTrigger(string trigger)
        {
            // A repeated trigger is dropped until ResetTrigger or OnRelease clears LastTrigger, so
            // calling this every frame does not restart the animation.
            if (LastTrigger != trigger)
            {
                LastTrigger = trigger;
                m_animator.SetTrigger(trigger);
            }
        }

        protected void ResetTrigger()
        {
            LastTrigger = null;
        }

        protected void SetDirection(float rotationAngle)
        {
            m_animator.SetInteger("Direction", (int)GetDirection(rotationAngle));
            m_animator.SetFloat("Angle", rotationAngle);
        }


        protected void SetSpeed(float speed)
        {
            m_animator.SetFloat("Speed", speed);
        }

        public static Direction GetDirection(float rotationAngle)
        {
            // DeltaAngle folds the angle into -180..180, and the sign then picks the side. For
            // example, 300 becomes -60 and gives Front, -90 gives Left, 90 gives Right, and 130 or
            // -170 gives Back.
            float deltaDegree = Mathf.DeltaAngle(0.0f, rotationAngle);
            float absDeltaDegree = Mathf.Abs(deltaDegree);
            if (absDeltaDegree <= 60.0f)
                return Direction.Front;
            else if (absDeltaDegree >= 120.0f)
                return Direction.Back;
            else if (deltaDegree < 0.0f)
                return Direction.Left;
            else
                return Direction.Right;
        }
    }
}

/*
 * Plays a timed hint tween on a hidable scene element. Initialize sets this pawn as the element's
 * Context, so code holding the element can reach StartHidableHint. The first call schedules one
 * tween restart aligned to the next multiple of twice the tween's duration in game time; later
 * calls only move the end time. Update rewinds the tween and cancels any pending restart once the
 * end time has passed.
 */
namespace Brivabex.Battle
{
    using System;
    using UnityEngine;
    using DG.Tweening;
    using Brivabex.Protocol.Battle;

    internal class HidableElementPawn : EntityModelPawn
    {
        [SerializeField]
        private DOTweenAnimation m_tween;

        private HidableElement m_hidable;

        private float? m_hintEndTime;
        public float HintDuration = 0.5f;

        private void Awake()
        {
            // The tween must be assigned in the inspector; a missing one fails at Awake instead of
            // during a hint.
            if (this.m_tween == null)
            {
                throw new ArgumentNullException("m_tween");
            }
        }

        public override void Initialize(EntityPawn entityPawn)
        {
            base.Initialize(entityPawn);
            this.m_hidable = ((SceneElement) Entity).HidableElement;
            this.m_hidable.Context = this;
        }

        protected override void OnRelease()
        {
            this.RewindTween();
            this.m_hidable.Context = null;
            this.m_hidable = null;
            base.OnRelease();
        }

        public void StartHidableHint(float duration)
        {
            if (!this.m_hintEndTime.HasValue)
            {
                // With a tween duration of 0.5 the period is 1. At Time.time 3.3 the delay is 1 −
                // 0.3 = 0.7, so the restart lands at 4.0. Invoke fires once.
                base.Invoke("RestartTween", this.m_tween.duration * 2f - (Time.time % (this.m_tween.duration * 2f)));
            }
            // Each call resets the end to now plus duration, which can shorten a hint as well as
            // extend it.
            this.m_hintEndTime = new float?(Time.time + duration);
        }

        private void RestartTween()
        {
            this.m_tween.DORestart();
        }

        private void RewindTween()
        {
            // Cancelling first keeps a pending restart from starting the tween again after the
            // rewind.
            base.CancelInvoke("RestartTween");
            this.m_tween.DORewind();
            this.m_hintEndTime = null;
        }

        private void Update()
        {
            float? num = this.m_hintEndTime;
            if (num.HasValue && (num.Value < Time.time))
            {
                this.RewindTween();
            }
        }
    }
}

/*
 * Draws a flash line between two points and shrinks both line widths to m_endScale times their
 * current value over m_duration. When the start-width tween completes, the object returns itself
 * to the pool. OnRelease rewinds and kills both tweens so the widths are restored before reuse.
 */
namespace Brivabex.Battle
{
    using DG.Tweening;
    using UnityEngine;

    internal class FlashLinePawn : EffectPawn
    {
        [SerializeField]
        private float m_duration = 0.5f;

        private Tween m_tween1;

        private Tween m_tween2;

        [SerializeField]
        private float m_endScale = 0.01f;

        public void InitializeLineRenderer(Vector2 startPos, Vector2 endPos)
        {
            LineRenderer line = base.GetComponent<LineRenderer>();
            // The start point goes to index 1 and the end point to index 0, so startWidth applies
            // at endPos.
            line.SetPosition(1, startPos);
            line.SetPosition(0, endPos);
            // With a start width of 0.2 and the default scale 0.01, the width falls to 0.002 over
            // 0.5 seconds. Only this tween releases the object; both tweens share the same
            // duration.
            this.m_tween1 = DOTween.To(() => line.startWidth, x => line.startWidth = x, line.startWidth * this.m_endScale, this.m_duration).OnComplete(new TweenCallback(this.OnEnd));
            this.m_tween2 = DOTween.To(() => line.endWidth, x => line.endWidth = x, line.endWidth * this.m_endScale, this.m_duration);
        }

        protected override void OnRelease()
        {
            if (this.m_tween1 != null)
            {
                // Rewind(true) restores the width captured when the tween was created, and
                // Kill(false) stops it without completing, so OnEnd does not fire again.
                this.m_tween1.Rewind(true);
                this.m_tween1.Kill(false);
                this.m_tween1 = null;
            }
            if (this.m_tween2 != null)
            {
                this.m_tween2.Rewind(true);
                this.m_tween2.Kill(false);
                this.m_tween2 = null;
            }
            base.OnRelease();
        }

        private void OnEnd()
        {
            base.ScenePawn.GameObjectPool.ReleaseInstance(base.gameObject);
        }
    }
}

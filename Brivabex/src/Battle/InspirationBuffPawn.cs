/*
 * Draws a line between two transforms and moves its endpoints each frame. The texture scrolls for
 * one second, then the object returns itself to the pool.
 */
namespace Brivabex.Battle
{
    using DG.Tweening;
    using UnityEngine;

    internal class InspirationBuffPawn : EffectPawn
    {
        private LineRenderer m_line;

        private Transform m_startTransform;

        private Transform m_endTransform;

        public void InitializeLineRenderer(Transform startTransform, Transform endTransform)
        {
            this.m_startTransform = startTransform;
            this.m_endTransform = endTransform;
            this.m_line = base.GetComponent<LineRenderer>();
            // Places the endpoints at once, so the first frame does not draw a stale line.
            this.Update();
            // The offset goes linearly from 0 to −10 in one second, ten texture repeats. The tween
            // is not stored, so OnRelease has nothing to stop.
            DOTween.To(() => 0f, delegate (float v) {
                base.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(-v, 0f);
            }, 10f, 1f).SetEase(Ease.Linear).OnComplete(new TweenCallback(this.OnEnd));
        }

        private void OnEnd()
        {
            base.ScenePawn.GameObjectPool.ReleaseInstance(base.gameObject);
        }

        private void Update()
        {
            this.m_line.SetPosition(0, this.m_startTransform.position);
            this.m_line.SetPosition(1, this.m_endTransform.position);
        }
    }
}

/*
 * Fades a footprint by tweening its material colour's alpha to m_disappearAlpha over
 * m_disappearTimeout seconds. When the fade ends, it releases itself to the pool.
 */
namespace Brivabex.Battle
{
    using DG.Tweening;
    using UnityEngine;

    internal class FootPrintPawn : EffectPawn
    {
        private Renderer m_renderer;

        [SerializeField]
        private float m_disappearAlpha;

        [SerializeField]
        private float m_disappearTimeout = 3f;

        private Tweener m_tweener;

        private void Awake()
        {
            this.m_renderer = base.GetComponent<Renderer>();
        }

        public override void Initialize(ScenePawn scenePawn)
        {
            base.Initialize(scenePawn);
            // Renderer.material gives this renderer its own material instance, so each footprint
            // fades on its own.
            Color color = this.m_renderer.material.color;
            color.a = this.m_disappearAlpha;
            this.m_tweener = this.m_renderer.material.DOColor(color, this.m_disappearTimeout).OnComplete(new TweenCallback(this.Disappear));
        }

        protected override void OnRelease()
        {
            // Relies on Initialize having made the tweener; rewinding puts the original colour
            // back for the next use.
            this.m_tweener.Rewind(true);
            this.m_tweener.Kill(false);
            this.m_tweener = null;
            base.OnRelease();
        }

        private void Disappear()
        {
            base.ScenePawn.GameObjectPool.ReleaseInstance(base.gameObject);
        }
    }
}

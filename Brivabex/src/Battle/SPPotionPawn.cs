/*
 * Shows a pickup item that carries an SPPotion: it grows in with a scale tween, idles, shakes
 * while someone drinks, and for the local drinker flies toward a screen point given by
 * InBattleWindow, then returns itself to the pool. Initialize subscribes to the potion's drinking
 * events and OnRelease unsubscribes them and clears the fly state, so a pooled instance can be
 * reused. Update does nothing until OnDrinkingCompleted sets a destination.
 */
using Brivabex.Protocol.Battle;
using UnityEngine;
using Transform = UnityEngine.Transform;
using UnityEngine.UI;
using DG.Tweening;
using Brivabex.UI;
using System.Linq;

namespace Brivabex.Battle
{
	internal class SPPotionPawn : EntityModelPawn
	{
        [SerializeField] private float m_maxFlyDuration = 0.5f;
        [SerializeField] private string m_idleAnimationId = "idle";
        [SerializeField] private string m_scaleAnimationId = "scale";

		private SPPotion m_potion;
        private Tween m_punchTween;
        
        private Transform m_body;
        private DOTweenAnimation m_idle;
        private DOTweenAnimation m_scale;
        private Vector3? m_screenFlyDest;
        private float m_duration;

        private void Awake()
        {
            m_body = transform.Find("Body");
            // Both tweens are found once by id on the Body child. First throws if no tween has the
            // configured id, so a missing id makes Awake fail.
            m_idle = m_body.GetComponents<DOTweenAnimation>().First(x => x.id == m_idleAnimationId);
            m_scale = m_body.GetComponents<DOTweenAnimation>().First(x => x.id == m_scaleAnimationId);
        }
		public override void Initialize(EntityPawn entityPawn)
		{
			base.Initialize(entityPawn);
			m_potion = ((Item)Entity).SPPotion;
			m_potion.OnDrinkingStarted += OnDrinkingStarted;
            m_potion.OnDrinkingCompleted += OnDrinkingCompleted;
            // 开局生成动画
            m_body.localScale = Vector3.zero;
            m_scale.DORestartById(m_scale.id);
        }

		protected override void OnRelease()
		{
			m_potion.OnDrinkingStarted -= OnDrinkingStarted;
            m_potion.OnDrinkingCompleted -= OnDrinkingCompleted;
            m_potion = null;

            // Clearing the destination keeps a reused instance from flying on its next Update.
            m_screenFlyDest = null;
            m_duration = 0;
            m_idle.DORewind();
            ResetPunchTween();

			base.OnRelease();
		}

		protected override void OnDispose()
		{
            ResetPunchTween();
			base.OnDispose();
		}

        private void Update()
        {
            if (m_screenFlyDest != null)
            {
                m_duration += Time.deltaTime;
                // Subtracting Body's local position moves the root so that Body, rather than the
                // root, ends near the target. Lerp takes elapsed/max as t, so with the default 0.5
                // s and 0.1 s frames it closes 20%, then 40%, then 60% of the remaining gap, and t
                // reaches 1 at 0.5 s.
                var worldDest = Camera.main.ScreenToWorldPoint(m_screenFlyDest.Value) - m_body.localPosition;
                transform.position = Vector2.Lerp(transform.position, worldDest, m_duration / m_maxFlyDuration);
                transform.position = SimulatorExtensions.GetDynamicStuffPosition(ScenePawn.Scene.Template, transform.position, -3);
                // The pawn is released when it is within 0.01 units or when the fly time has run
                // out, whichever comes first.
                if (Vector2.Distance(transform.position, worldDest) < 0.01f || m_duration > m_maxFlyDuration)
                {
                    ScenePawn.GameObjectPool.ReleaseInstance(gameObject);
                }
            }
        }

        void OnDrinkingStarted(SPPotion sender, SkillManager drinker)
        {
            // Only one punch runs at a time. Start events that arrive while it runs are ignored
            // until OnComplete clears the field.
            if (m_punchTween == null)
            {
                m_punchTween = m_body.transform.DOPunchPosition(new Vector3(0.1f, 0.1f, 0), 1, 7)
                    .SetEase(Ease.OutQuad)
                    .OnComplete(ResetPunchTween);
            }
        }

        void OnDrinkingCompleted(SPPotion sender, SkillManager drinker)
        {
            // Other drinkers only see the shake. For the local drinker the punch is undone and the
            // pawn is moved under the scene root before it flies.
            if (!drinker.IsLocalCharacter)
                return;

            ResetPunchTween();
            transform.parent = ScenePawn.transform;

            m_screenFlyDest = UIRoot.GetInstance().transform.Find("InBattleWindow").GetComponent<InBattleWindow>().GetSPBottlePosition();
        }

        private void ResetPunchTween()
        {
            if (m_punchTween != null)
            {
                // Rewinding first puts Body back at its pre-punch offset, so the fly and the next
                // reuse start from rest.
                m_punchTween.Rewind(true);
                m_punchTween.Kill(false);
                m_punchTween = null;
            }
        }

        public void OnCompleteTween_Born()
        {
            m_idle.DORestartById(m_idle.id);
        }
	}
}

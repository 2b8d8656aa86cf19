/*
 * Moves a projectile each frame toward a followed transform, or toward a fixed point when there is
 * no transform, turning its left axis toward the target. On arrival it spawns the hit effect and
 * plays the target character's Hurt animation when a character was given. It then returns itself
 * to the pool.
 */
using UnityEngine;


namespace Brivabex.Battle
{
	internal class BulletPawn : EffectPawn
	{
        [SerializeField]
        private GameObject m_hitEffect;
        [SerializeField]
        private float m_flySpeed = 5.0f;

        private Vector2? m_targetPosition;
        private Transform m_targetTransform;
        private CharacterPawn m_targetCharacterPawn;

        public void Initialize(ScenePawn scenePawn, Vector2? targetPosition, Transform targetTransform, CharacterPawn targetCharacterPawn)
        {
            // At least one target is required, because Update falls back to targetPosition.Value
            // whenever the transform is null.
            if (targetTransform == null && !targetPosition.HasValue)
                throw new System.ArgumentException("target and targetPosition cannot both be null");

            Initialize(scenePawn);
            m_targetPosition = targetPosition;
            m_targetTransform = targetTransform;
            m_targetCharacterPawn = targetCharacterPawn;
        }

        void Update()
        {
            // A live transform takes priority over the fixed point, so a moving target is chased.
            Vector2 position = m_targetTransform != null ? (Vector2)m_targetTransform.position : m_targetPosition.Value;

            var dir = position - (Vector2)transform.position;
            transform.rotation = Quaternion.FromToRotation(Vector3.left, dir);

            var pos = Vector2.MoveTowards(transform.position, position, m_flySpeed * Time.deltaTime);
            SetPosition(pos, 0);
            // Arrival means being within 0.01 units. At speed 5 and 60 frames per second each step
            // is about 0.083 units, and MoveTowards lands exactly on the target once the remaining
            // gap is smaller than one step.
            if (Vector2.Distance(pos, position) <= 0.01f)
            {
                if (m_targetCharacterPawn)
                {
                    CreateEffectPawn(m_hitEffect, transform.position, Quaternion.identity, ScenePawn.transform);
                    m_targetCharacterPawn.GetComponent<CharacterAnimationPawn>().PlayAnimation("Hurt");
                }
                ScenePawn.GameObjectPool.ReleaseInstance(gameObject);
            }
        }
    }
}

/*
 * Shows an animated highlight on a character spawner while no character stays in it. Initialize
 * takes the scene element's cat spawner if it has one, else its mouse spawner, subscribes to its
 * enter and leave events, and picks the starting state from ClientHasStayCharacters. Playing sets
 * the sprite alpha to m_maxAlpha and restarts the tween; stopping rewinds it and restores the
 * original colour.
 */
using Brivabex.Protocol.Battle;
using DG.Tweening;
using UnityEngine;

namespace Brivabex.Battle
{
    internal class CharacterSpawnerPawn : EntityModelPawn
    {
        [SerializeField]
        private float m_maxAlpha = 0.7f;

        private DOTweenAnimation m_animation;
        private SpriteRenderer m_sprite;
        private Color m_originColor;
        private CharacterSpawner m_spawner;

        private void Awake()
        {
            m_animation = GetComponent<DOTweenAnimation>();
            m_sprite = GetComponent<SpriteRenderer>();
            // Captured before any animation runs, so StopAnimation can restore it.
            m_originColor = m_sprite.color;
        }

        public override void Initialize(EntityPawn entityPawn)
        {
            base.Initialize(entityPawn);
            
            if (((SceneElement)Entity).CatSpawner != null)
            {
                m_spawner = ((SceneElement)Entity).CatSpawner;
            }
            else
            {
                m_spawner = ((SceneElement)Entity).MouseSpawner;
            }
            m_spawner.OnCharacterEntered += OnCharacterEntered;
            m_spawner.OnCharacterLeft += OnCharacterLeft;

            if (m_spawner.ClientHasStayCharacters)
            {
                StopAnimation();
            }
            else
            {
                PlayAnimation();
            }
        }

        protected override void OnRelease()
        {
            m_spawner.OnCharacterEntered -= OnCharacterEntered;
            m_spawner.OnCharacterLeft -= OnCharacterLeft;
            base.OnRelease();
        }

        private void OnCharacterEntered(CharacterSpawner sender, Character character)
        {
            StopAnimation();
        }

        private void OnCharacterLeft(CharacterSpawner sender, Character character)
        {
            // Other characters may still be inside; the animation plays again only once none
            // remain.
            if (!m_spawner.ClientHasStayCharacters)
            {
                PlayAnimation();
            }
        }

        private void PlayAnimation()
        {
            var color = m_originColor;
            // Only alpha changes; with the default 0.7, an opaque white sprite becomes (1, 1, 1,
            // 0.7).
            color.a = m_maxAlpha;
            m_sprite.color = color;
            m_animation.DORestart();
        }

        private void StopAnimation()
        {
            m_animation.DORewind();
            m_sprite.color = m_originColor;
        }
    }
}

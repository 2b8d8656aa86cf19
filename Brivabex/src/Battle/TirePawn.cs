/*
 * Plays the visual side of a one-use tire hitting a character. On the tire's explosion event it
 * spawns an effect turned toward the target, shakes the camera for the tire's local owner and
 * plays the target's "Hurt" animation. The event subscription lasts from Initialize until
 * OnRelease.
 */
using Brivabex.Protocol.Battle;
using UnityEngine;

namespace Brivabex.Battle
{
	/// <summary>
	/// 一次性轮胎的表现
	/// </summary>
	public class TirePawn : EntityModelPawn
	{
		public override void Initialize(EntityPawn entityPawn)
		{
			base.Initialize(entityPawn);
			m_tire = ((Item)Entity).Tire;
			m_tire.OnTireExplosion += OnTireExplosion;
		}

		/// <summary>
		/// Fired when the pawn component is removed form scene
		/// </summary>
		protected override void OnRelease()
		{
			m_tire.OnTireExplosion -= OnTireExplosion;
			base.OnRelease();
		}

		private void OnTireExplosion(Tire sender, Character target)
		{
			var targetCharacterPawn = target.Context as CharacterPawn;
			// A target without a CharacterPawn context gets no effect, no camera shake and no
			// animation.
			if (targetCharacterPawn == null)
			{
				return;
			}

			var fromPosition = sender.Transform.GetPawnPosition();
			var toPosition = (UnityEngine.Vector2)targetCharacterPawn.AvatarPawn.HitTransform.position;
			// Turns the effect's left axis toward the target. For example, a target directly left
			// of the tire gives a direction of (-d, 0), which is already Vector3.left, so the
			// rotation is identity. The effect is placed at this object's position, not at
			// fromPosition.
			var rotation = UnityEngine.Quaternion.FromToRotation(UnityEngine.Vector3.left, toPosition - fromPosition);
			CreateEffectPawn(m_explosionEffect, transform.position, rotation, ScenePawn.transform);

			// The camera shake is off while m_shakeDuration is 0, its default. It runs only for
			// the player whose character owns the tire.
			if (m_shakeDuration > 0 && sender.Owner.IsLocalCharacter)
			{
				ScenePawn.CameraPawn.Shake(m_shakeDuration, m_shakeXStrength, m_shakeYStrength);
			}

			targetCharacterPawn.GetComponent<CharacterAnimationPawn>()
				.PlayAnimation("Hurt");
		}

		private Tire m_tire;

		[UnityEngine.SerializeField]
		private UnityEngine.GameObject m_explosionEffect;

		[UnityEngine.SerializeField]
		private float m_shakeDuration;

		[UnityEngine.SerializeField, UnityEngine.Range(0, 1)]
		private float m_shakeXStrength = 0.1f;

		[UnityEngine.SerializeField, UnityEngine.Range(0, 1)]
		private float m_shakeYStrength = 0.1f;
	}
}

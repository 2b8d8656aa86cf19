/*
 * Shows a time bomb item in the scene. While a character carries it, the bomb is attached to a
 * skeleton node on that character; otherwise it sits under the entity's pawn. When the bomb is
 * aborted or explodes, it spawns the matching effect and releases its own game object through the
 * scene's GameObjectPool. Initialize subscribes to the bomb's three events and OnRelease removes
 * them, so a released pawn no longer reacts to that bomb.
 */
using Brivabex.Protocol.Battle;
using UnityEngine;

namespace Brivabex.Battle
{
	public class TimeBombPawn : EntityModelPawn
	{
		public override void Initialize(EntityPawn entityPawn)
		{
			base.Initialize(entityPawn);
			m_timeBomb = ((Item)Entity).TimeBomb;
			m_timeBomb.OnCountDownStarted += OnCountDownStarted;
			m_timeBomb.OnAborted += OnAborted;
			m_timeBomb.OnExploded += OnExploded;
			// Set the parent once here so that a bomb which is already carried when the pawn is
			// created appears on its carrier at once.
			UpdateTransformParent();
		}

		/// <summary>
		/// Fired when the pawn component is removed form scene
		/// </summary>
		protected override void OnRelease()
		{
			// The handlers are removed before base.OnRelease so that none of them fires on an
			// object that has already been released.
			m_timeBomb.OnCountDownStarted -= OnCountDownStarted;
			m_timeBomb.OnAborted -= OnAborted;
			m_timeBomb.OnExploded -= OnExploded;
			base.OnRelease();
		}

		private void OnCountDownStarted(TimeBomb sender, TimeBombTransporter transporter)
		{
			UpdateTransformParent();
		}

		private void OnAborted(TimeBomb sender, TimeBombTransporter transporter)
		{
			// The abort effect is parented to the carrier so it follows the character. If the
			// carrier has no CharacterPawn, no effect is shown, but the bomb is still released.
			var characterPawn = transporter.Character.Context as CharacterPawn;
			if (characterPawn != null)
			{
				CreateEffectPawn(m_abortEffect, transform.position, Quaternion.identity, characterPawn.transform);
			}
			ScenePawn.GameObjectPool.ReleaseInstance(gameObject);
		}

		private void OnExploded(TimeBomb sender, TimeBombTransporter transporter)
		{
			// The explosion effect is parented to the scene rather than this object, so it stays
			// after this object is released on the next line.
			CreateEffectPawn(m_explosionEffect, transform.position, Quaternion.identity, ScenePawn.transform);
			ScenePawn.GameObjectPool.ReleaseInstance(gameObject);
		}

		private void UpdateTransformParent()
		{
			// Falls back to the entity pawn's transform when there is no transporter or its
			// character has no CharacterPawn context.
			if (m_timeBomb.Transporter != null)
			{
				var characterPawn = m_timeBomb.Transporter.Character.Context as CharacterPawn;
				if (characterPawn != null)
				{
					// Snaps onto the configured node with zero local offset and rotation.
					transform.parent = characterPawn.AvatarPawn.GetSkeletonTransform(m_transporterSkeletonNode);
					transform.localPosition = UnityEngine.Vector3.zero;
					transform.localRotation = UnityEngine.Quaternion.identity;
					return;
				}
			}
			transform.parent = EntityPawn.transform;
		}

		private TimeBomb m_timeBomb;

		[UnityEngine.SerializeField]
		private UnityEngine.GameObject m_explosionEffect;

		/// <summary>
		/// 炸弹转移者(一般是角色)的骨骼节点
		/// </summary>
		[UnityEngine.SerializeField]
		private string m_transporterSkeletonNode = "Root";

		[UnityEngine.SerializeField]
		private UnityEngine.GameObject m_abortEffect;
	}
}

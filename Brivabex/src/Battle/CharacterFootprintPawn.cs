/*
 * Leaves alternating left and right footprints behind a moving character, one each time
 * m_distanceInterval of predicted travel is covered. Motion events set m_isMoving, Update samples
 * the predicted position while moving, and OnMove adds up the distance and spawns pooled prints.
 * Prints are suppressed while driving, when overlapping a wall, while hiding, or when the local
 * player cannot see the character.
 */
using UnityEngine;
using Transform = UnityEngine.Transform;
using Brivabex.Physics;
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.Battle.Physics;
using System.Linq;

namespace Brivabex.Battle
{
	internal class CharacterFootprintPawn : EntityPawn
	{
		[SerializeField]
		private float m_distanceInterval = 1.0f;

		[SerializeField]
		public GameObject CatFootprint;

		[SerializeField]
		public GameObject MouseFootprint;

		/// <summary>
		/// Shared container under the scene pawn, found by name or created once, that holds every
		/// character's footprints.
		/// </summary>
		private Transform m_root;
		private GameObject m_footprint;
		private Character m_character;
		private Protocol.Battle.Transform m_transform;
		private Vector2 m_currentPositon;
		private Vector2 m_lastPositon;
		private bool m_leftSide;
		/// <summary>
		/// Distance travelled since the last footprint, in the same units as the AsUnity positions.
		/// </summary>
		private float m_footprintDistance;
		private bool m_isMoving;

		public override void Initialize( ScenePawn scenePawn, Entity entity )
		{
			base.Initialize( scenePawn, entity );
			m_root = scenePawn.transform.Find( "FootprintRoot" );
			if ( m_root == null )
			{
				m_root = new GameObject( "FootprintRoot" ).transform;
				m_root.parent = scenePawn.transform;
			}
			m_character = (Character)entity;
			m_transform = m_character.Transform;
			m_footprint = m_character.IsCat ? CatFootprint : MouseFootprint;
			m_footprintDistance = 0;
			// The initial moving state comes from the raw input at creation; later changes come
			// only from the motion events.
			m_isMoving = ( m_character.Motion.InputMagnitude > 0.001f );
			m_character.Motion.OnMoveStarted += OnMoveStarted;
			m_character.Motion.OnMoveStopped += OnMoveStopped;
		}

		protected override void OnRelease()
		{
			m_character.Motion.OnMoveStarted -= OnMoveStarted;
			m_character.Motion.OnMoveStopped -= OnMoveStopped;

			base.OnRelease();
		}

		private void Update()
		{
			if ( m_isMoving )
			{
				m_currentPositon = m_transform.GetPredictivePosition().AsUnity();
				OnMove( m_lastPositon, m_currentPositon );
				m_lastPositon = m_currentPositon;
			}
		}

		private void OnMoveStarted( CharacterMotionController sender, bool isPredictive )
		{
			m_isMoving = true;
		}

		private void OnMoveStopped( CharacterMotionController sender, bool isPredictive )
		{
			m_isMoving = false;
		}

		private void OnMove( Vector2 lastPos, Vector2 pos )
		{
			if ( pos == lastPos )
			{
				// Standing still restarts the distance count.
				m_footprintDistance = 0;
				return;
			}

			if ( !CanCreateFootprint( pos ) )
			{
				// Setting the full interval means that the first allowed frame with any movement
				// reaches the threshold and prints at once.
				m_footprintDistance = m_distanceInterval;
				return;
			}

			var dir = pos - lastPos;
			m_footprintDistance += dir.magnitude;
			if ( m_footprintDistance >= m_distanceInterval )
			{
				m_footprintDistance = 0;
				// Vector2.Angle is unsigned, from 0 to 180; it is negated for rightward motion, so
				// dir (1,0) gives -90 and turns an upward print to point right.
				var angle = Vector2.Angle( Vector2.up, dir );
				if ( dir.x > 0 )
				{
					angle = -angle;
				}
				GameObject footprint = CreateFootprint( m_footprint, angle );
				// Every other print is mirrored on x to alternate feet.
				if ( m_leftSide )
				{
					var footprintScale = footprint.transform.localScale;
					footprintScale.x = -footprintScale.x;
					footprint.transform.localScale = footprintScale;
				}
				m_leftSide = !m_leftSide;
			}
		}

		private GameObject CreateFootprint( GameObject prefab, float angle )
		{
			// The print is placed at this pawn's own transform, not at the sampled pos, and
			// parented to the shared root.
			GameObject footprintObj = ScenePawn.GameObjectPool.CreateInstance(
				prefab,
				m_character.Transform.GetDynamicStuffPosition( (Vector2)transform.position, 4 ),
				Quaternion.AngleAxis( angle, Vector3.forward ),
				m_root.transform
			);
			FootPrintPawn footprint = footprintObj.GetComponent<FootPrintPawn>();
			footprint.Initialize( ScenePawn );
			return footprintObj;
		}

		private bool CanCreateFootprint( Vector2 pos )
		{
			if ( m_character.VehicleDriver.IsDriving )
			{
				return false;
			}
			// No prints while the body overlaps a wall, checked with the collider radius plus
			// 0.1.
			if ( m_character.Scene.Physics.OverlapCircle( pos.AsCm() + m_character.Collider.Center, m_character.Collider.Radius + 0.1f, CollisionLayerMask.ToMasks( new int[] { (int)CollisionLayer.Wall } ) ) )
			{
				return false;
			}
			// Any skill for which CanNotCreateFootprint returns true blocks prints.
			if ( m_character.SkillManager.Skills.Any( CanNotCreateFootprint ) )
			{
				return false;
			}
			// Characters hidden from the local player leave no visible trail.
			if ( !m_character.Role.CanBeSeen( ScenePawn.LocalPlayer ) )
			{
				return false;
			}
			return true;
		}

		private bool CanNotCreateFootprint( Skill skill )
		{
			if ( skill is Hide )
			{
				Hide hide = (Hide)skill;
				// Hide blocks prints only while in use and not exposed.
				return hide.IsBeingUsed && !hide.IsExposure;
			}

			return false;
		}
	}
}

/*
 * Implements a push skill on top of Skill's state machine. On the server, starting the skill
 * freezes the caster's movement. It then either waits out PrepareDuration in the preparing state
 * or releases at once. Release first enters the releasing state, then drops the carried cheese,
 * shoves the chosen target or, with no target, pushes in a random direction. The push and drop
 * events are applied on the skill itself, and OnEventApplied turns them into OnPush and
 * OnDropCheese. When the releasing stop time passes, cooldown starts and movement is restored;
 * aborting also restores it.
 */
using System;
using System.Linq;
using Brivabex.Physics;
using Brivabex.Protocol.Battle.Physics;
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
	public class Push : Skill
	{
		/// <summary>
		/// The target is null when the push found no target.
		/// </summary>
		public delegate void PushEventHandler( Push sender, Entity target, Vector2D direction );
		public delegate void DropCheeseEventHandler( Push sender, Item item, Vector2D direction );

		public event PushEventHandler OnPush;
		public event DropCheeseEventHandler OnDropCheese;

		protected override void OnInitialize()
		{
			base.OnInitialize();

			// The cast throws if this skill's template is not a PushTemplate.
			m_template = (PushTemplate) SkillTemplate;
		}

		protected override void OnSkillStarted( UseSkillCommand command )
		{
			if( IsServer )
			{
				Motion.ApplyCanMoveChangedEvent( Id, false );
				Motion.ApplyResetMoveInputEvent();

				// A zero PrepareDuration skips the preparing state; otherwise OnUpdate releases
				// once Simulator.Time passes the stop time.
				if( m_template.PrepareDuration != 0 )
				{
					ApplySkillPreparingStartedEvent( m_template.PrepareDuration );
				}
				else
				{
					ApplyPushEvent();
				}
			}
		}

		protected override void OnSkillAborted()
		{
			base.OnSkillAborted();

			Motion.ApplyCanMoveCancelChangedEvent( Id );
		}

		protected override void OnUpdate()
		{
			base.OnUpdate();

			if( IsServer )
			{
				switch( State )
				{
				case SkillPreparingSnapshot snapshot:
					if( Simulator.Time > snapshot.StopTime )
						ApplyPushEvent();
					break;
				// Push always sets StopTime; a null value would make the lifted comparison false
				// and keep the skill releasing.
				case SkillReleasingSnapshot snapshot:
					if( Simulator.Time > snapshot.StopTime )
					{
						ApplyCooldownStartedEvent();
						Motion.ApplyCanMoveCancelChangedEvent( Id );
					}
					break;
				}
			}
		}

		protected override void OnEventApplied( Event.IArgs args )
		{
			switch( State )
			{
			// ApplyPushEvent enters the releasing state before it applies a push or drop event.
			// These two events return here without reaching the base handler.
			case SkillReleasingSnapshot snapshot:
				switch( args )
				{
				case PushStartedEvent e:
					OnPush?.Invoke( this, e.TargetEntityId != null ? Scene.FindEntity( (InstanceId) e.TargetEntityId.Value ) : null, e.Direction );
					return;
				case DropCheeseStartedEvent e:
					OnDropCheese?.Invoke( this, Scene.FindEntity<Item>( new InstanceId( e.CheeseEntityId ) ), e.Direction );
					return;
				}
				break;
			}

			base.OnEventApplied( args );
		}

		/// <summary>
		/// The releasing event must be applied first, so that the push or drop event finds State in
		/// releasing and raises OnPush or OnDropCheese.
		/// </summary>
		private void ApplyPushEvent()
		{
			ApplyEvent( new SkillReleasingStartedEvent
			{
				StopTime = Simulator.Time + m_template.CompletionDuration,
			} );

			if( CheeseTransporter.CanAbortTransportCheese() )
			{
				ApplyDropCheeseEvent();
			}
			else
			{
				var targetTransform = QueryTargetTransform();
				if( targetTransform != null ) ApplyPushTargetEvent( targetTransform );
				else ApplyPushNoTargetEvent();
			}
		}

		private void ApplyDropCheeseEvent()
		{
			// The item is read before the transport is aborted, and its id is what
			// DropCheeseStartedEvent carries.
			var item = CheeseTransporter.Cheese;
			// Adds a random offset between PushMinAngle and PushMaxAngle to the caster's facing.
			var angle = Transform.RotationAngle + Random.Range( m_template.PushMinAngle, m_template.PushMaxAngle );
			var speed = MathUtils.CalculateSpeed( m_template.PushDistance, DataConfig.Battle.CheeseDecelertion );
			var dir = MathUtils.GetRotationDirection( angle );
			var velocity = dir * speed;

			CheeseTransporter.ApplyTransportAbortedEvent( null, velocity );
			ApplyEvent( new DropCheeseStartedEvent
			{
				CheeseEntityId = item.Item.Id.Value,
				Direction = dir,
			} );
		}

		private void ApplyPushTargetEvent( Transform targetTransform )
		{
			var dir = Vector2D.Normalize( targetTransform.Position - Transform.Position );
			// Turns the caster to face the target.
			Transform.ApplyTransformRotatedEvent( MathUtils.GetRotationAngle( dir ) );

			if( targetTransform.Entity is Character target )
			{
				if( target.CharacterSkill.IsBeingUsed )
					target.CharacterSkill.AbortSkill();
				if( target.PlayerSkill.IsBeingUsed )
					target.PlayerSkill.AbortSkill();
				if( target.VehicleDriver.Vehicle != null )
					target.VehicleDriver.InterruptDrivingVehicle();

				var speed = MathUtils.CalculateSpeed( m_template.PushDistance, target.Motion.MomentumAcceleration );
				var velocity = dir * speed;
				target.Transform.ApplyEvent( new TransformVelocityChangedEvent { Velocity = velocity } );

				// The buff lasts speed divided by the target's MomentumAcceleration, times 1000
				// and truncated; speed 6 with acceleration 4 adds 1500 to Simulator.Time.
				var buffAddedEvent = target.BuffManager.CreateBuffAddedEvent( m_template.PushBuffTemplate, Id.Value, Simulator.Time + (UInt32) (speed / target.Motion.MomentumAcceleration * 1000) );
				target.BuffManager.ApplyEvent( buffAddedEvent );
			}
			else
			{
				var speed = MathUtils.CalculateSpeed( m_template.PushDistance, DataConfig.Battle.CheeseDecelertion );
				var velocity = dir * speed;

				// GetTargetTransform only yields character or cheese item transforms, so a target
				// that is not a character is an Item.
				var item = (Item) targetTransform.Entity;
				item.Motion.ApplyItemMomentumMotionStartedEvent( velocity, DataConfig.Battle.CheeseDecelertion );
			}

			ApplyEvent( new PushStartedEvent
			{
				TargetEntityId = targetTransform.Entity.Id.Value,
				Direction = dir,
			} );
		}

		private void ApplyPushNoTargetEvent()
		{
			var angle = Transform.RotationAngle + Random.Range( m_template.PushMinAngle, m_template.PushMaxAngle );
			var dir = MathUtils.GetRotationDirection( angle );

			// This event has no TargetEntityId, so OnPush reports a null target.
			ApplyEvent( new PushStartedEvent
			{
				Direction = dir,
			} );
		}

		/// <summary>
		/// Keeps enemy characters and items within QueryRadius that lie within MaxQueryAngle of
		/// Motion.InputDirection. It puts characters first, then orders by squared distance, so an
		/// enemy 3 away beats a cheese 1 away. Returns null when nothing overlaps or nothing
		/// passes.
		/// </summary>
		private Transform QueryTargetTransform()
		{
			if( Scene.Physics.OverlapCircleAll( out ICollider[] colliders, Transform.Position, m_template.QueryRadius, TargetTypeUtils.GetMask( TargetType.Enemies, Character ) | CollisionLayerUtils.GetItemMask() ) )
			{
				return colliders.Select( c => new { c, t = GetTargetTransform( c ) } )
					.Where( a => a.t != null )
					.Select( a => new
					{
						a.c,
						a.t,
						OrderId = ((CircleCollider) a.c.Context).Entity is Character ? 1 : 2,
						Distance = Vector2D.DistanceSquared( a.t.Position, Transform.Position ),
						Angle = MathUtils.GetAngleBetween( a.t.Position - Transform.Position, Motion.InputDirection ),
					} )
					.Where( a => a.Angle <= m_template.MaxQueryAngle )
					.OrderBy( a => a.OrderId )
					.ThenBy( a => a.Distance )
					.Select( a => a.t )
					.FirstOrDefault();
			}

			return null;
		}

		/// <summary>
		/// Maps a collider to the transform of a character or a cheese item, and returns null for
		/// anything else.
		/// </summary>
		private static Transform GetTargetTransform( ICollider c )
		{
			if( !( c.Context is CircleCollider cc ) ) return null;
			if( cc.Entity is Character ch ) return ch.Transform;
			if( cc.Entity is Item i && i.Role is Cheese ) return i.Transform;
			return null;
		}

		#region Private Fields

		private PushTemplate m_template;

		#endregion
	}
}

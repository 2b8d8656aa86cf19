/*
 * Defines the protocol messages for skills and the abstract Skill component that steps through
 * them: idle, then optionally preparing, then releasing, then cooling down, then idle again. State
 * changes only inside OnEventApplied, as applied events arrive. A UseSkillCommand received while
 * idle starts the skill through the subclass's OnSkillStarted. On the server, OnUpdate ends
 * cooldown by time, and death or game over aborts a skill in use. Subclasses apply the preparing,
 * releasing and cooldown events through the protected helpers.
 */
using System;
using Brivabex.Physics;
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
	[ProtoMessage]
	public class SkillSettings : SimulatorObject.ISettings
	{
		[ProtoField( 1 )]
		public string TemplateId;

		[ProtoField( 2 )]
		public bool IsPlayerSkill;
	}

	[ProtoMessage]
	public class SkillSnapshot : ComponentSnapshot.IArgs
	{ }

	[ProtoMessage]
	public class SkillIdleSnapshot : SkillSnapshot
	{ }

	[ProtoMessage]
	public class SkillPreparingSnapshot : SkillSnapshot
	{
		[ProtoField( 1 )]
		public UInt32 StopTime;
	}

	[ProtoMessage]
	public class SkillReleasingSnapshot : SkillSnapshot
	{
		/// <summary>
		/// A null StopTime means the releasing state has no scheduled end.
		/// </summary>
		[ProtoField( 1, Rule = default( ProtoFieldRule ) )]
		public UInt32? StopTime;
	}

	[ProtoMessage]
	public class SkillCoolingDownSnapshot : SkillSnapshot
	{
		[ProtoField( 1 )]
		public UInt32 StopTime;
	}

	[ProtoMessage]
	public class UseSkillCommand : Command.IArgs
	{ }

	[ProtoMessage]
	public class AbortSkillCommand : Command.IArgs
	{ }

	[ProtoMessage]
	public class SkillPreparingStartedEvent : Event.IArgs
	{
		[ProtoField( 1 )]
		public UInt32 StopTime;
	}

	[ProtoMessage]
	public class SkillReleasingStartedEvent : Event.IArgs
	{
		[ProtoField( 1, Rule = default( ProtoFieldRule ) )]
		public UInt32? StopTime;
	}

	[ProtoMessage]
	public class SkillCooldownStartedEvent : Event.IArgs
	{
		[ProtoField( 1 )]
		public UInt32 StopTime;
	}

	[ProtoMessage]
	public class SkillCooldownCompletedEvent : Event.IArgs
	{ }

	public abstract class Skill : CharacterComponent
	{
		public delegate void SkillEventHandler( Skill sender );

		public SkillEventHandler OnPreparingStarted;
		public SkillEventHandler OnReleasingStarted;
		public SkillEventHandler OnCooldownStarted;
		public SkillEventHandler OnCooldownCompleted;

		public Skills.SkillTemplate SkillTemplate { get; private set; }

		/// <summary>
		/// With TestSkills on, every skill costs 1 SP.
		/// </summary>
		public UInt32 SPCost => Scene.TheSettings.TestSkills ? 1 : SkillTemplate.SPCost;

		/// <summary>
		/// TestSkills halves the cooldown with integer division, so 3001 becomes 1500.
		/// </summary>
		public UInt32 CooldownDuration => Scene.TheSettings.TestSkills ? SkillTemplate.CooldownDuration / 2 : SkillTemplate.CooldownDuration;

		public virtual Boolean IsIdle => State is SkillIdleSnapshot;

		/// <summary>
		/// True in every state other than idle and cooldown, such as preparing or releasing.
		/// </summary>
		public virtual Boolean IsBeingUsed => !IsIdle && !IsCoolingDown;

		public virtual Boolean IsPreparing => State is SkillPreparingSnapshot;

		public virtual Boolean IsReleasing => State is SkillReleasingSnapshot;

		public virtual Boolean IsCoolingDown => State is SkillCoolingDownSnapshot;

		/// <summary>
		/// Null when idle and 0 in states other than cooldown. During cooldown it rises toward 1:
		/// with CooldownDuration 4000 and StopTime 1000 ahead, the value is 1 - 1000/4000 = 0.75.
		/// The early return of 1 keeps the unsigned subtraction from wrapping once the time has
		/// passed.
		/// </summary>
		public Single? CooldownProgress
		{
			get
			{
				switch( State )
				{
				case SkillCoolingDownSnapshot snapshot:
					if( snapshot.StopTime <= Simulator.Time ) return 1f;
					return 1f - 1f * ( snapshot.StopTime - Simulator.Time ) / CooldownDuration;
				case SkillIdleSnapshot _:
					return null;
				}

				return 0;
			}
		}

		#region Protected Methods

		protected abstract void OnSkillStarted( UseSkillCommand command );

		/// <summary>
		/// Looks the template up in the player or character skill table, throws if it is absent,
		/// and starts idle with updates enabled.
		/// </summary>
		protected override void OnInitialize()
		{
			base.OnInitialize();

			var settings = (SkillSettings) Settings;
			SkillTemplate = settings.IsPlayerSkill ?
				DataConfig.PlayerSkills.FindElement( settings.TemplateId ) :
				DataConfig.CharacterSkills.FindElement( settings.TemplateId );
			if( SkillTemplate == null ) throw new InvalidOperationException( $"Skill '{settings.TemplateId}' not exist" );

			State = new SkillIdleSnapshot();
			IsUpdateEnabled = true;
		}

		protected override void OnStart()
		{
			base.OnStart();

			// The handlers are attached only on the server, and OnDestroy detaches them under the
			// same check.
			if( IsServer )
			{
				Life.OnDied += Life_OnDied;
				GameManager.ProcessController.OnGamedOver += ProcessController_OnGamedOver;
			}
		}

		protected override void OnDestroy()
		{
			if( IsServer )
			{
				Life.OnDied -= Life_OnDied;
				GameManager.ProcessController.OnGamedOver -= ProcessController_OnGamedOver;
			}

			base.OnDestroy();
		}

		private void Life_OnDied( LifeManager sender, Character killer, DiedEvent.DeathReason reason )
		{
			// AbortSkill sends the skill into cooldown.
			if( IsBeingUsed ) AbortSkill();
		}

		private void ProcessController_OnGamedOver()
		{
			if( IsBeingUsed ) AbortSkill();
		}

		protected override void OnUpdate()
		{
			base.OnUpdate();

			if( IsServer )
			{
				switch( State )
				{
				case SkillCoolingDownSnapshot snapshot:
					if( Simulator.Time > snapshot.StopTime )
					{
						ApplyEvent( new SkillCooldownCompletedEvent() );
					}
					break;
				}
			}
		}

		/// <summary>
		/// Commands act only in the idle state, where any command other than UseSkillCommand throws
		/// NotSupportedException. In other states commands are ignored.
		/// </summary>
		protected override void OnCommandReceived( Command.IArgs args )
		{
			base.OnCommandReceived( args );

			switch( State )
			{
			case SkillIdleSnapshot snapshot:
				switch( args )
				{
				case UseSkillCommand cmd:
					if( CanUseSkill() )
					{
						if( IsServer )
						{
							// Push is excluded because it drops a carried cheese itself, with a
							// velocity, when it releases.
							if( CheeseTransporter != null && CheeseTransporter.CanAbortTransportCheese() && !( this is Push ) )
								CheeseTransporter.ApplyTransportAbortedEvent( Character );

							if( CheeseEater != null && CheeseEater.CanAbortEatCheese() )
								CheeseEater.ApplyCheeseEatingAbortedEvent();
						}

						// When driving can be aborted, the skill does not start now. The server
						// stores the command, aborts driving and starts the skill in
						// VehicleDriver_OnGettingOffCompleted. A non-null m_useSkillCommand blocks
						// a second subscription while one is pending.
						if( VehicleDriver.CanAbortDrivingVehicle() )
						{
							if( IsServer && VehicleDriver.IsDriving && m_useSkillCommand == null )
							{
								VehicleDriver.OnGettingOffCompleted += VehicleDriver_OnGettingOffCompleted;
								VehicleDriver.OnInterrupted += VehicleDriver_OnInterrupted;

								m_useSkillCommand = cmd;
								VehicleDriver.AbortDrivingVehicle();
							}
						}
						else
						{
							// SP is deducted on the server before the subclass starts the skill.
							if( IsServer ) ApplySPChangedEvent();
							OnSkillStarted( cmd );
						}
					}
					break;
				default: throw new NotSupportedException();
				}
				break;
			}
		}

		/// <summary>
		/// Detaches both handlers, then charges SP and starts the deferred command once the caster
		/// is off the vehicle.
		/// </summary>
		private void VehicleDriver_OnGettingOffCompleted( Vehicle sender )
		{
			VehicleDriver.OnGettingOffCompleted -= VehicleDriver_OnGettingOffCompleted;
			VehicleDriver.OnInterrupted -= VehicleDriver_OnInterrupted;

			if( IsServer ) ApplySPChangedEvent();
			OnSkillStarted( m_useSkillCommand );

			m_useSkillCommand = null;
		}

		/// <summary>
		/// An interrupted dismount drops the pending command without starting the skill or charging
		/// SP.
		/// </summary>
		private void VehicleDriver_OnInterrupted( Vehicle sender )
		{
			VehicleDriver.OnGettingOffCompleted -= VehicleDriver_OnGettingOffCompleted;
			VehicleDriver.OnInterrupted -= VehicleDriver_OnInterrupted;

			m_useSkillCommand = null;
		}

		protected override void OnEventApplied( Event.IArgs args )
		{
			base.OnEventApplied( args );

			// Allowed transitions: idle accepts preparing, releasing or cooldown; preparing
			// accepts releasing or cooldown; releasing accepts cooldown; cooldown accepts
			// completion. Any other event leaves State unchanged.
			switch( State )
			{
			case SkillIdleSnapshot snapshot:
				switch( args )
				{
				case SkillPreparingStartedEvent e:
					State = new SkillPreparingSnapshot { StopTime = e.StopTime };
					OnPreparingStarted?.Invoke( this );
					break;
				case SkillReleasingStartedEvent e:
					OnSkillReleasingStartedEvent( e );
					break;
				case SkillCooldownStartedEvent e:
					OnSkillCooldownStartedEvent( e );
					break;
				}
				break;
			case SkillPreparingSnapshot snapshot:
				switch( args )
				{
				case SkillReleasingStartedEvent e:
					OnSkillReleasingStartedEvent( e );
					break;
				case SkillCooldownStartedEvent e:
					OnSkillCooldownStartedEvent( e );
					break;
				}
				break;
			case SkillReleasingSnapshot snapshot:
				switch( args )
				{
				case SkillCooldownStartedEvent e:
					OnSkillCooldownStartedEvent( e );
					break;
				}
				break;
			case SkillCoolingDownSnapshot snapshot:
				switch( args )
				{
				case SkillCooldownCompletedEvent e:
					State = new SkillIdleSnapshot();
					OnCooldownCompleted?.Invoke( this );
					break;
				}
				break;
			}
		}

		protected void OnSkillReleasingStartedEvent( SkillReleasingStartedEvent e )
		{
			State = new SkillReleasingSnapshot { StopTime = e.StopTime };
			OnReleasingStarted?.Invoke( this );
		}

		protected void OnSkillCooldownStartedEvent( SkillCooldownStartedEvent e )
		{
			State = new SkillCoolingDownSnapshot { StopTime = e.StopTime };
			OnCooldownStarted?.Invoke( this );
		}

		#endregion

		/// <summary>
		/// Requires the manager's permission, the idle state, and SP at least SPCost.
		/// </summary>
		public virtual Boolean CanUseSkill() =>
			SkillManager.CanUseSkill() && State is SkillIdleSnapshot && !( SkillManager.SP < SPCost );

		public virtual UseSkillCommand CreateUserSkillCommand() => new UseSkillCommand();

		/// <summary>
		/// Subtracts the cost, so a cost of 3 is sent as -3.
		/// </summary>
		protected void ApplySPChangedEvent() => SkillManager.ApplyEvent( new SPChangedEvent
		{
			SPChanged = (Int32) SPCost * -1,
		} );

		protected void ApplySkillPreparingStartedEvent( UInt32 duration ) => ApplyEvent( new SkillPreparingStartedEvent
		{
			StopTime = Simulator.Time + duration,
		} );

		/// <summary>
		/// A null duration starts releasing with no stop time.
		/// </summary>
		protected void ApplySkillReleasingStartedEvent( UInt32? duration ) => ApplyEvent( new SkillReleasingStartedEvent
		{
			StopTime = duration != null ? Simulator.Time + duration.Value : (UInt32?) null,
		} );

		protected void ApplyCooldownStartedEvent() => ApplyEvent( new SkillCooldownStartedEvent
		{
			StopTime = Simulator.Time + CooldownDuration
		} );

		/// <summary>
		/// Runs the subclass hook, then starts cooldown from any state that accepts it. In the
		/// cooldown state the cooldown event is ignored.
		/// </summary>
		internal void AbortSkill()
		{
			OnSkillAborted();
			ApplyCooldownStartedEvent();
		}

		protected virtual void OnSkillAborted()
		{ }

		#region Private Fields

		/// <summary>
		/// The command waiting for the caster to get off a vehicle, or null if none is waiting.
		/// </summary>
		private UseSkillCommand m_useSkillCommand;

		#endregion
	}
}

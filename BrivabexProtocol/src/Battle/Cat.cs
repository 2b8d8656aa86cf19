/*
 * Detects a cat's attacks on mice through collisions on the server: the touched mouse dies, an
 * attack-cooldown buff is added through BuffManager, an AttackedEvent records when the cooldown
 * ends, and a TeamScoreChangedEvent goes to the player's ScoreManager. OnUpdate raises
 * AttackCooldownCompletedEvent once that time has passed, and CanAttack modifier events sent by
 * buffs adjust the CatSnapshot property.
 */
using System.Linq;
using Brivabex.Protocol.Battle.Physics;
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
	[ProtoMessage]
	public class CatSnapshot : CharacterRoleSnapshot
	{
		[ProtoField(1)]
		public ChangableBooleanProperty CanAttack;

		/// <summary>
		/// Null when no cooldown is running; set by AttackedEvent and cleared by
		/// AttackCooldownCompletedEvent.
		/// </summary>
		[ProtoField(2)]
		public uint? AttackCooldownStopTime;
	}

	[ProtoMessage]
	public class AttackedEvent : Event.IArgs
	{
		[ProtoField(1)]
		public uint VictimEntityId;

		[ProtoField(2)]
		public uint AttackCooldownStopTime;
	}

	[ProtoMessage]
	public class AttackCooldownCompletedEvent : Event.IArgs
	{
	}

	[ProtoMessage]
	public class CanAttackChangedEvent : ChangableBooleanPropertyChangedEvent
	{
	}

	[ProtoMessage]
	public class CanAttackCancelChangedEvent : ChangableBooleanPropertyCancelChangedEvent
	{
	}

	public sealed class Cat : CharacterRole
	{
		public delegate void AttackedEventHandler(Cat sender, Character mouse);
		public delegate void AttackCooldownCompletedEventHandler(Cat sender);

		public event AttackedEventHandler OnAttacked;
		public event AttackCooldownCompletedEventHandler OnAttackCooldownCompleted;

		protected override void OnInitialize()
		{
			base.OnInitialize();

			State = new CatSnapshot
			{
				CanAttack = new ChangableBooleanProperty { BaseValue = true }
			};

			// Both enter and stay are handled, so a mouse still touching the cat is attacked as
			// soon as CanAttack and CanBeAttacked both allow it again.
			Collider.OnCollisionEnter += OnCollisionEnterOrStay;
			Collider.OnCollisionStay += OnCollisionEnterOrStay;

			IsUpdateEnabled = true;
		}

		private void OnCollisionEnterOrStay(Physics.Collider other)
		{
			if (IsServer)
			{
				if (CanAttack())
				{
					if (other.Entity is Character mouse && mouse.Mouse != null &&
						mouse.Mouse.CanBeAttacked())
					{
						// Mouse died
						mouse.Mouse.Life.ApplyDiedEvent(Entity.Id.Value, DiedEvent.DeathReason.Attack);

						// The buff EndTime and AttackCooldownStopTime use the same sum; with Time
						// 1000 and a duration of 300, both are 1300.
						BuffAddedEvent buff = BuffManager.CreateBuffAddedEvent(DataConfig.Battle.AttackCooldownBuffTemplateId, Id,
							Simulator.Time + DataConfig.Battle.AttackCooldownDuration);
						BuffManager.ApplyEvent(buff);

						// Cat attacked
						ApplyEvent(new AttackedEvent()
						{
							VictimEntityId = mouse.Id,
							AttackCooldownStopTime = Simulator.Time + DataConfig.Battle.AttackCooldownDuration
						});

						this.Player.ScoreManager.ApplyEvent(new TeamScoreChangedEvent()
						{
							IsCat = true
						});
					}
				}
			}
		}

		protected override void OnUpdate()
		{
			base.OnUpdate();

			if (IsServer)
			{
				if (TheState.AttackCooldownStopTime != null && Simulator.Time > TheState.AttackCooldownStopTime)
				{
					ApplyEvent(new AttackCooldownCompletedEvent());
				}
			}
		}

		protected override void OnEventApplied(Event.IArgs args)
		{
			base.OnEventApplied(args);

			switch (args)
			{
				case AttackedEvent attacked:
				{
					TheState.AttackCooldownStopTime = attacked.AttackCooldownStopTime;

					// The victim lookup in Scene.Mice runs only when a handler is subscribed.
					if (OnAttacked != null)
					{
						Mouse victim = this.Scene.Mice.First(m => m.Entity.Id == attacked.VictimEntityId);
						OnAttacked?.Invoke(this, victim.Character);
					}

					break;
				}

				case AttackCooldownCompletedEvent _:
				{
					TheState.AttackCooldownStopTime = null;
					OnAttackCooldownCompleted?.Invoke(this);
					break;
				}

				case CanAttackChangedEvent canAttackChanged:
				{
					TheState.CanAttack.AddModifier(canAttackChanged.ModifierId, canAttackChanged.ModifierValue);
					break;
				}

				case CanAttackCancelChangedEvent canAttackCancelChanged:
				{
					TheState.CanAttack.RemoveModifier(canAttackCancelChanged.ModifierId);
					break;
				}
			}
		}

		/// <summary>
		/// Combines liveness, skating, vehicle attachment and the modifier-adjusted CanAttack
		/// value; all four must allow the attack.
		/// </summary>
		private bool CanAttack()
		{
			return !Life.IsDead && !this.BananaPeelSkater.IsSkating &&
				!this.VehicleDriver.IsVehicleAttached && TheState.CanAttack.CalculateValue();
		}

		private CatSnapshot TheState => (CatSnapshot)State;

		/// <summary>
		/// A null stop time makes the lifted comparison false, so no cooldown is reported.
		/// </summary>
		public bool IsAttackCooldown => TheState.AttackCooldownStopTime > Simulator.Time;
	}

}

/*
 * Tracks timed buffs on a character, grouped into one slot per buff template, and turns each
 * template's modifiers into modifier events on the character's motion, role, skill and vehicle
 * components. All changes go through events: CreateBuffAddedEvent and CreateBuffRemovedEvent build
 * them, ApplyEvent delivers them, and OnEventApplied changes the BuffManagerSnapshot state. On the
 * server, OnUpdate raises a removal event for each expired buff, and death or game over raises one
 * event that removes all buffs. Effects are added when a slot's first buff arrives and removed
 * when its last buff leaves, keyed by the slot's instance id, and only on the server.
 */
using System;
using System.Collections.Generic;
using Brivabex.Physics;
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
	[ProtoMessage]
	public class BuffManagerSnapshot : ComponentSnapshot.IArgs
	{
		/// <summary>
		/// Slots are looked up by template id and the first match wins; a slot stays in this list
		/// after its last buff is removed, so only AllBuffsRemovedEvent shrinks it.
		/// </summary>
		[ProtoField(1)]
		public List<BuffSlot> BuffSlots = new List<BuffSlot>();
	}

	[ProtoMessage]
	public class BuffAddedEvent : Event.IArgs
	{
		[ProtoField(1)]
		public string BuffTemplateId;

		[ProtoField(2)]
		public uint BuffInstanceId;

		/// <summary>
		/// Set only when the target had no slot for BuffTemplateId when the event was built; null
		/// means the buff joins that template's existing slot.
		/// </summary>
		[ProtoField(3)]
		public uint? BuffSlotInstanceId;

		[ProtoField(4)]
		public uint SourceInstanceId;

		/// <summary>
		/// Compared with Simulator.Time in OnUpdate; the buff expires on the first update where
		/// Time is strictly greater.
		/// </summary>
		[ProtoField(5)]
		public uint EndTime;
	}

	[ProtoMessage]
	public class BuffRemovedEvent : Event.IArgs
	{
		[ProtoField(1)]
		public string BuffTemplateId;

		[ProtoField(2)]
		public uint BuffInstanceId;
	}

	[ProtoMessage]
	public class AllBuffsRemovedEvent : Event.IArgs
	{
	}

	public sealed class BuffManager : CharacterComponent
	{
		public delegate void BuffSlotChangedEventHandler(BuffManager sender, BuffSlot buffSlot, Buff buff);

		public event BuffSlotChangedEventHandler OnBuffAdded;
		public event BuffSlotChangedEventHandler OnBuffRemoved;

		protected override void OnInitialize()
		{
			base.OnInitialize();

			State = new BuffManagerSnapshot();
			IsUpdateEnabled = true;
		}

		protected override void OnStart()
		{
			base.OnStart();

			if (IsServer)
			{
				// Server only: death and game over both clear every buff, and OnDestroy
				// unsubscribes under the same condition.
				Life.OnDied += Life_OnDied;
				GameManager.ProcessController.OnGamedOver += ProcessController_OnGamedOver;
			}
		}

		protected override void OnDestroy()
		{
			if (IsServer)
			{
				Life.OnDied -= Life_OnDied;
				GameManager.ProcessController.OnGamedOver -= ProcessController_OnGamedOver;
			}

			base.OnDestroy();
		}

		private void Life_OnDied(LifeManager sender, Character killer, DiedEvent.DeathReason reason)
		{
			if (TheState.BuffSlots.Count > 0)
				ApplyEvent(new AllBuffsRemovedEvent());
		}

		private void ProcessController_OnGamedOver()
		{
			if (TheState.BuffSlots.Count > 0)
				ApplyEvent(new AllBuffsRemovedEvent());
		}

		protected override void OnUpdate()
		{
			base.OnUpdate();

			if (IsServer)
			{
				// Expired buffs are collected first and applied after both loops, because applying
				// a removal takes buffs out of buffSlot.Buffs and would change the lists being
				// enumerated here.
				List<BuffRemovedEvent> expiredBuffs = null;

				if (TheState.BuffSlots.Count == 0)
					return;

				foreach (BuffSlot buffSlot in TheState.BuffSlots)
				{
					if (buffSlot.Buffs.Count == 0)
						continue;

					foreach (Buff buff in buffSlot.Buffs)
					{
						// Example: a buff with EndTime 1300 survives an update at Time 1300 and
						// expires at the first update with Time 1301 or later.
						if (Simulator.Time > buff.EndTime)
						{
							if (expiredBuffs == null)
								expiredBuffs = new List<BuffRemovedEvent>(1);
							
							expiredBuffs.Add(new BuffRemovedEvent
							{
								BuffTemplateId = buffSlot.BuffTemplateId,
								BuffInstanceId = buff.InstanceId
							});
						}
					}
				}

				if (expiredBuffs != null)
				{
					foreach (BuffRemovedEvent buff in expiredBuffs)
						ApplyEvent(buff);
				}
			}
		}

		protected override void OnEventApplied(Event.IArgs args)
		{
			base.OnEventApplied(args);

			switch (args)
			{
				case BuffAddedEvent buffAdded:
				{
					OnBuffAddedEvent(
						buffAdded.BuffTemplateId,
						buffAdded.BuffInstanceId,
						buffAdded.BuffSlotInstanceId,
						buffAdded.SourceInstanceId,
						buffAdded.EndTime);
					break;
				}

				case BuffRemovedEvent buffRemoved:
				{
					OnBuffRemovedEvent(buffRemoved.BuffTemplateId, buffRemoved.BuffInstanceId);
					break;
				}

				case AllBuffsRemovedEvent allBuffsRemoved:
				{
					OnAllBuffsRemovedEvent();
					break;
				}
			}
		}

		private void OnBuffAddedEvent(string buffTemplateId, uint buffInstanceId, uint? buffSlotInstanceId, uint sourceInstanceId, uint endTime)
		{
			BuffTemplate buffTemplate = DataConfig.Buffs.FindElement(buffTemplateId);

			BuffSlot buffSlot;
			// A missing slot id means CreateBuffAddedEvent found a slot for this template when it
			// built the event, so FindBuffSlot is expected to return that slot here.
			if (!buffSlotInstanceId.HasValue)
			{
				// 增加同模板Buff
				buffSlot = FindBuffSlot(buffTemplateId);
			}
			else
			{
				// 增加新模板Buff
				buffSlot = new BuffSlot
				{
					InstanceId = buffSlotInstanceId.Value,
					BuffTemplateId = buffTemplateId
				};

				TheState.BuffSlots.Add(buffSlot);
			}

			Buff buff = new Buff
			{
				InstanceId = buffInstanceId,
				SourceInstanceId = sourceInstanceId,
				EndTime = endTime
			};
			buffSlot.Buffs.Add(buff);

			// Handlers run before any effects are applied and already see the buff in
			// buffSlot.Buffs.
			OnBuffAdded?.Invoke(this, buffSlot, buff);

			// Only Unique slots are handled; any other slot type throws after the buff has
			// already been stored.
			switch (buffTemplate.SlotType)
			{
				// Example: two buffs of one template share one slot; the first adds the template's
				// modifiers under the slot id, the second adds nothing, so the effect does not
				// grow with the number of buffs.
				case BuffSlotType.Unique:
				{
					// NOTE:
					// 开始只有一个Buff时才添加所有效果
					if (buffSlot.Buffs.Count == 1)
						AddBuffEffects(buffTemplate, buffSlot, buff);

					break;
				}

				default:
					throw new NotSupportedException(buffTemplate.SlotType.ToString());
			}
		}

		private void OnBuffRemovedEvent(string buffTemplateId, uint buffInstanceId)
		{
			BuffSlot buffSlot = FindBuffSlot(buffTemplateId);
			if (buffSlot == null)
				return;

			Buff buff = null;
			// RemoveAll drops every buff with this id and keeps the last one matched for the
			// handler and for effect removal; an unknown id leaves buff null and ends the call
			// with no event and no effect change.
			buffSlot.Buffs.RemoveAll(b =>
			{
				if (b.InstanceId == buffInstanceId)
				{
					buff = b;
					return true;
				}

				return false;
			});

			if (buff == null)
				return;

			OnBuffRemoved?.Invoke(this, buffSlot, buff);

			BuffTemplate buffTemplate = DataConfig.Buffs.FindElement(buffTemplateId);

			switch (buffTemplate.SlotType)
			{
				// Continuing the example: removing one of the two buffs leaves Count at 1 and
				// keeps the modifiers; removing the second brings Count to 0 and cancels them
				// under the same slot id, while the empty slot stays listed.
				case BuffSlotType.Unique:
				{
					// NOTE:
					// 没有Buff时才移除所有效果
					if (buffSlot.Buffs.Count == 0)
						RemoveBuffEffects(buffTemplate, buffSlot, buff);

					break;
				}

				default:
					throw new NotSupportedException(buffTemplate.SlotType.ToString());
			}
		}

		/// <summary>
		/// Buffs are removed one at a time through OnBuffRemovedEvent, so OnBuffRemoved fires for
		/// each buff and each slot's effects are cancelled when its last buff goes. The while loop
		/// ends because every call removes Buffs[0]. The final Clear also drops slots that were
		/// already empty.
		/// </summary>
		private void OnAllBuffsRemovedEvent()
		{
			foreach (BuffSlot buffSlot in TheState.BuffSlots)
			{
				while (buffSlot.Buffs.Count > 0)
					OnBuffRemovedEvent(buffSlot.BuffTemplateId, buffSlot.Buffs[0].InstanceId);
			}

			TheState.BuffSlots.Clear();
		}

		/// <summary>
		/// Effect changes are made only on the server; clients still update the slot and buff
		/// lists. Every modifier is sent with the slot instance id as ModifierId, which lets
		/// RemoveBuffEffects cancel it with that id alone. A modifier name outside the listed cases
		/// throws NotSupportedException, after any earlier modifiers of the same template have
		/// already been applied.
		/// </summary>
		private void AddBuffEffects(BuffTemplate buffTemplate, BuffSlot buffSlot, Buff buff)
		{
			if (!IsServer)
				return;

			if (buffTemplate.FloatModifiers != null)
			{
				foreach (var modifier in buffTemplate.FloatModifiers)
				{
					switch (modifier.Name)
					{
						case FloatPropertyName.MaxSpeed:
						{
							Motion.ApplyEvent(new MaxSpeedChangedEvent
							{
								ModifierId = buffSlot.InstanceId,
								ModifierType = modifier.Type,
								ModifierValue = modifier.Value
							});

							break;
						}

						case FloatPropertyName.MomentumAcceleration:
						{
							Motion.ApplyEvent(new MomentumAccelerationChangedEvent
							{
								ModifierId = buffSlot.InstanceId,
								ModifierType = modifier.Type,
								ModifierValue = modifier.Value
							});

							break;
						}

						default:
							throw new NotSupportedException(modifier.Name.ToString());
					}
				}
			}

			if (buffTemplate.BooleanModifiers != null)
			{
				foreach (var modifier in buffTemplate.BooleanModifiers)
				{
					switch (modifier.Name)
					{
						case BooleanPropertyName.CanMove:
						{
							Motion.ApplyCanMoveChangedEvent(buffSlot.InstanceId, modifier.Value);
							break;
						}

						case BooleanPropertyName.CanRotate:
						{
							Motion.ApplyCanRotateChangedEvent(buffSlot.InstanceId, modifier.Value);
							break;
						}

						case BooleanPropertyName.CanAttack:
						{
							Role.ApplyEvent(new CanAttackChangedEvent
							{
								ModifierId = buffSlot.InstanceId,
								ModifierValue = modifier.Value
							});

							break;
						}

						case BooleanPropertyName.CanBeAttack:
						{
							Role.ApplyEvent(new CanBeAttackChangedEvent
							{
								ModifierId = buffSlot.InstanceId,
								ModifierValue = modifier.Value
							});

							break;
						}

						case BooleanPropertyName.CanUseSkill:
						{
							this.SkillManager.ApplyEvent(new CanUseSkillChangedEvent
							{
								ModifierId = buffSlot.InstanceId,
								ModifierValue = modifier.Value
							});

							break;
						}

						case BooleanPropertyName.CanDriveVehicle:
						{
							this.VehicleDriver.ApplyEvent(new CanDriveVehicleChangedEvent
							{
								ModifierId = buffSlot.InstanceId,
								ModifierValue = modifier.Value
							});

							break;
						}

						default:
							throw new NotSupportedException(modifier.Name.ToString());
					}
				}
			}

			if (buffTemplate.EnumModifiers != null)
			{
				foreach (var modifier in buffTemplate.EnumModifiers)
				{
					switch (modifier.Name)
					{
						case EnumPropertyName.MotionMode:
						{
							Motion.ApplyEvent(new MotionModeChangedEvent
							{
								ModifierId = buffSlot.InstanceId,
								ModifierValue = modifier.EnumValue
							});

							break;
						}

						default:
							throw new NotSupportedException(modifier.Name.ToString());
					}
				}
			}
		}

		/// <summary>
		/// Mirrors AddBuffEffects case by case: each modifier the template declares is cancelled by
		/// the slot instance id it was added under, so the modifier value is not needed here.
		/// </summary>
		private void RemoveBuffEffects(BuffTemplate buffTemplate, BuffSlot buffSlot, Buff buff)
		{
			if (!IsServer)
				return;

			if (buffTemplate.FloatModifiers != null)
			{
				foreach (var modifier in buffTemplate.FloatModifiers)
				{
					switch (modifier.Name)
					{
						case FloatPropertyName.MaxSpeed:
						{
							Motion.ApplyEvent(new MaxSpeedCancelChangedEvent
							{
								ModifierId = buffSlot.InstanceId
							});

							break;
						}

						case FloatPropertyName.MomentumAcceleration:
						{
							Motion.ApplyEvent(new MomentumAccelerationCancelChangedEvent
							{
								ModifierId = buffSlot.InstanceId
							});

							break;
						}

						default:
							throw new NotSupportedException(modifier.Name.ToString());
					}
				}
			}

			if (buffTemplate.BooleanModifiers != null)
			{
				foreach (var modifier in buffTemplate.BooleanModifiers)
				{
					switch (modifier.Name)
					{
						case BooleanPropertyName.CanMove:
						{
							Motion.ApplyCanMoveCancelChangedEvent(buffSlot.InstanceId);
							break;
						}

						case BooleanPropertyName.CanRotate:
						{
							Motion.ApplyCanRotateCancelChangedEvent(buffSlot.InstanceId);
							break;
						}

						case BooleanPropertyName.CanAttack:
						{
							Role.ApplyEvent(new CanAttackCancelChangedEvent { ModifierId = buffSlot.InstanceId });
							break;
						}

						case BooleanPropertyName.CanBeAttack:
						{
							Role.ApplyEvent(new CanBeAttackCancelChangedEvent { ModifierId = buffSlot.InstanceId });
							break;
						}

						case BooleanPropertyName.CanUseSkill:
						{
							this.SkillManager.ApplyEvent(new CanUseSkillCancelChangedEvent
							{
								ModifierId = buffSlot.InstanceId
							});

							break;
						}

						case BooleanPropertyName.CanDriveVehicle:
						{
							this.VehicleDriver.ApplyEvent(new CanDriveVehicleCancelChangedEvent
							{
								ModifierId = buffSlot.InstanceId
							});

							break;
						}

						default:
							throw new NotSupportedException(modifier.Name.ToString());
					}
				}
			}

			if (buffTemplate.EnumModifiers != null)
			{
				foreach (var modifier in buffTemplate.EnumModifiers)
				{
					switch (modifier.Name)
					{
						case EnumPropertyName.MotionMode:
						{
							Motion.ApplyEvent(new MotionModeCancelChangedEvent
							{
								ModifierId = buffSlot.InstanceId
							});

							break;
						}

						default:
							throw new NotSupportedException(modifier.Name.ToString());
					}
				}
			}
		}

		/// <summary>
		/// Linear search that also returns a slot holding no buffs, so CreateBuffAddedEvent reuses
		/// an emptied slot and its instance id instead of creating a new one.
		/// </summary>
		public BuffSlot FindBuffSlot(string buffTemplateId)
		{
			foreach (BuffSlot buffSlot in TheState.BuffSlots)
			{
				if (buffSlot.BuffTemplateId == buffTemplateId)
					return buffSlot;
			}

			return null;
		}

		/// <summary>
		/// Returns the first buff in the template's slot whose SourceInstanceId matches, or null
		/// when the slot or such a buff is missing.
		/// </summary>
		public Buff FindBuffBySource(string buffTemplateId, InstanceId sourceInstanceId)
		{
			BuffSlot buffSlot = FindBuffSlot(buffTemplateId);
			if (buffSlot == null)
				return null;

			foreach (Buff buff in buffSlot.Buffs)
			{
				if (buff.SourceInstanceId == sourceInstanceId.Value)
					return buff;
			}

			return null;
		}

		/// <summary>
		/// Treats an emptied slot as absent, since slots outlive their last buff.
		/// </summary>
		public bool HasBuffSlot(string buffTemplateId)
		{
			BuffSlot buffSlot = FindBuffSlot(buffTemplateId);
			return buffSlot != null && buffSlot.Buffs.Count > 0;
		}

		/// <summary>
		/// Only builds the event; nothing changes until it is applied. It draws one new entity id
		/// for the buff, and a second one for the slot when the template has no slot yet, which
		/// tells OnBuffAddedEvent to create that slot.
		/// </summary>
		internal BuffAddedEvent CreateBuffAddedEvent(string buffTemplateId, uint sourceInstanceId, uint endTime)
		{
			BuffAddedEvent result = new BuffAddedEvent
			{
				BuffTemplateId = buffTemplateId,
				BuffInstanceId = Simulator.CreateEntityId().Value,
				SourceInstanceId = sourceInstanceId,
				EndTime = endTime
			};

			BuffSlot buffSlot = FindBuffSlot(buffTemplateId);
			if (buffSlot == null)
				result.BuffSlotInstanceId = Simulator.CreateEntityId().Value;

			return result;
		}

		internal BuffRemovedEvent CreateBuffRemovedEvent(string buffTemplateId, uint instanceId)
		{
			return new BuffRemovedEvent { BuffTemplateId = buffTemplateId, BuffInstanceId = instanceId };
		}

		/// <summary>
		/// Returns null when no buff of this template came from sourceId, so callers must check the
		/// result before applying it.
		/// </summary>
		internal BuffRemovedEvent CreateBuffRemovedEventBySource(string buffTemplateId, uint sourceId)
		{
			Buff buff = FindBuffBySource(buffTemplateId, sourceId);
			if (buff != null)
				return CreateBuffRemovedEvent(buffTemplateId, buff.InstanceId);

			return null;
		}

		public bool CanAddBuff()
		{
			return Life.IsAlive;
		}

		/// <summary>
		/// OnInitialize sets State to a BuffManagerSnapshot, so this cast holds after
		/// initialization.
		/// </summary>
		private BuffManagerSnapshot TheState => (BuffManagerSnapshot)State;

		public IEnumerable<BuffSlot> BuffSlots => TheState.BuffSlots;
		public int BuffSlotsCount => TheState.BuffSlots.Count;
	}
}

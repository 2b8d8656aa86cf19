/*
 * Maps each concrete type in four polymorphic families to a small unsigned tag and to the
 * ProtoSharp serializer for that type, and maps each tag back to the same serializer. The four
 * families are Command.IArgs, Event.IArgs, SimulatorObject.ISettings and ComponentSnapshot.IArgs.
 * Each family has a pair of overloads: the one taking a value tests its runtime type and returns
 * the tag and serializer through out parameters, and the one taking a uint returns only the
 * serializer. A tag from the first resolves to the right serializer in the second only if both
 * switches list identical tag-to-type pairs. Tags are unique only inside a family, so tag 1 names
 * a different type in each, and both directions throw NotSupportedException for anything unlisted.
 * The class keeps no state, so calls need no set-up and may come in any order.
 */
namespace Brivabex.Protocol.Battle
{

	/// <summary>
	/// Static and internal, so it is reached only from inside its own assembly and has no instance
	/// state; each method's result depends only on its argument. Adding a type to a family means
	/// adding a case to both overloads of that family with the same new tag. Without the pair, one
	/// direction would throw NotSupportedException for the new type while the other accepted it.
	/// </summary>
	internal static class SerializerHelper
	{

		/// <summary>
		/// Picks the tag and serializer from the value's runtime type, not its declared type, so a
		/// CreatePlayerCommand passed as Command.IArgs still yields tag 5 and
		/// ProtoSerializer&lt;CreatePlayerCommand&gt;.Instance. Every matching case sets both out
		/// parameters. C# definite assignment accepts the default branch without setting them only
		/// because that branch throws. The value is read only for its type and, on failure, its
		/// ToString; the serializing itself is left to whatever the caller does with the returned
		/// serializer.
		/// </summary>
		public static void GetCommandIArgsSerializer(Command.IArgs value, out uint tag, out ProtoSharp.IProtoSerializer serializer)
		{
			// A type-pattern switch tests its cases from top to bottom and takes the first that
			// matches. A null value matches no type pattern and falls to default. There,
			// value.ToString() raises NullReferenceException instead of the NotSupportedException
			// that an unlisted type would get.
			switch (value)
			{
				// Command tags start at 1 and rise by one per case up to 10. No command maps to 0,
				// so a zero tag given to the uint overload throws.
				case AbortDrivingVehicleCommand a:
				{
					tag = 1;
					// The type argument of ProtoSerializer must name the same type as the case
					// pattern. The assignment only needs an IProtoSerializer, so it compiles
					// whatever type is given there, and a mismatch would hand out a serializer for
					// another type with no compile error.
					serializer = global::ProtoSharp.ProtoSerializer<AbortDrivingVehicleCommand>.Instance;
					break;
				}
				case AbortSkillCommand a:
				{
					tag = 2;
					serializer = global::ProtoSharp.ProtoSerializer<AbortSkillCommand>.Instance;
					break;
				}
				// Each tag is the literal written in its case, not the case's position. Moving a
				// case block changes neither its tag nor any other. Editing a literal changes
				// which type that number resolves to in the uint overload, so both overloads must
				// be edited together.
				case AbortTransportingCheeseCommand a:
				{
					tag = 3;
					serializer = global::ProtoSharp.ProtoSerializer<AbortTransportingCheeseCommand>.Instance;
					break;
				}
				case ChooseCharacterCommand a:
				{
					tag = 4;
					serializer = global::ProtoSharp.ProtoSerializer<ChooseCharacterCommand>.Instance;
					break;
				}
				case CreatePlayerCommand a:
				{
					tag = 5;
					serializer = global::ProtoSharp.ProtoSerializer<CreatePlayerCommand>.Instance;
					break;
				}
				// MoveCharacterCommand and MoveVehicleCommand are the only commands served by a
				// dedicated serializer class from this namespace rather than by the generic
				// ProtoSerializer<T>. The uint overload returns the same classes for tags 6 and 7,
				// so both directions agree on one serializer per type.
				case MoveCharacterCommand a:
				{
					tag = 6;
					serializer = global::Brivabex.Protocol.Battle.MoveCharacterCommandSerializer.Instance;
					break;
				}
				case MoveVehicleCommand a:
				{
					tag = 7;
					serializer = global::Brivabex.Protocol.Battle.MoveVehicleCommandSerializer.Instance;
					break;
				}
				case PlayerConnectCommand a:
				{
					tag = 8;
					// PlayerConnectCommand and PlayerDisconnectCommand sit at consecutive tags 8
					// and 9. Nothing in this class checks that the two switches agree, so swapping
					// these literals in one overload only would send each tag to the other
					// command's serializer.
					serializer = global::ProtoSharp.ProtoSerializer<PlayerConnectCommand>.Instance;
					break;
				}
				case PlayerDisconnectCommand a:
				{
					tag = 9;
					serializer = global::ProtoSharp.ProtoSerializer<PlayerDisconnectCommand>.Instance;
					break;
				}
				case UseSkillCommand a:
				{
					// UseSkillCommand holds the highest command tag, 10. A command added after it
					// would take 11 in both overloads; until then the uint overload throws for 11.
					tag = 10;
					serializer = global::ProtoSharp.ProtoSerializer<UseSkillCommand>.Instance;
					break;
				}
				// An unlisted command type ends here. The exception message is whatever
				// value.ToString() returns, which is the type's full name unless that type
				// overrides ToString.
				default: throw new System.NotSupportedException(value.ToString());
			}
		}

		/// <summary>
		/// Reverse lookup for command tags: it returns the serializer that the value overload pairs
		/// with the same tag. For example, a MoveVehicleCommand yields tag 7, and passing 7 here
		/// returns MoveVehicleCommandSerializer.Instance. It returns neither a type nor a tag, only
		/// the serializer.
		/// </summary>
		public static ProtoSharp.IProtoSerializer GetCommandIArgsSerializer(uint tag)
		{
			// Integer switch over the ten command tags. Anything outside 1 to 10, including 0 and
			// values up to uint.MaxValue, reaches default.
			switch (tag)
			{
				case 1: return global::ProtoSharp.ProtoSerializer<AbortDrivingVehicleCommand>.Instance;
				case 2: return global::ProtoSharp.ProtoSerializer<AbortSkillCommand>.Instance;
				case 3: return global::ProtoSharp.ProtoSerializer<AbortTransportingCheeseCommand>.Instance;
				case 4: return global::ProtoSharp.ProtoSerializer<ChooseCharacterCommand>.Instance;
				case 5: return global::ProtoSharp.ProtoSerializer<CreatePlayerCommand>.Instance;
				// Tags 6 and 7 return the dedicated serializer classes, the same ones the value
				// overload picks, not ProtoSerializer<MoveCharacterCommand> or
				// ProtoSerializer<MoveVehicleCommand>. Changing only one side would make the two
				// directions use different serializers for one type.
				case 6: return global::Brivabex.Protocol.Battle.MoveCharacterCommandSerializer.Instance;
				case 7: return global::Brivabex.Protocol.Battle.MoveVehicleCommandSerializer.Instance;
				case 8: return global::ProtoSharp.ProtoSerializer<PlayerConnectCommand>.Instance;
				case 9: return global::ProtoSharp.ProtoSerializer<PlayerDisconnectCommand>.Instance;
				case 10: return global::ProtoSharp.ProtoSerializer<UseSkillCommand>.Instance;
				// The message is the tag in decimal, so an out-of-range tag of 11 throws
				// NotSupportedException with the text 11.
				default: throw new System.NotSupportedException(tag.ToString());
			}
		}

		/// <summary>
		/// Same scheme as the command lookup, applied to Event.IArgs: the runtime type maps to a
		/// tag from 1 to 120 plus its serializer. Both out parameters are set in every case, and
		/// the default branch throws without setting them.
		/// </summary>
		public static void GetEventIArgsSerializer(Event.IArgs value, out uint tag, out ProtoSharp.IProtoSerializer serializer)
		{
			// The first matching pattern wins. If any listed event type derived from another
			// listed one, the derived case would have to come earlier. C# rejects a case that an
			// earlier case already covers, so a wrong order shows up as a compile error rather
			// than as a value silently given the base type's tag.
			switch (value)
			{
				// Event tags also start at 1, so tag 0 is unmapped here too and throws in the uint
				// overload.
				case CanAttackCancelChangedEvent a:
				{
					tag = 1;
					serializer = global::ProtoSharp.ProtoSerializer<CanAttackCancelChangedEvent>.Instance;
					break;
				}
				case CanAttackChangedEvent a:
				{
					tag = 2;
					serializer = global::ProtoSharp.ProtoSerializer<CanAttackChangedEvent>.Instance;
					break;
				}
				case CanBeAttackCancelChangedEvent a:
				{
					tag = 3;
					serializer = global::ProtoSharp.ProtoSerializer<CanBeAttackCancelChangedEvent>.Instance;
					break;
				}
				case CanBeAttackChangedEvent a:
				{
					tag = 4;
					serializer = global::ProtoSharp.ProtoSerializer<CanBeAttackChangedEvent>.Instance;
					break;
				}
				case CanDrinkSPPotionCancelChangedEvent a:
				{
					tag = 5;
					serializer = global::ProtoSharp.ProtoSerializer<CanDrinkSPPotionCancelChangedEvent>.Instance;
					break;
				}
				case CanDrinkSPPotionChangedEvent a:
				{
					tag = 6;
					serializer = global::ProtoSharp.ProtoSerializer<CanDrinkSPPotionChangedEvent>.Instance;
					break;
				}
				case CanDriveVehicleCancelChangedEvent a:
				{
					tag = 7;
					serializer = global::ProtoSharp.ProtoSerializer<CanDriveVehicleCancelChangedEvent>.Instance;
					break;
				}
				case CanDriveVehicleChangedEvent a:
				{
					tag = 8;
					serializer = global::ProtoSharp.ProtoSerializer<CanDriveVehicleChangedEvent>.Instance;
					break;
				}
				case CanMoveCancelChangedEvent a:
				{
					tag = 9;
					serializer = global::ProtoSharp.ProtoSerializer<CanMoveCancelChangedEvent>.Instance;
					break;
				}
				case CanMoveChangedEvent a:
				{
					tag = 10;
					serializer = global::ProtoSharp.ProtoSerializer<CanMoveChangedEvent>.Instance;
					break;
				}
				case CanRotateCancelChangedEvent a:
				{
					tag = 11;
					serializer = global::ProtoSharp.ProtoSerializer<CanRotateCancelChangedEvent>.Instance;
					break;
				}
				case CanRotateChangedEvent a:
				{
					tag = 12;
					serializer = global::ProtoSharp.ProtoSerializer<CanRotateChangedEvent>.Instance;
					break;
				}
				case CanTransportCheeseCancelChangedEvent a:
				{
					tag = 13;
					serializer = global::ProtoSharp.ProtoSerializer<CanTransportCheeseCancelChangedEvent>.Instance;
					break;
				}
				case CanTransportCheeseChangedEvent a:
				{
					tag = 14;
					serializer = global::ProtoSharp.ProtoSerializer<CanTransportCheeseChangedEvent>.Instance;
					break;
				}
				case CanUseSkillCancelChangedEvent a:
				{
					tag = 15;
					serializer = global::ProtoSharp.ProtoSerializer<CanUseSkillCancelChangedEvent>.Instance;
					break;
				}
				case CanUseSkillChangedEvent a:
				{
					tag = 16;
					serializer = global::ProtoSharp.ProtoSerializer<CanUseSkillChangedEvent>.Instance;
					break;
				}
				// The three IsHiding events are separate types with their own tags: 17 for
				// CancelAll, 18 for Cancel and 19 for the plain change. Each must keep the same
				// number in the uint overload, since a swap there would send one event's tag to
				// another event's serializer.
				case IsHidingCancelAllChangedEvent a:
				{
					tag = 17;
					serializer = global::ProtoSharp.ProtoSerializer<IsHidingCancelAllChangedEvent>.Instance;
					break;
				}
				case IsHidingCancelChangedEvent a:
				{
					tag = 18;
					serializer = global::ProtoSharp.ProtoSerializer<IsHidingCancelChangedEvent>.Instance;
					break;
				}
				case IsHidingChangedEvent a:
				{
					tag = 19;
					serializer = global::ProtoSharp.ProtoSerializer<IsHidingChangedEvent>.Instance;
					break;
				}
				case MaxSpeedCancelChangedEvent a:
				{
					tag = 20;
					serializer = global::ProtoSharp.ProtoSerializer<MaxSpeedCancelChangedEvent>.Instance;
					break;
				}
				case MaxSpeedChangedEvent a:
				{
					tag = 21;
					serializer = global::ProtoSharp.ProtoSerializer<MaxSpeedChangedEvent>.Instance;
					break;
				}
				case MomentumAccelerationCancelChangedEvent a:
				{
					tag = 22;
					serializer = global::ProtoSharp.ProtoSerializer<MomentumAccelerationCancelChangedEvent>.Instance;
					break;
				}
				case MomentumAccelerationChangedEvent a:
				{
					tag = 23;
					serializer = global::ProtoSharp.ProtoSerializer<MomentumAccelerationChangedEvent>.Instance;
					break;
				}
				case MotionModeCancelChangedEvent a:
				{
					tag = 24;
					serializer = global::ProtoSharp.ProtoSerializer<MotionModeCancelChangedEvent>.Instance;
					break;
				}
				case MotionModeChangedEvent a:
				{
					tag = 25;
					serializer = global::ProtoSharp.ProtoSerializer<MotionModeChangedEvent>.Instance;
					break;
				}
				// SPPotionDrunkEvent takes tag 26 and AllBuffsRemovedEvent takes 27. Tags follow
				// the literal in each case, so inserting a new event between existing ones still
				// needs an unused number, such as 121, instead of renumbering the cases after it.
				case SPPotionDrunkEvent a:
				{
					tag = 26;
					serializer = global::ProtoSharp.ProtoSerializer<SPPotionDrunkEvent>.Instance;
					break;
				}
				case AllBuffsRemovedEvent a:
				{
					tag = 27;
					serializer = global::ProtoSharp.ProtoSerializer<AllBuffsRemovedEvent>.Instance;
					break;
				}
				case AoeBuffsAddedEvent a:
				{
					tag = 28;
					serializer = global::ProtoSharp.ProtoSerializer<AoeBuffsAddedEvent>.Instance;
					break;
				}
				case AttackCooldownCompletedEvent a:
				{
					tag = 29;
					serializer = global::ProtoSharp.ProtoSerializer<AttackCooldownCompletedEvent>.Instance;
					break;
				}
				case AttackedEvent a:
				{
					tag = 30;
					serializer = global::ProtoSharp.ProtoSerializer<AttackedEvent>.Instance;
					break;
				}
				case BananaPeelSkatingCompletedEvent a:
				{
					tag = 31;
					serializer = global::ProtoSharp.ProtoSerializer<BananaPeelSkatingCompletedEvent>.Instance;
					break;
				}
				case BananaPeelSkatingStartedEvent a:
				{
					tag = 32;
					serializer = global::ProtoSharp.ProtoSerializer<BananaPeelSkatingStartedEvent>.Instance;
					break;
				}
				case BuffAddedEvent a:
				{
					tag = 33;
					serializer = global::ProtoSharp.ProtoSerializer<BuffAddedEvent>.Instance;
					break;
				}
				case BuffRemovedEvent a:
				{
					tag = 34;
					serializer = global::ProtoSharp.ProtoSerializer<BuffRemovedEvent>.Instance;
					break;
				}
				case CancelChangedToFollowMotionModeEvent a:
				{
					tag = 35;
					serializer = global::ProtoSharp.ProtoSerializer<CancelChangedToFollowMotionModeEvent>.Instance;
					break;
				}
				case CancelChangedToMomentumMotionModeEvent a:
				{
					tag = 36;
					serializer = global::ProtoSharp.ProtoSerializer<CancelChangedToMomentumMotionModeEvent>.Instance;
					break;
				}
				case CancelChangedToTunnelLayerMaskEvent a:
				{
					tag = 37;
					serializer = global::ProtoSharp.ProtoSerializer<CancelChangedToTunnelLayerMaskEvent>.Instance;
					break;
				}
				case CancelChangedToUniformMotionModeEvent a:
				{
					tag = 38;
					serializer = global::ProtoSharp.ProtoSerializer<CancelChangedToUniformMotionModeEvent>.Instance;
					break;
				}
				case CatcherCaughtEvent a:
				{
					tag = 39;
					serializer = global::ProtoSharp.ProtoSerializer<CatcherCaughtEvent>.Instance;
					break;
				}
				case CatcherWaitingStartedEvent a:
				{
					tag = 40;
					serializer = global::ProtoSharp.ProtoSerializer<CatcherWaitingStartedEvent>.Instance;
					break;
				}
				// The three ChangableBooleanProperty events take tags 41 to 43. The enum and float
				// property events that follow have only a Cancel variant and a plain variant each,
				// at 44 to 47, so the numbering does not reserve a CancelAll slot for them.
				case ChangableBooleanPropertyCancelAllChangedEvent a:
				{
					tag = 41;
					serializer = global::ProtoSharp.ProtoSerializer<ChangableBooleanPropertyCancelAllChangedEvent>.Instance;
					break;
				}
				case ChangableBooleanPropertyCancelChangedEvent a:
				{
					tag = 42;
					serializer = global::ProtoSharp.ProtoSerializer<ChangableBooleanPropertyCancelChangedEvent>.Instance;
					break;
				}
				case ChangableBooleanPropertyChangedEvent a:
				{
					tag = 43;
					serializer = global::ProtoSharp.ProtoSerializer<ChangableBooleanPropertyChangedEvent>.Instance;
					break;
				}
				case ChangableEnumPropertyCancelChangedEvent a:
				{
					tag = 44;
					serializer = global::ProtoSharp.ProtoSerializer<ChangableEnumPropertyCancelChangedEvent>.Instance;
					break;
				}
				case ChangableEnumPropertyChangedEvent a:
				{
					tag = 45;
					serializer = global::ProtoSharp.ProtoSerializer<ChangableEnumPropertyChangedEvent>.Instance;
					break;
				}
				case ChangableFloatPropertyCancelChangedEvent a:
				{
					tag = 46;
					serializer = global::ProtoSharp.ProtoSerializer<ChangableFloatPropertyCancelChangedEvent>.Instance;
					break;
				}
				case ChangableFloatPropertyChangedEvent a:
				{
					tag = 47;
					serializer = global::ProtoSharp.ProtoSerializer<ChangableFloatPropertyChangedEvent>.Instance;
					break;
				}
				case ChangedToFollowMotionModeEvent a:
				{
					tag = 48;
					serializer = global::ProtoSharp.ProtoSerializer<ChangedToFollowMotionModeEvent>.Instance;
					break;
				}
				case ChangedToMomentumMotionModeEvent a:
				{
					tag = 49;
					serializer = global::ProtoSharp.ProtoSerializer<ChangedToMomentumMotionModeEvent>.Instance;
					break;
				}
				case ChangedToTunnelLayerMaskEvent a:
				{
					tag = 50;
					serializer = global::ProtoSharp.ProtoSerializer<ChangedToTunnelLayerMaskEvent>.Instance;
					break;
				}
				case ChangedToUniformMotionModeEvent a:
				{
					tag = 51;
					serializer = global::ProtoSharp.ProtoSerializer<ChangedToUniformMotionModeEvent>.Instance;
					break;
				}
				case CharacterChoosingStartedEvent a:
				{
					tag = 52;
					serializer = global::ProtoSharp.ProtoSerializer<CharacterChoosingStartedEvent>.Instance;
					break;
				}
				case CharacterSpawnedEvent a:
				{
					tag = 53;
					serializer = global::ProtoSharp.ProtoSerializer<CharacterSpawnedEvent>.Instance;
					break;
				}
				case CheeseAutoSpawnedEvent a:
				{
					tag = 54;
					serializer = global::ProtoSharp.ProtoSerializer<CheeseAutoSpawnedEvent>.Instance;
					break;
				}
				case CheeseAutoSpawnRequestCreatedEvent a:
				{
					tag = 55;
					serializer = global::ProtoSharp.ProtoSerializer<CheeseAutoSpawnRequestCreatedEvent>.Instance;
					break;
				}
				case CheeseEatingAbortedEvent a:
				{
					tag = 56;
					serializer = global::ProtoSharp.ProtoSerializer<CheeseEatingAbortedEvent>.Instance;
					break;
				}
				case CheeseEatingCompletedEvent a:
				{
					tag = 57;
					serializer = global::ProtoSharp.ProtoSerializer<CheeseEatingCompletedEvent>.Instance;
					break;
				}
				case CheeseEatingStartedEvent a:
				{
					tag = 58;
					serializer = global::ProtoSharp.ProtoSerializer<CheeseEatingStartedEvent>.Instance;
					break;
				}
				case CheeseManualSpawnedEvent a:
				{
					tag = 59;
					serializer = global::ProtoSharp.ProtoSerializer<CheeseManualSpawnedEvent>.Instance;
					break;
				}
				case CheeseManualSpawnWorkerAddedEvent a:
				{
					tag = 60;
					serializer = global::ProtoSharp.ProtoSerializer<CheeseManualSpawnWorkerAddedEvent>.Instance;
					break;
				}
				case CheeseManualSpawnWorkerRemovedEvent a:
				{
					tag = 61;
					serializer = global::ProtoSharp.ProtoSerializer<CheeseManualSpawnWorkerRemovedEvent>.Instance;
					break;
				}
				case CheeseTransportAbortedEvent a:
				{
					tag = 62;
					serializer = global::ProtoSharp.ProtoSerializer<CheeseTransportAbortedEvent>.Instance;
					break;
				}
				case CheeseTransportCompletedEvent a:
				{
					tag = 63;
					serializer = global::ProtoSharp.ProtoSerializer<CheeseTransportCompletedEvent>.Instance;
					break;
				}
				case CheeseTransportStartedEvent a:
				{
					tag = 64;
					serializer = global::ProtoSharp.ProtoSerializer<CheeseTransportStartedEvent>.Instance;
					break;
				}
				case ClientConnectedEvent a:
				{
					tag = 65;
					serializer = global::ProtoSharp.ProtoSerializer<ClientConnectedEvent>.Instance;
					break;
				}
				case ClientDisconnectedEvent a:
				{
					tag = 66;
					serializer = global::ProtoSharp.ProtoSerializer<ClientDisconnectedEvent>.Instance;
					break;
				}
				case DiedEvent a:
				{
					tag = 67;
					serializer = global::ProtoSharp.ProtoSerializer<DiedEvent>.Instance;
					break;
				}
				case DoorLockedEvent a:
				{
					tag = 68;
					serializer = global::ProtoSharp.ProtoSerializer<DoorLockedEvent>.Instance;
					break;
				}
				case DoorOpenedEvent a:
				{
					tag = 69;
					serializer = global::ProtoSharp.ProtoSerializer<DoorOpenedEvent>.Instance;
					break;
				}
				case DoorUnlockedEvent a:
				{
					tag = 70;
					serializer = global::ProtoSharp.ProtoSerializer<DoorUnlockedEvent>.Instance;
					break;
				}
				case DriverLeftVehicleEvent a:
				{
					tag = 71;
					serializer = global::ProtoSharp.ProtoSerializer<DriverLeftVehicleEvent>.Instance;
					break;
				}
				case DrivingVehicleStartedEvent a:
				{
					tag = 72;
					serializer = global::ProtoSharp.ProtoSerializer<DrivingVehicleStartedEvent>.Instance;
					break;
				}
				case DropCheeseStartedEvent a:
				{
					tag = 73;
					serializer = global::ProtoSharp.ProtoSerializer<DropCheeseStartedEvent>.Instance;
					break;
				}
				case EntityCreatedEvent a:
				{
					tag = 74;
					serializer = global::ProtoSharp.ProtoSerializer<EntityCreatedEvent>.Instance;
					break;
				}
				case EntityRemovedEvent a:
				{
					tag = 75;
					serializer = global::ProtoSharp.ProtoSerializer<EntityRemovedEvent>.Instance;
					break;
				}
				case ExposureEvent a:
				{
					tag = 76;
					serializer = global::ProtoSharp.ProtoSerializer<ExposureEvent>.Instance;
					break;
				}
				case GameOverEvent a:
				{
					tag = 77;
					serializer = global::ProtoSharp.ProtoSerializer<GameOverEvent>.Instance;
					break;
				}
				case GameStartedEvent a:
				{
					tag = 78;
					serializer = global::ProtoSharp.ProtoSerializer<GameStartedEvent>.Instance;
					break;
				}
				case GettingInVehicleStartedEvent a:
				{
					tag = 79;
					serializer = global::ProtoSharp.ProtoSerializer<GettingInVehicleStartedEvent>.Instance;
					break;
				}
				case GettingOffVehicleCompletedEvent a:
				{
					tag = 80;
					serializer = global::ProtoSharp.ProtoSerializer<GettingOffVehicleCompletedEvent>.Instance;
					break;
				}
				case ItemFollowMotionStartedEvent a:
				{
					tag = 81;
					serializer = global::ProtoSharp.ProtoSerializer<ItemFollowMotionStartedEvent>.Instance;
					break;
				}
				case ItemIdleMotionStartedEvent a:
				{
					tag = 82;
					serializer = global::ProtoSharp.ProtoSerializer<ItemIdleMotionStartedEvent>.Instance;
					break;
				}
				case ItemLinearMotionStartedEvent a:
				{
					tag = 83;
					serializer = global::ProtoSharp.ProtoSerializer<ItemLinearMotionStartedEvent>.Instance;
					break;
				}
				case ItemMomentumMotionStartedEvent a:
				{
					tag = 84;
					serializer = global::ProtoSharp.ProtoSerializer<ItemMomentumMotionStartedEvent>.Instance;
					break;
				}
				case LastCheeseTransporterResetEvent a:
				{
					tag = 85;
					serializer = global::ProtoSharp.ProtoSerializer<LastCheeseTransporterResetEvent>.Instance;
					break;
				}
				case MoveInputChangedEvent a:
				{
					tag = 86;
					// MoveInputChangedEvent, tag 86, is one of four events that use a dedicated
					// serializer class instead of ProtoSerializer<T>. The other three are the
					// Transform events at 114 to 116. The uint overload returns the same classes
					// for those four tags.
					serializer = global::Brivabex.Protocol.Battle.MoveInputChangedEventSerializer.Instance;
					break;
				}
				case NoExposureEvent a:
				{
					tag = 87;
					serializer = global::ProtoSharp.ProtoSerializer<NoExposureEvent>.Instance;
					break;
				}
				case PlayerConnectedEvent a:
				{
					tag = 88;
					serializer = global::ProtoSharp.ProtoSerializer<PlayerConnectedEvent>.Instance;
					break;
				}
				case PlayerConnectionTimeoutedEvent a:
				{
					tag = 89;
					serializer = global::ProtoSharp.ProtoSerializer<PlayerConnectionTimeoutedEvent>.Instance;
					break;
				}
				case PlayerDisconnectedEvent a:
				{
					tag = 90;
					serializer = global::ProtoSharp.ProtoSerializer<PlayerDisconnectedEvent>.Instance;
					break;
				}
				case PlayerScoreChangedEvent a:
				{
					tag = 91;
					serializer = global::ProtoSharp.ProtoSerializer<PlayerScoreChangedEvent>.Instance;
					break;
				}
				case PushStartedEvent a:
				{
					tag = 92;
					serializer = global::ProtoSharp.ProtoSerializer<PushStartedEvent>.Instance;
					break;
				}
				case RespawnedEvent a:
				{
					tag = 93;
					serializer = global::ProtoSharp.ProtoSerializer<RespawnedEvent>.Instance;
					break;
				}
				case SceneLoadedEvent a:
				{
					tag = 94;
					serializer = global::ProtoSharp.ProtoSerializer<SceneLoadedEvent>.Instance;
					break;
				}
				case ShootEvent a:
				{
					tag = 95;
					serializer = global::ProtoSharp.ProtoSerializer<ShootEvent>.Instance;
					break;
				}
				case SkillCooldownCompletedEvent a:
				{
					tag = 96;
					serializer = global::ProtoSharp.ProtoSerializer<SkillCooldownCompletedEvent>.Instance;
					break;
				}
				case SkillCooldownStartedEvent a:
				{
					tag = 97;
					serializer = global::ProtoSharp.ProtoSerializer<SkillCooldownStartedEvent>.Instance;
					break;
				}
				case SkillPreparingStartedEvent a:
				{
					tag = 98;
					serializer = global::ProtoSharp.ProtoSerializer<SkillPreparingStartedEvent>.Instance;
					break;
				}
				case SkillReleasingStartedEvent a:
				{
					tag = 99;
					serializer = global::ProtoSharp.ProtoSerializer<SkillReleasingStartedEvent>.Instance;
					break;
				}
				case SmokeCountdownStartedEvent a:
				{
					tag = 100;
					serializer = global::ProtoSharp.ProtoSerializer<SmokeCountdownStartedEvent>.Instance;
					break;
				}
				case SmokeExplodedEvent a:
				{
					tag = 101;
					serializer = global::ProtoSharp.ProtoSerializer<SmokeExplodedEvent>.Instance;
					break;
				}
				case SPChangedEvent a:
				{
					tag = 102;
					serializer = global::ProtoSharp.ProtoSerializer<SPChangedEvent>.Instance;
					break;
				}
				case SPPotionFullSpawnedEvent a:
				{
					tag = 103;
					serializer = global::ProtoSharp.ProtoSerializer<SPPotionFullSpawnedEvent>.Instance;
					break;
				}
				case SPPotionSpawnedEvent a:
				{
					tag = 104;
					serializer = global::ProtoSharp.ProtoSerializer<SPPotionSpawnedEvent>.Instance;
					break;
				}
				case SPPotionSpawnRequestCreatedEvent a:
				{
					tag = 105;
					serializer = global::ProtoSharp.ProtoSerializer<SPPotionSpawnRequestCreatedEvent>.Instance;
					break;
				}
				case TeamScoreChangedEvent a:
				{
					tag = 106;
					serializer = global::ProtoSharp.ProtoSerializer<TeamScoreChangedEvent>.Instance;
					break;
				}
				case TimeBombCountdownStartedEvent a:
				{
					tag = 107;
					serializer = global::ProtoSharp.ProtoSerializer<TimeBombCountdownStartedEvent>.Instance;
					break;
				}
				case TimeBombExplodedEvent a:
				{
					tag = 108;
					serializer = global::ProtoSharp.ProtoSerializer<TimeBombExplodedEvent>.Instance;
					break;
				}
				case TimeBombTransportAbortedEvent a:
				{
					tag = 109;
					serializer = global::ProtoSharp.ProtoSerializer<TimeBombTransportAbortedEvent>.Instance;
					break;
				}
				case TimeBombTransportStartedEvent a:
				{
					tag = 110;
					serializer = global::ProtoSharp.ProtoSerializer<TimeBombTransportStartedEvent>.Instance;
					break;
				}
				case TimeBombWaitingStartedEvent a:
				{
					tag = 111;
					serializer = global::ProtoSharp.ProtoSerializer<TimeBombWaitingStartedEvent>.Instance;
					break;
				}
				case TireExplosionEvent a:
				{
					tag = 112;
					serializer = global::ProtoSharp.ProtoSerializer<TireExplosionEvent>.Instance;
					break;
				}
				case TransformFollowEntityChangedEvent a:
				{
					tag = 113;
					serializer = global::ProtoSharp.ProtoSerializer<TransformFollowEntityChangedEvent>.Instance;
					break;
				}
				case TransformMovedEvent a:
				{
					tag = 114;
					// TransformMovedEvent, TransformTeleportedEvent and
					// TransformVelocityChangedEvent each have their own serializer class. For
					// example, a TransformTeleportedEvent yields tag 115, and
					// GetEventIArgsSerializer(115) returns
					// TransformTeleportedEventSerializer.Instance, as chosen here.
					// TransformFollowEntityChangedEvent, just above at 113, still uses the generic
					// serializer.
					serializer = global::Brivabex.Protocol.Battle.TransformMovedEventSerializer.Instance;
					break;
				}
				case TransformTeleportedEvent a:
				{
					tag = 115;
					serializer = global::Brivabex.Protocol.Battle.TransformTeleportedEventSerializer.Instance;
					break;
				}
				case TransformVelocityChangedEvent a:
				{
					tag = 116;
					serializer = global::Brivabex.Protocol.Battle.TransformVelocityChangedEventSerializer.Instance;
					break;
				}
				case VehicleDrivingAbortedEvent a:
				{
					tag = 117;
					serializer = global::ProtoSharp.ProtoSerializer<VehicleDrivingAbortedEvent>.Instance;
					break;
				}
				case VehicleDrivingInterruptedEvent a:
				{
					tag = 118;
					serializer = global::ProtoSharp.ProtoSerializer<VehicleDrivingInterruptedEvent>.Instance;
					break;
				}
				case VehicleIdleMotionStartedEvent a:
				{
					tag = 119;
					serializer = global::ProtoSharp.ProtoSerializer<VehicleIdleMotionStartedEvent>.Instance;
					break;
				}
				case VehicleMomentumMotionStartedEvent a:
				{
					// VehicleMomentumMotionStartedEvent holds the highest event tag, 120. A new
					// event would take 121 in both overloads; until then the uint overload throws
					// for 121.
					tag = 120;
					serializer = global::ProtoSharp.ProtoSerializer<VehicleMomentumMotionStartedEvent>.Instance;
					break;
				}
				// Unlisted event types leave here with NotSupportedException, whose message is the
				// value's ToString text. A null value also arrives here, but it throws
				// NullReferenceException from that same ToString call.
				default: throw new System.NotSupportedException(value.ToString());
			}
		}

		/// <summary>
		/// Reverse event lookup: tags 1 to 120 map back to the serializers the value overload
		/// assigns to them. For instance, a CheeseTransportStartedEvent gives tag 64, and
		/// GetEventIArgsSerializer(64) returns
		/// ProtoSerializer&lt;CheeseTransportStartedEvent&gt;.Instance.
		/// </summary>
		public static ProtoSharp.IProtoSerializer GetEventIArgsSerializer(uint tag)
		{
			// C# rejects two case labels with the same constant. A duplicated tag is therefore
			// caught here at compile time, even though the value overload could assign the same
			// literal to two types without complaint.
			switch (tag)
			{
				// The order of the uint cases matches the value overload one for one, which makes
				// a side-by-side check of the two lists practical. Correctness, however, depends
				// only on each number returning the serializer of the type the value overload
				// gives that number.
				case 1: return global::ProtoSharp.ProtoSerializer<CanAttackCancelChangedEvent>.Instance;
				case 2: return global::ProtoSharp.ProtoSerializer<CanAttackChangedEvent>.Instance;
				case 3: return global::ProtoSharp.ProtoSerializer<CanBeAttackCancelChangedEvent>.Instance;
				case 4: return global::ProtoSharp.ProtoSerializer<CanBeAttackChangedEvent>.Instance;
				case 5: return global::ProtoSharp.ProtoSerializer<CanDrinkSPPotionCancelChangedEvent>.Instance;
				case 6: return global::ProtoSharp.ProtoSerializer<CanDrinkSPPotionChangedEvent>.Instance;
				case 7: return global::ProtoSharp.ProtoSerializer<CanDriveVehicleCancelChangedEvent>.Instance;
				case 8: return global::ProtoSharp.ProtoSerializer<CanDriveVehicleChangedEvent>.Instance;
				case 9: return global::ProtoSharp.ProtoSerializer<CanMoveCancelChangedEvent>.Instance;
				case 10: return global::ProtoSharp.ProtoSerializer<CanMoveChangedEvent>.Instance;
				case 11: return global::ProtoSharp.ProtoSerializer<CanRotateCancelChangedEvent>.Instance;
				case 12: return global::ProtoSharp.ProtoSerializer<CanRotateChangedEvent>.Instance;
				case 13: return global::ProtoSharp.ProtoSerializer<CanTransportCheeseCancelChangedEvent>.Instance;
				case 14: return global::ProtoSharp.ProtoSerializer<CanTransportCheeseChangedEvent>.Instance;
				case 15: return global::ProtoSharp.ProtoSerializer<CanUseSkillCancelChangedEvent>.Instance;
				case 16: return global::ProtoSharp.ProtoSerializer<CanUseSkillChangedEvent>.Instance;
				case 17: return global::ProtoSharp.ProtoSerializer<IsHidingCancelAllChangedEvent>.Instance;
				case 18: return global::ProtoSharp.ProtoSerializer<IsHidingCancelChangedEvent>.Instance;
				case 19: return global::ProtoSharp.ProtoSerializer<IsHidingChangedEvent>.Instance;
				case 20: return global::ProtoSharp.ProtoSerializer<MaxSpeedCancelChangedEvent>.Instance;
				case 21: return global::ProtoSharp.ProtoSerializer<MaxSpeedChangedEvent>.Instance;
				case 22: return global::ProtoSharp.ProtoSerializer<MomentumAccelerationCancelChangedEvent>.Instance;
				case 23: return global::ProtoSharp.ProtoSerializer<MomentumAccelerationChangedEvent>.Instance;
				case 24: return global::ProtoSharp.ProtoSerializer<MotionModeCancelChangedEvent>.Instance;
				case 25: return global::ProtoSharp.ProtoSerializer<MotionModeChangedEvent>.Instance;
				case 26: return global::ProtoSharp.ProtoSerializer<SPPotionDrunkEvent>.Instance;
				case 27: return global::ProtoSharp.ProtoSerializer<AllBuffsRemovedEvent>.Instance;
				case 28: return global::ProtoSharp.ProtoSerializer<AoeBuffsAddedEvent>.Instance;
				case 29: return global::ProtoSharp.ProtoSerializer<AttackCooldownCompletedEvent>.Instance;
				case 30: return global::ProtoSharp.ProtoSerializer<AttackedEvent>.Instance;
				case 31: return global::ProtoSharp.ProtoSerializer<BananaPeelSkatingCompletedEvent>.Instance;
				case 32: return global::ProtoSharp.ProtoSerializer<BananaPeelSkatingStartedEvent>.Instance;
				case 33: return global::ProtoSharp.ProtoSerializer<BuffAddedEvent>.Instance;
				case 34: return global::ProtoSharp.ProtoSerializer<BuffRemovedEvent>.Instance;
				case 35: return global::ProtoSharp.ProtoSerializer<CancelChangedToFollowMotionModeEvent>.Instance;
				case 36: return global::ProtoSharp.ProtoSerializer<CancelChangedToMomentumMotionModeEvent>.Instance;
				case 37: return global::ProtoSharp.ProtoSerializer<CancelChangedToTunnelLayerMaskEvent>.Instance;
				case 38: return global::ProtoSharp.ProtoSerializer<CancelChangedToUniformMotionModeEvent>.Instance;
				case 39: return global::ProtoSharp.ProtoSerializer<CatcherCaughtEvent>.Instance;
				case 40: return global::ProtoSharp.ProtoSerializer<CatcherWaitingStartedEvent>.Instance;
				case 41: return global::ProtoSharp.ProtoSerializer<ChangableBooleanPropertyCancelAllChangedEvent>.Instance;
				case 42: return global::ProtoSharp.ProtoSerializer<ChangableBooleanPropertyCancelChangedEvent>.Instance;
				case 43: return global::ProtoSharp.ProtoSerializer<ChangableBooleanPropertyChangedEvent>.Instance;
				case 44: return global::ProtoSharp.ProtoSerializer<ChangableEnumPropertyCancelChangedEvent>.Instance;
				case 45: return global::ProtoSharp.ProtoSerializer<ChangableEnumPropertyChangedEvent>.Instance;
				case 46: return global::ProtoSharp.ProtoSerializer<ChangableFloatPropertyCancelChangedEvent>.Instance;
				case 47: return global::ProtoSharp.ProtoSerializer<ChangableFloatPropertyChangedEvent>.Instance;
				case 48: return global::ProtoSharp.ProtoSerializer<ChangedToFollowMotionModeEvent>.Instance;
				case 49: return global::ProtoSharp.ProtoSerializer<ChangedToMomentumMotionModeEvent>.Instance;
				case 50: return global::ProtoSharp.ProtoSerializer<ChangedToTunnelLayerMaskEvent>.Instance;
				case 51: return global::ProtoSharp.ProtoSerializer<ChangedToUniformMotionModeEvent>.Instance;
				case 52: return global::ProtoSharp.ProtoSerializer<CharacterChoosingStartedEvent>.Instance;
				case 53: return global::ProtoSharp.ProtoSerializer<CharacterSpawnedEvent>.Instance;
				case 54: return global::ProtoSharp.ProtoSerializer<CheeseAutoSpawnedEvent>.Instance;
				case 55: return global::ProtoSharp.ProtoSerializer<CheeseAutoSpawnRequestCreatedEvent>.Instance;
				case 56: return global::ProtoSharp.ProtoSerializer<CheeseEatingAbortedEvent>.Instance;
				case 57: return global::ProtoSharp.ProtoSerializer<CheeseEatingCompletedEvent>.Instance;
				case 58: return global::ProtoSharp.ProtoSerializer<CheeseEatingStartedEvent>.Instance;
				case 59: return global::ProtoSharp.ProtoSerializer<CheeseManualSpawnedEvent>.Instance;
				case 60: return global::ProtoSharp.ProtoSerializer<CheeseManualSpawnWorkerAddedEvent>.Instance;
				case 61: return global::ProtoSharp.ProtoSerializer<CheeseManualSpawnWorkerRemovedEvent>.Instance;
				case 62: return global::ProtoSharp.ProtoSerializer<CheeseTransportAbortedEvent>.Instance;
				case 63: return global::ProtoSharp.ProtoSerializer<CheeseTransportCompletedEvent>.Instance;
				case 64: return global::ProtoSharp.ProtoSerializer<CheeseTransportStartedEvent>.Instance;
				case 65: return global::ProtoSharp.ProtoSerializer<ClientConnectedEvent>.Instance;
				case 66: return global::ProtoSharp.ProtoSerializer<ClientDisconnectedEvent>.Instance;
				case 67: return global::ProtoSharp.ProtoSerializer<DiedEvent>.Instance;
				case 68: return global::ProtoSharp.ProtoSerializer<DoorLockedEvent>.Instance;
				case 69: return global::ProtoSharp.ProtoSerializer<DoorOpenedEvent>.Instance;
				case 70: return global::ProtoSharp.ProtoSerializer<DoorUnlockedEvent>.Instance;
				case 71: return global::ProtoSharp.ProtoSerializer<DriverLeftVehicleEvent>.Instance;
				case 72: return global::ProtoSharp.ProtoSerializer<DrivingVehicleStartedEvent>.Instance;
				case 73: return global::ProtoSharp.ProtoSerializer<DropCheeseStartedEvent>.Instance;
				case 74: return global::ProtoSharp.ProtoSerializer<EntityCreatedEvent>.Instance;
				case 75: return global::ProtoSharp.ProtoSerializer<EntityRemovedEvent>.Instance;
				case 76: return global::ProtoSharp.ProtoSerializer<ExposureEvent>.Instance;
				case 77: return global::ProtoSharp.ProtoSerializer<GameOverEvent>.Instance;
				case 78: return global::ProtoSharp.ProtoSerializer<GameStartedEvent>.Instance;
				case 79: return global::ProtoSharp.ProtoSerializer<GettingInVehicleStartedEvent>.Instance;
				case 80: return global::ProtoSharp.ProtoSerializer<GettingOffVehicleCompletedEvent>.Instance;
				case 81: return global::ProtoSharp.ProtoSerializer<ItemFollowMotionStartedEvent>.Instance;
				case 82: return global::ProtoSharp.ProtoSerializer<ItemIdleMotionStartedEvent>.Instance;
				case 83: return global::ProtoSharp.ProtoSerializer<ItemLinearMotionStartedEvent>.Instance;
				case 84: return global::ProtoSharp.ProtoSerializer<ItemMomentumMotionStartedEvent>.Instance;
				case 85: return global::ProtoSharp.ProtoSerializer<LastCheeseTransporterResetEvent>.Instance;
				// Tag 86 returns MoveInputChangedEventSerializer, matching the value overload.
				// Putting ProtoSerializer<MoveInputChangedEvent> here alone would make the two
				// directions use different serializers for that event.
				case 86: return global::Brivabex.Protocol.Battle.MoveInputChangedEventSerializer.Instance;
				case 87: return global::ProtoSharp.ProtoSerializer<NoExposureEvent>.Instance;
				case 88: return global::ProtoSharp.ProtoSerializer<PlayerConnectedEvent>.Instance;
				case 89: return global::ProtoSharp.ProtoSerializer<PlayerConnectionTimeoutedEvent>.Instance;
				case 90: return global::ProtoSharp.ProtoSerializer<PlayerDisconnectedEvent>.Instance;
				case 91: return global::ProtoSharp.ProtoSerializer<PlayerScoreChangedEvent>.Instance;
				case 92: return global::ProtoSharp.ProtoSerializer<PushStartedEvent>.Instance;
				case 93: return global::ProtoSharp.ProtoSerializer<RespawnedEvent>.Instance;
				case 94: return global::ProtoSharp.ProtoSerializer<SceneLoadedEvent>.Instance;
				case 95: return global::ProtoSharp.ProtoSerializer<ShootEvent>.Instance;
				case 96: return global::ProtoSharp.ProtoSerializer<SkillCooldownCompletedEvent>.Instance;
				case 97: return global::ProtoSharp.ProtoSerializer<SkillCooldownStartedEvent>.Instance;
				case 98: return global::ProtoSharp.ProtoSerializer<SkillPreparingStartedEvent>.Instance;
				case 99: return global::ProtoSharp.ProtoSerializer<SkillReleasingStartedEvent>.Instance;
				case 100: return global::ProtoSharp.ProtoSerializer<SmokeCountdownStartedEvent>.Instance;
				case 101: return global::ProtoSharp.ProtoSerializer<SmokeExplodedEvent>.Instance;
				case 102: return global::ProtoSharp.ProtoSerializer<SPChangedEvent>.Instance;
				case 103: return global::ProtoSharp.ProtoSerializer<SPPotionFullSpawnedEvent>.Instance;
				case 104: return global::ProtoSharp.ProtoSerializer<SPPotionSpawnedEvent>.Instance;
				case 105: return global::ProtoSharp.ProtoSerializer<SPPotionSpawnRequestCreatedEvent>.Instance;
				case 106: return global::ProtoSharp.ProtoSerializer<TeamScoreChangedEvent>.Instance;
				case 107: return global::ProtoSharp.ProtoSerializer<TimeBombCountdownStartedEvent>.Instance;
				case 108: return global::ProtoSharp.ProtoSerializer<TimeBombExplodedEvent>.Instance;
				case 109: return global::ProtoSharp.ProtoSerializer<TimeBombTransportAbortedEvent>.Instance;
				case 110: return global::ProtoSharp.ProtoSerializer<TimeBombTransportStartedEvent>.Instance;
				case 111: return global::ProtoSharp.ProtoSerializer<TimeBombWaitingStartedEvent>.Instance;
				case 112: return global::ProtoSharp.ProtoSerializer<TireExplosionEvent>.Instance;
				case 113: return global::ProtoSharp.ProtoSerializer<TransformFollowEntityChangedEvent>.Instance;
				// Tags 114 to 116 return the three dedicated Transform serializer classes,
				// mirroring the value overload case for case. Tag 113 just before them stays
				// generic.
				case 114: return global::Brivabex.Protocol.Battle.TransformMovedEventSerializer.Instance;
				case 115: return global::Brivabex.Protocol.Battle.TransformTeleportedEventSerializer.Instance;
				case 116: return global::Brivabex.Protocol.Battle.TransformVelocityChangedEventSerializer.Instance;
				case 117: return global::ProtoSharp.ProtoSerializer<VehicleDrivingAbortedEvent>.Instance;
				case 118: return global::ProtoSharp.ProtoSerializer<VehicleDrivingInterruptedEvent>.Instance;
				case 119: return global::ProtoSharp.ProtoSerializer<VehicleIdleMotionStartedEvent>.Instance;
				case 120: return global::ProtoSharp.ProtoSerializer<VehicleMomentumMotionStartedEvent>.Instance;
				// Any event tag above 120, or equal to 0, throws NotSupportedException with the
				// tag's decimal text as the message.
				default: throw new System.NotSupportedException(tag.ToString());
			}
		}

		/// <summary>
		/// Lookup for SimulatorObject.ISettings, with tags 1 to 12 and the same two-overload
		/// scheme. Three of its types live in the Physics namespace. They are written with fully
		/// qualified global:: names in both the pattern and the type argument, so they resolve the
		/// same way from this namespace.
		/// </summary>
		public static void GetSimulatorObjectISettingsSerializer(SimulatorObject.ISettings value, out uint tag, out ProtoSharp.IProtoSerializer serializer)
		{
			switch (value)
			{
				// BoxColliderSettings and CircleColliderSettings are tested before
				// ColliderSettings, which has tag 8. If either one derived from ColliderSettings,
				// this is the order C# allows: a base-type case placed first would cover the later
				// derived case and fail to compile. Each type then keeps its own tag.
				case global::Brivabex.Protocol.Battle.Physics.BoxColliderSettings a:
				{
					tag = 1;
					serializer = global::ProtoSharp.ProtoSerializer<global::Brivabex.Protocol.Battle.Physics.BoxColliderSettings>.Instance;
					break;
				}
				case global::Brivabex.Protocol.Battle.Physics.CircleColliderSettings a:
				{
					tag = 2;
					serializer = global::ProtoSharp.ProtoSerializer<global::Brivabex.Protocol.Battle.Physics.CircleColliderSettings>.Instance;
					break;
				}
				// From tag 3 on, the settings types are named without a namespace prefix. Every
				// settings case, Physics ones included, uses ProtoSerializer<T>; no settings type
				// has a dedicated serializer class.
				case BattleSceneSettings a:
				{
					tag = 3;
					serializer = global::ProtoSharp.ProtoSerializer<BattleSceneSettings>.Instance;
					break;
				}
				case CharacterSettings a:
				{
					tag = 4;
					serializer = global::ProtoSharp.ProtoSerializer<CharacterSettings>.Instance;
					break;
				}
				case FieldOfViewSettings a:
				{
					tag = 5;
					serializer = global::ProtoSharp.ProtoSerializer<FieldOfViewSettings>.Instance;
					break;
				}
				case GameManagerSettings a:
				{
					tag = 6;
					serializer = global::ProtoSharp.ProtoSerializer<GameManagerSettings>.Instance;
					break;
				}
				case ItemSettings a:
				{
					tag = 7;
					serializer = global::ProtoSharp.ProtoSerializer<ItemSettings>.Instance;
					break;
				}
				// ColliderSettings takes tag 8 even though it sits after the tags of the box and
				// circle types. A value that matched an earlier pattern never reaches this case,
				// so only values not caught above receive tag 8.
				case global::Brivabex.Protocol.Battle.Physics.ColliderSettings a:
				{
					tag = 8;
					serializer = global::ProtoSharp.ProtoSerializer<global::Brivabex.Protocol.Battle.Physics.ColliderSettings>.Instance;
					break;
				}
				case PlayerSettings a:
				{
					tag = 9;
					serializer = global::ProtoSharp.ProtoSerializer<PlayerSettings>.Instance;
					break;
				}
				case SceneElementSettings a:
				{
					tag = 10;
					serializer = global::ProtoSharp.ProtoSerializer<SceneElementSettings>.Instance;
					break;
				}
				case SkillSettings a:
				{
					tag = 11;
					serializer = global::ProtoSharp.ProtoSerializer<SkillSettings>.Instance;
					break;
				}
				// TransformSettings holds the highest settings tag, 12. The uint overload throws
				// for 13 and above.
				case TransformSettings a:
				{
					tag = 12;
					serializer = global::ProtoSharp.ProtoSerializer<TransformSettings>.Instance;
					break;
				}
				// Unlisted settings types throw NotSupportedException with the value's ToString
				// text, while a null value throws from that ToString call itself.
				default: throw new System.NotSupportedException(value.ToString());
			}
		}

		/// <summary>
		/// Reverse settings lookup. For example, tag 8 returns
		/// ProtoSerializer&lt;ColliderSettings&gt;.Instance from the Physics namespace, never the
		/// box or circle serializer: the tag alone picks the serializer, whatever the relations
		/// between these types.
		/// </summary>
		public static ProtoSharp.IProtoSerializer GetSimulatorObjectISettingsSerializer(uint tag)
		{
			switch (tag)
			{
				// Tags 1 and 2 return the box and circle collider serializers, matching the first
				// two cases of the value overload.
				case 1: return global::ProtoSharp.ProtoSerializer<global::Brivabex.Protocol.Battle.Physics.BoxColliderSettings>.Instance;
				case 2: return global::ProtoSharp.ProtoSerializer<global::Brivabex.Protocol.Battle.Physics.CircleColliderSettings>.Instance;
				case 3: return global::ProtoSharp.ProtoSerializer<BattleSceneSettings>.Instance;
				case 4: return global::ProtoSharp.ProtoSerializer<CharacterSettings>.Instance;
				case 5: return global::ProtoSharp.ProtoSerializer<FieldOfViewSettings>.Instance;
				case 6: return global::ProtoSharp.ProtoSerializer<GameManagerSettings>.Instance;
				case 7: return global::ProtoSharp.ProtoSerializer<ItemSettings>.Instance;
				case 8: return global::ProtoSharp.ProtoSerializer<global::Brivabex.Protocol.Battle.Physics.ColliderSettings>.Instance;
				case 9: return global::ProtoSharp.ProtoSerializer<PlayerSettings>.Instance;
				case 10: return global::ProtoSharp.ProtoSerializer<SceneElementSettings>.Instance;
				case 11: return global::ProtoSharp.ProtoSerializer<SkillSettings>.Instance;
				case 12: return global::ProtoSharp.ProtoSerializer<TransformSettings>.Instance;
				// Settings tags outside 1 to 12 throw, with the tag's decimal text as the message.
				default: throw new System.NotSupportedException(tag.ToString());
			}
		}

		/// <summary>
		/// Lookup for ComponentSnapshot.IArgs, with tags 1 to 76, the largest family after events.
		/// Every case here uses ProtoSerializer&lt;T&gt;; this family has no dedicated serializer
		/// class.
		/// </summary>
		public static void GetComponentSnapshotIArgsSerializer(ComponentSnapshot.IArgs value, out uint tag, out ProtoSharp.IProtoSerializer serializer)
		{
			// As in the other value overloads, the first matching type pattern wins. A null value
			// falls through to default, where value.ToString() throws NullReferenceException.
			switch (value)
			{
				// Snapshot tags start at 1 for DrivingVehicleSnapshot. As elsewhere, 0 is never
				// assigned.
				case DrivingVehicleSnapshot a:
				{
					tag = 1;
					serializer = global::ProtoSharp.ProtoSerializer<DrivingVehicleSnapshot>.Instance;
					break;
				}
				case ExposureSnapshot a:
				{
					tag = 2;
					serializer = global::ProtoSharp.ProtoSerializer<ExposureSnapshot>.Instance;
					break;
				}
				case GettingInVehicleSnapshot a:
				{
					tag = 3;
					serializer = global::ProtoSharp.ProtoSerializer<GettingInVehicleSnapshot>.Instance;
					break;
				}
				case GettingOffVehicleSnapshot a:
				{
					tag = 4;
					serializer = global::ProtoSharp.ProtoSerializer<GettingOffVehicleSnapshot>.Instance;
					break;
				}
				case NoExposureSnapshot a:
				{
					tag = 5;
					serializer = global::ProtoSharp.ProtoSerializer<NoExposureSnapshot>.Instance;
					break;
				}
				case PerceivingEnemiesSnapshot a:
				{
					tag = 6;
					serializer = global::ProtoSharp.ProtoSerializer<PerceivingEnemiesSnapshot>.Instance;
					break;
				}
				case CatSnapshot a:
				{
					tag = 7;
					serializer = global::ProtoSharp.ProtoSerializer<CatSnapshot>.Instance;
					break;
				}
				case EatingCheeseSnapshot a:
				{
					tag = 8;
					serializer = global::ProtoSharp.ProtoSerializer<EatingCheeseSnapshot>.Instance;
					break;
				}
				case MouseSnapshot a:
				{
					tag = 9;
					serializer = global::ProtoSharp.ProtoSerializer<MouseSnapshot>.Instance;
					break;
				}
				case NotDrivingVehicleSnapshot a:
				{
					tag = 10;
					serializer = global::ProtoSharp.ProtoSerializer<NotDrivingVehicleSnapshot>.Instance;
					break;
				}
				case NotEatingCheeseSnapshot a:
				{
					tag = 11;
					serializer = global::ProtoSharp.ProtoSerializer<NotEatingCheeseSnapshot>.Instance;
					break;
				}
				case NotTransportingCheeseSnapshot a:
				{
					tag = 12;
					serializer = global::ProtoSharp.ProtoSerializer<NotTransportingCheeseSnapshot>.Instance;
					break;
				}
				case NotTransportingTimeBombSnapshot a:
				{
					tag = 13;
					serializer = global::ProtoSharp.ProtoSerializer<NotTransportingTimeBombSnapshot>.Instance;
					break;
				}
				case ShootSnapshot a:
				{
					tag = 14;
					serializer = global::ProtoSharp.ProtoSerializer<ShootSnapshot>.Instance;
					break;
				}
				case SkillCoolingDownSnapshot a:
				{
					tag = 15;
					serializer = global::ProtoSharp.ProtoSerializer<SkillCoolingDownSnapshot>.Instance;
					break;
				}
				case SkillIdleSnapshot a:
				{
					tag = 16;
					serializer = global::ProtoSharp.ProtoSerializer<SkillIdleSnapshot>.Instance;
					break;
				}
				case SkillPreparingSnapshot a:
				{
					tag = 17;
					serializer = global::ProtoSharp.ProtoSerializer<SkillPreparingSnapshot>.Instance;
					break;
				}
				case SkillReleasingSnapshot a:
				{
					tag = 18;
					serializer = global::ProtoSharp.ProtoSerializer<SkillReleasingSnapshot>.Instance;
					break;
				}
				case TransportingCheeseSnapshot a:
				{
					tag = 19;
					serializer = global::ProtoSharp.ProtoSerializer<TransportingCheeseSnapshot>.Instance;
					break;
				}
				case TransportingTimeBombSnapshot a:
				{
					tag = 20;
					serializer = global::ProtoSharp.ProtoSerializer<TransportingTimeBombSnapshot>.Instance;
					break;
				}
				case VehicleAttachedSnapshot a:
				{
					tag = 21;
					serializer = global::ProtoSharp.ProtoSerializer<VehicleAttachedSnapshot>.Instance;
					break;
				}
				// VehicleMomentumMotionPredictiveSnapshot, tag 22, and
				// VehicleMomentumMotionSnapshot, tag 75, are different types with different tags.
				// If the predictive type derived from the other, its case would have to stay ahead
				// of the tag-75 case, as it is now, or C# would reject the earlier-covered case.
				case VehicleMomentumMotionPredictiveSnapshot a:
				{
					tag = 22;
					serializer = global::ProtoSharp.ProtoSerializer<VehicleMomentumMotionPredictiveSnapshot>.Instance;
					break;
				}
				case AliveSnapshot a:
				{
					tag = 23;
					serializer = global::ProtoSharp.ProtoSerializer<AliveSnapshot>.Instance;
					break;
				}
				case BananaPeelBeingSkatedSnapshot a:
				{
					tag = 24;
					serializer = global::ProtoSharp.ProtoSerializer<BananaPeelBeingSkatedSnapshot>.Instance;
					break;
				}
				case BananaPeelIdleSnapshot a:
				{
					tag = 25;
					serializer = global::ProtoSharp.ProtoSerializer<BananaPeelIdleSnapshot>.Instance;
					break;
				}
				case BeingDrivenSnapshot a:
				{
					tag = 26;
					serializer = global::ProtoSharp.ProtoSerializer<BeingDrivenSnapshot>.Instance;
					break;
				}
				case BuffManagerSnapshot a:
				{
					tag = 27;
					serializer = global::ProtoSharp.ProtoSerializer<BuffManagerSnapshot>.Instance;
					break;
				}
				case CatcherFlyingSnapshot a:
				{
					tag = 28;
					serializer = global::ProtoSharp.ProtoSerializer<CatcherFlyingSnapshot>.Instance;
					break;
				}
				case CatcherWaitingSnapshot a:
				{
					tag = 29;
					serializer = global::ProtoSharp.ProtoSerializer<CatcherWaitingSnapshot>.Instance;
					break;
				}
				case CharacterManagerSnapshot a:
				{
					tag = 30;
					serializer = global::ProtoSharp.ProtoSerializer<CharacterManagerSnapshot>.Instance;
					break;
				}
				// The same ordering rule holds for CharacterMotionControllerPredictiveSnapshot at
				// 31 and CharacterMotionControllerSnapshot at 32. The predictive case is tested
				// first, and each keeps its own tag.
				case CharacterMotionControllerPredictiveSnapshot a:
				{
					tag = 31;
					serializer = global::ProtoSharp.ProtoSerializer<CharacterMotionControllerPredictiveSnapshot>.Instance;
					break;
				}
				case CharacterMotionControllerSnapshot a:
				{
					tag = 32;
					serializer = global::ProtoSharp.ProtoSerializer<CharacterMotionControllerSnapshot>.Instance;
					break;
				}
				case CharacterRoleSnapshot a:
				{
					tag = 33;
					serializer = global::ProtoSharp.ProtoSerializer<CharacterRoleSnapshot>.Instance;
					break;
				}
				case CheeseBeingEatenSnapshot a:
				{
					tag = 34;
					serializer = global::ProtoSharp.ProtoSerializer<CheeseBeingEatenSnapshot>.Instance;
					break;
				}
				case CheeseBeingTransportedSnapshot a:
				{
					tag = 35;
					serializer = global::ProtoSharp.ProtoSerializer<CheeseBeingTransportedSnapshot>.Instance;
					break;
				}
				// CheeseEatedSnapshot, tag 36, and CheeseEaterSnapshot, tag 37, differ by one
				// letter in their names. Both overloads must keep the same number against each
				// spelling.
				case CheeseEatedSnapshot a:
				{
					tag = 36;
					serializer = global::ProtoSharp.ProtoSerializer<CheeseEatedSnapshot>.Instance;
					break;
				}
				case CheeseEaterSnapshot a:
				{
					tag = 37;
					serializer = global::ProtoSharp.ProtoSerializer<CheeseEaterSnapshot>.Instance;
					break;
				}
				case CheeseIdleSnapshot a:
				{
					tag = 38;
					serializer = global::ProtoSharp.ProtoSerializer<CheeseIdleSnapshot>.Instance;
					break;
				}
				case CheeseSpawnerSnapshot a:
				{
					tag = 39;
					serializer = global::ProtoSharp.ProtoSerializer<CheeseSpawnerSnapshot>.Instance;
					break;
				}
				case CheeseTransportedSnapshot a:
				{
					tag = 40;
					serializer = global::ProtoSharp.ProtoSerializer<CheeseTransportedSnapshot>.Instance;
					break;
				}
				case CheeseTransporterSnapshot a:
				{
					tag = 41;
					serializer = global::ProtoSharp.ProtoSerializer<CheeseTransporterSnapshot>.Instance;
					break;
				}
				case ChoosingCharacterSnapshot a:
				{
					tag = 42;
					serializer = global::ProtoSharp.ProtoSerializer<ChoosingCharacterSnapshot>.Instance;
					break;
				}
				case ClientAuthenticationSnapshot a:
				{
					tag = 43;
					serializer = global::ProtoSharp.ProtoSerializer<ClientAuthenticationSnapshot>.Instance;
					break;
				}
				case ClosingSnapshot a:
				{
					tag = 44;
					serializer = global::ProtoSharp.ProtoSerializer<ClosingSnapshot>.Instance;
					break;
				}
				case ConnectedSnapshot a:
				{
					tag = 45;
					serializer = global::ProtoSharp.ProtoSerializer<ConnectedSnapshot>.Instance;
					break;
				}
				case ConnectingSnapshot a:
				{
					tag = 46;
					serializer = global::ProtoSharp.ProtoSerializer<ConnectingSnapshot>.Instance;
					break;
				}
				case DeadSnapshot a:
				{
					tag = 47;
					serializer = global::ProtoSharp.ProtoSerializer<DeadSnapshot>.Instance;
					break;
				}
				case DisconnectedSnapshot a:
				{
					tag = 48;
					serializer = global::ProtoSharp.ProtoSerializer<DisconnectedSnapshot>.Instance;
					break;
				}
				// The three door snapshots take consecutive tags 49 to 51: closed, locked and
				// open. In the uint overload each tag must return the serializer of the same door
				// type it is given here.
				case DoorClosedSnapshot a:
				{
					tag = 49;
					serializer = global::ProtoSharp.ProtoSerializer<DoorClosedSnapshot>.Instance;
					break;
				}
				case DoorLockedSnapshot a:
				{
					tag = 50;
					serializer = global::ProtoSharp.ProtoSerializer<DoorLockedSnapshot>.Instance;
					break;
				}
				case DoorOpenSnapshot a:
				{
					tag = 51;
					serializer = global::ProtoSharp.ProtoSerializer<DoorOpenSnapshot>.Instance;
					break;
				}
				case GluePuddleSnapshot a:
				{
					tag = 52;
					serializer = global::ProtoSharp.ProtoSerializer<GluePuddleSnapshot>.Instance;
					break;
				}
				case ItemFollowMotionSnapshot a:
				{
					tag = 53;
					serializer = global::ProtoSharp.ProtoSerializer<ItemFollowMotionSnapshot>.Instance;
					break;
				}
				case ItemIdleMotionSnapshot a:
				{
					tag = 54;
					serializer = global::ProtoSharp.ProtoSerializer<ItemIdleMotionSnapshot>.Instance;
					break;
				}
				case ItemLinearMotionSnapshot a:
				{
					tag = 55;
					serializer = global::ProtoSharp.ProtoSerializer<ItemLinearMotionSnapshot>.Instance;
					break;
				}
				case ItemMomentumMotionSnapshot a:
				{
					tag = 56;
					serializer = global::ProtoSharp.ProtoSerializer<ItemMomentumMotionSnapshot>.Instance;
					break;
				}
				case NotBeingDrivenSnapshot a:
				{
					tag = 57;
					serializer = global::ProtoSharp.ProtoSerializer<NotBeingDrivenSnapshot>.Instance;
					break;
				}
				case NotSkatingBananaPeelSnapshot a:
				{
					tag = 58;
					serializer = global::ProtoSharp.ProtoSerializer<NotSkatingBananaPeelSnapshot>.Instance;
					break;
				}
				case PlayerScoreSnapshot a:
				{
					tag = 59;
					serializer = global::ProtoSharp.ProtoSerializer<PlayerScoreSnapshot>.Instance;
					break;
				}
				case RunningSnapshot a:
				{
					tag = 60;
					serializer = global::ProtoSharp.ProtoSerializer<RunningSnapshot>.Instance;
					break;
				}
				case SkatingBananaPeelSnapshot a:
				{
					tag = 61;
					serializer = global::ProtoSharp.ProtoSerializer<SkatingBananaPeelSnapshot>.Instance;
					break;
				}
				case SkillManagerSnapshot a:
				{
					tag = 62;
					serializer = global::ProtoSharp.ProtoSerializer<SkillManagerSnapshot>.Instance;
					break;
				}
				case SkillSnapshot a:
				{
					tag = 63;
					serializer = global::ProtoSharp.ProtoSerializer<SkillSnapshot>.Instance;
					break;
				}
				case SmokeHiderSnapshot a:
				{
					tag = 64;
					serializer = global::ProtoSharp.ProtoSerializer<SmokeHiderSnapshot>.Instance;
					break;
				}
				case SmokeScreenSnapshot a:
				{
					tag = 65;
					serializer = global::ProtoSharp.ProtoSerializer<SmokeScreenSnapshot>.Instance;
					break;
				}
				case SPPotionSpawnerSnapshot a:
				{
					tag = 66;
					serializer = global::ProtoSharp.ProtoSerializer<SPPotionSpawnerSnapshot>.Instance;
					break;
				}
				case TimeBombCountingDownSnapshot a:
				{
					tag = 67;
					serializer = global::ProtoSharp.ProtoSerializer<TimeBombCountingDownSnapshot>.Instance;
					break;
				}
				case TimeBombFlyingSnapshot a:
				{
					tag = 68;
					serializer = global::ProtoSharp.ProtoSerializer<TimeBombFlyingSnapshot>.Instance;
					break;
				}
				case TimeBombTransporterSnapshot a:
				{
					tag = 69;
					serializer = global::ProtoSharp.ProtoSerializer<TimeBombTransporterSnapshot>.Instance;
					break;
				}
				case TimeBombWaitingSnapshot a:
				{
					tag = 70;
					serializer = global::ProtoSharp.ProtoSerializer<TimeBombWaitingSnapshot>.Instance;
					break;
				}
				case TireReleasingSnapshot a:
				{
					tag = 71;
					serializer = global::ProtoSharp.ProtoSerializer<TireReleasingSnapshot>.Instance;
					break;
				}
				case TransformSnapshot a:
				{
					tag = 72;
					serializer = global::ProtoSharp.ProtoSerializer<TransformSnapshot>.Instance;
					break;
				}
				case VehicleDriverSnapshot a:
				{
					tag = 73;
					serializer = global::ProtoSharp.ProtoSerializer<VehicleDriverSnapshot>.Instance;
					break;
				}
				case VehicleIdleMotionSnapshot a:
				{
					tag = 74;
					serializer = global::ProtoSharp.ProtoSerializer<VehicleIdleMotionSnapshot>.Instance;
					break;
				}
				case VehicleMomentumMotionSnapshot a:
				{
					tag = 75;
					serializer = global::ProtoSharp.ProtoSerializer<VehicleMomentumMotionSnapshot>.Instance;
					break;
				}
				// WaitingPlayerConnectionSnapshot holds the highest snapshot tag, 76. A new
				// snapshot type would take 77 in both overloads.
				case WaitingPlayerConnectionSnapshot a:
				{
					tag = 76;
					serializer = global::ProtoSharp.ProtoSerializer<WaitingPlayerConnectionSnapshot>.Instance;
					break;
				}
				// Unlisted snapshot types throw NotSupportedException carrying the value's
				// ToString text.
				default: throw new System.NotSupportedException(value.ToString());
			}
		}

		/// <summary>
		/// Reverse snapshot lookup for tags 1 to 76. For example, a DeadSnapshot gives tag 47, and
		/// GetComponentSnapshotIArgsSerializer(47) returns
		/// ProtoSerializer&lt;DeadSnapshot&gt;.Instance.
		/// </summary>
		public static ProtoSharp.IProtoSerializer GetComponentSnapshotIArgsSerializer(uint tag)
		{
			switch (tag)
			{
				// As in the other uint overloads, a repeated case constant here would fail to
				// compile, which guards against giving one tag to two snapshot types.
				case 1: return global::ProtoSharp.ProtoSerializer<DrivingVehicleSnapshot>.Instance;
				case 2: return global::ProtoSharp.ProtoSerializer<ExposureSnapshot>.Instance;
				case 3: return global::ProtoSharp.ProtoSerializer<GettingInVehicleSnapshot>.Instance;
				case 4: return global::ProtoSharp.ProtoSerializer<GettingOffVehicleSnapshot>.Instance;
				case 5: return global::ProtoSharp.ProtoSerializer<NoExposureSnapshot>.Instance;
				case 6: return global::ProtoSharp.ProtoSerializer<PerceivingEnemiesSnapshot>.Instance;
				case 7: return global::ProtoSharp.ProtoSerializer<CatSnapshot>.Instance;
				case 8: return global::ProtoSharp.ProtoSerializer<EatingCheeseSnapshot>.Instance;
				case 9: return global::ProtoSharp.ProtoSerializer<MouseSnapshot>.Instance;
				case 10: return global::ProtoSharp.ProtoSerializer<NotDrivingVehicleSnapshot>.Instance;
				case 11: return global::ProtoSharp.ProtoSerializer<NotEatingCheeseSnapshot>.Instance;
				case 12: return global::ProtoSharp.ProtoSerializer<NotTransportingCheeseSnapshot>.Instance;
				case 13: return global::ProtoSharp.ProtoSerializer<NotTransportingTimeBombSnapshot>.Instance;
				case 14: return global::ProtoSharp.ProtoSerializer<ShootSnapshot>.Instance;
				case 15: return global::ProtoSharp.ProtoSerializer<SkillCoolingDownSnapshot>.Instance;
				case 16: return global::ProtoSharp.ProtoSerializer<SkillIdleSnapshot>.Instance;
				case 17: return global::ProtoSharp.ProtoSerializer<SkillPreparingSnapshot>.Instance;
				case 18: return global::ProtoSharp.ProtoSerializer<SkillReleasingSnapshot>.Instance;
				case 19: return global::ProtoSharp.ProtoSerializer<TransportingCheeseSnapshot>.Instance;
				case 20: return global::ProtoSharp.ProtoSerializer<TransportingTimeBombSnapshot>.Instance;
				case 21: return global::ProtoSharp.ProtoSerializer<VehicleAttachedSnapshot>.Instance;
				case 22: return global::ProtoSharp.ProtoSerializer<VehicleMomentumMotionPredictiveSnapshot>.Instance;
				case 23: return global::ProtoSharp.ProtoSerializer<AliveSnapshot>.Instance;
				case 24: return global::ProtoSharp.ProtoSerializer<BananaPeelBeingSkatedSnapshot>.Instance;
				case 25: return global::ProtoSharp.ProtoSerializer<BananaPeelIdleSnapshot>.Instance;
				case 26: return global::ProtoSharp.ProtoSerializer<BeingDrivenSnapshot>.Instance;
				case 27: return global::ProtoSharp.ProtoSerializer<BuffManagerSnapshot>.Instance;
				case 28: return global::ProtoSharp.ProtoSerializer<CatcherFlyingSnapshot>.Instance;
				case 29: return global::ProtoSharp.ProtoSerializer<CatcherWaitingSnapshot>.Instance;
				case 30: return global::ProtoSharp.ProtoSerializer<CharacterManagerSnapshot>.Instance;
				case 31: return global::ProtoSharp.ProtoSerializer<CharacterMotionControllerPredictiveSnapshot>.Instance;
				case 32: return global::ProtoSharp.ProtoSerializer<CharacterMotionControllerSnapshot>.Instance;
				case 33: return global::ProtoSharp.ProtoSerializer<CharacterRoleSnapshot>.Instance;
				case 34: return global::ProtoSharp.ProtoSerializer<CheeseBeingEatenSnapshot>.Instance;
				case 35: return global::ProtoSharp.ProtoSerializer<CheeseBeingTransportedSnapshot>.Instance;
				case 36: return global::ProtoSharp.ProtoSerializer<CheeseEatedSnapshot>.Instance;
				case 37: return global::ProtoSharp.ProtoSerializer<CheeseEaterSnapshot>.Instance;
				case 38: return global::ProtoSharp.ProtoSerializer<CheeseIdleSnapshot>.Instance;
				case 39: return global::ProtoSharp.ProtoSerializer<CheeseSpawnerSnapshot>.Instance;
				case 40: return global::ProtoSharp.ProtoSerializer<CheeseTransportedSnapshot>.Instance;
				case 41: return global::ProtoSharp.ProtoSerializer<CheeseTransporterSnapshot>.Instance;
				case 42: return global::ProtoSharp.ProtoSerializer<ChoosingCharacterSnapshot>.Instance;
				case 43: return global::ProtoSharp.ProtoSerializer<ClientAuthenticationSnapshot>.Instance;
				case 44: return global::ProtoSharp.ProtoSerializer<ClosingSnapshot>.Instance;
				case 45: return global::ProtoSharp.ProtoSerializer<ConnectedSnapshot>.Instance;
				case 46: return global::ProtoSharp.ProtoSerializer<ConnectingSnapshot>.Instance;
				case 47: return global::ProtoSharp.ProtoSerializer<DeadSnapshot>.Instance;
				case 48: return global::ProtoSharp.ProtoSerializer<DisconnectedSnapshot>.Instance;
				case 49: return global::ProtoSharp.ProtoSerializer<DoorClosedSnapshot>.Instance;
				case 50: return global::ProtoSharp.ProtoSerializer<DoorLockedSnapshot>.Instance;
				case 51: return global::ProtoSharp.ProtoSerializer<DoorOpenSnapshot>.Instance;
				case 52: return global::ProtoSharp.ProtoSerializer<GluePuddleSnapshot>.Instance;
				case 53: return global::ProtoSharp.ProtoSerializer<ItemFollowMotionSnapshot>.Instance;
				case 54: return global::ProtoSharp.ProtoSerializer<ItemIdleMotionSnapshot>.Instance;
				case 55: return global::ProtoSharp.ProtoSerializer<ItemLinearMotionSnapshot>.Instance;
				case 56: return global::ProtoSharp.ProtoSerializer<ItemMomentumMotionSnapshot>.Instance;
				case 57: return global::ProtoSharp.ProtoSerializer<NotBeingDrivenSnapshot>.Instance;
				case 58: return global::ProtoSharp.ProtoSerializer<NotSkatingBananaPeelSnapshot>.Instance;
				case 59: return global::ProtoSharp.ProtoSerializer<PlayerScoreSnapshot>.Instance;
				case 60: return global::ProtoSharp.ProtoSerializer<RunningSnapshot>.Instance;
				case 61: return global::ProtoSharp.ProtoSerializer<SkatingBananaPeelSnapshot>.Instance;
				case 62: return global::ProtoSharp.ProtoSerializer<SkillManagerSnapshot>.Instance;
				case 63: return global::ProtoSharp.ProtoSerializer<SkillSnapshot>.Instance;
				case 64: return global::ProtoSharp.ProtoSerializer<SmokeHiderSnapshot>.Instance;
				case 65: return global::ProtoSharp.ProtoSerializer<SmokeScreenSnapshot>.Instance;
				case 66: return global::ProtoSharp.ProtoSerializer<SPPotionSpawnerSnapshot>.Instance;
				case 67: return global::ProtoSharp.ProtoSerializer<TimeBombCountingDownSnapshot>.Instance;
				case 68: return global::ProtoSharp.ProtoSerializer<TimeBombFlyingSnapshot>.Instance;
				case 69: return global::ProtoSharp.ProtoSerializer<TimeBombTransporterSnapshot>.Instance;
				case 70: return global::ProtoSharp.ProtoSerializer<TimeBombWaitingSnapshot>.Instance;
				case 71: return global::ProtoSharp.ProtoSerializer<TireReleasingSnapshot>.Instance;
				case 72: return global::ProtoSharp.ProtoSerializer<TransformSnapshot>.Instance;
				case 73: return global::ProtoSharp.ProtoSerializer<VehicleDriverSnapshot>.Instance;
				case 74: return global::ProtoSharp.ProtoSerializer<VehicleIdleMotionSnapshot>.Instance;
				case 75: return global::ProtoSharp.ProtoSerializer<VehicleMomentumMotionSnapshot>.Instance;
				// Tag 76 is the last mapped snapshot, matching the final case of the value
				// overload.
				case 76: return global::ProtoSharp.ProtoSerializer<WaitingPlayerConnectionSnapshot>.Instance;
				// Snapshot tags of 0 or above 76 throw NotSupportedException with the tag's
				// decimal text as the message.
				default: throw new System.NotSupportedException(tag.ToString());
			}
		}
	}

}

/*
 * Declares the base class that gives character components shortcuts to the owning character's
 * parts, plus the data types used for motion. These are the move command, the stored and predicted
 * snapshots, and the events for changing and cancelling modifiers. Most types carry ProtoMessage
 * and ProtoField attributes for ProtoSharp serialization, and many events only pass a modifier id
 * that the controller turns into an InstanceId.
 */
using Brivabex.Physics;
using Brivabex.Protocol.Characters;
using ProtoSharp;
using System.Collections.Generic;

namespace Brivabex.Protocol.Battle
{
	/// <summary>
	/// Each accessor casts Entity to Character, so a component on an entity that is not a Character
	/// throws InvalidCastException when any of them is used.
	/// </summary>
	public abstract class CharacterComponent : BattleComponent
	{
		public Character Character => (Character)Entity;
		public Player Player => Character.Player;
		public CharacterTemplate CharacterTemplate => Character.Template;
		public Transform Transform => Character.Transform;
		public Physics.CircleCollider Collider => Character.Collider;
		public CharacterRole Role => Character.Role;
		public Cat Cat => Character.Cat;
		public Mouse Mouse => Character.Mouse;
		public bool IsCat => Character.IsCat;
		public bool IsMouse => Character.IsMouse;
		public FieldOfView FieldOfView => Character.FieldOfView;
		public LifeManager Life => Character.Life;
		public BuffManager BuffManager => Character.BuffManager;
		public SkillManager SkillManager => Character.SkillManager;
		public CharacterMotionController Motion => Character.Motion;
		public CheeseEater CheeseEater => Character.CheeseEater;
		public CheeseTransporter CheeseTransporter => Character.CheeseTransporter;
		public VehicleDriver VehicleDriver => Character.VehicleDriver;
		public BananaPeelSkater BananaPeelSkater => Character.BananaPeelSkater;
		public TimeBombTransporter TimeBombTransporter => Character.TimeBombTransporter;
		public SmokeHider SmokeHider => Character.SmokeHider;
		public Skill PlayerSkill => Character.PlayerSkill;
		public Skill CharacterSkill => Character.CharacterSkill;
		public IList<Skill> Skills => Character.Skills;
		public bool IsLocalCharacter => Character.IsLocalCharacter;
	}

	#region Move
	/// <summary>
	/// Raw movement input. The server turns at most one of these per frame into a
	/// MoveInputChangedEvent; the predictor applies it directly.
	/// </summary>
	public class MoveCharacterCommand : Command.IArgs
	{
		public Vector2D Direction;
		public float Magnitude;
	}
	/// <summary>
	/// Full motion state held for each character. Under protobuf rules, the field numbers identify
	/// each value on the wire and must stay fixed for serialized snapshots to keep decoding.
	/// </summary>
	[ProtoMessage]
	public class CharacterMotionControllerSnapshot : ComponentSnapshot.IArgs
	{
		[ProtoField(1)]
		public ChangableBooleanProperty CanMove;
		[ProtoField(2)]
		public ChangableBooleanProperty CanRotate;
		[ProtoField(3)]
		public ChangableFloatProperty MaxSpeed;
		[ProtoField(4)]
		public ChangableEnumProperty MotionMode;
		/// <summary>
		/// Before any input the character faces (0,-1), with magnitude 0.
		/// </summary>
		[ProtoField(11)]
		public Vector2D InputDirection = new Vector2D(0.0f, -1.0f);
		[ProtoField(12)]
		public float InputMagnitude;
		[ProtoField(22)]
		public ChangableFloatProperty MomentumAcceleration;
		[ProtoField(23)]
		public int CollisionLayerMask;
		/// <summary>
		/// Null when not following; the controller sets it with the follow mode and clears it on
		/// cancel.
		/// </summary>
		[ProtoField(24, Rule = ProtoFieldRule.Optional)]
		public uint? FollowTargetEntityId;
	}
	/// <summary>
	/// The input-only subset used by prediction; the controller's CloneState and Create build it in
	/// the same way.
	/// </summary>
	[ProtoMessage]
	public class CharacterMotionControllerPredictiveSnapshot : Timepoint.ISnapshotArgs, ComponentSnapshot.IArgs
	{
		[ProtoField(1)]
		public Vector2D InputDirection = new Vector2D(0.0f, -1.0f);
		[ProtoField(2)]
		public float InputMagnitude;
		public static CharacterMotionControllerPredictiveSnapshot Create(CharacterMotionControllerSnapshot snapshot)
		{
			return new CharacterMotionControllerPredictiveSnapshot
			{
				InputDirection = snapshot.InputDirection,
				InputMagnitude = snapshot.InputMagnitude
			};
		}
		Timepoint.ISnapshotArgs Timepoint.ISnapshotArgs.Clone()
		{
			return new CharacterMotionControllerPredictiveSnapshot
			{
				InputDirection = this.InputDirection,
				InputMagnitude = this.InputMagnitude
			};
		}
		/// <summary>
		/// Extrapolation and interpolation both return a copy, so predicted input stays constant
		/// between timepoints.
		/// </summary>
		Timepoint.ISnapshotArgs Timepoint.ISnapshotArgs.Extrapolate(int deltaTime)
		{
			return ((Timepoint.ISnapshotArgs)this).Clone();
		}
		Timepoint.ISnapshotArgs Timepoint.ISnapshotArgs.Interpolate(int time, int previousTime, Timepoint.ISnapshotArgs nextSnapshot, int nextTime)
		{
			return ((Timepoint.ISnapshotArgs)this).Clone();
		}
		/// <summary>
		/// Compares direction by angle alone, so (0,2) and (0,1) count as equal, and compares
		/// magnitude separately, each within its configured tolerance.
		/// </summary>
		bool Timepoint.ISnapshotArgs.IsApproximate(Timepoint.ISnapshotArgs snapshot)
		{
			CharacterMotionControllerPredictiveSnapshot args = (CharacterMotionControllerPredictiveSnapshot)snapshot;
			float angle = MathUtils.GetRotationAngle(this.InputDirection);
			float angle2 = MathUtils.GetRotationAngle(args.InputDirection);
			bool isAngleApproximate = MathUtils.IsApproximate(angle, angle2, DataConfig.Battle.InputAngleErrorTolerance);
			bool isMagnitudeApproximate = MathUtils.IsApproximate(this.InputMagnitude, args.InputMagnitude, DataConfig.Battle.InputMagnitudeErrorTolerance);
			return isAngleApproximate && isMagnitudeApproximate;
		}
	}
	/// <summary>
	/// A magnitude below 0.001 counts as stopped; the controller uses this to raise OnMoveStarted
	/// and OnMoveStopped.
	/// </summary>
	public class MoveInputChangedEvent : Event.IArgs
	{
		public Vector2D Direction;
		public float Magnitude;
	}
	[ProtoMessage]
	public class MaxSpeedChangedEvent : ChangableFloatPropertyChangedEvent
	{ }
	[ProtoMessage]
	public class MaxSpeedCancelChangedEvent : ChangableFloatPropertyCancelChangedEvent
	{ }
	[ProtoMessage]
	public class MomentumAccelerationChangedEvent : ChangableFloatPropertyChangedEvent
	{ }
	[ProtoMessage]
	public class MomentumAccelerationCancelChangedEvent : ChangableFloatPropertyCancelChangedEvent
	{ }
	[ProtoMessage]
	public class MotionModeChangedEvent : ChangableEnumPropertyChangedEvent
	{ }
	[ProtoMessage]
	public class MotionModeCancelChangedEvent : ChangableEnumPropertyCancelChangedEvent
	{ }
	/// <summary>
	/// The same ModifierId keys both the mode modifier and the acceleration modifier.
	/// </summary>
	[ProtoMessage]
	public class ChangedToMomentumMotionModeEvent : Event.IArgs
	{
		[ProtoField(1)]
		public uint ModifierId;
		[ProtoField(2)]
		public ChangableFloatProperty.ModifierType AccelerationModifierType;
		[ProtoField(3)]
		public float AccelerationModifierValue;
	}
	[ProtoMessage]
	public class CancelChangedToMomentumMotionModeEvent : Event.IArgs
	{
		[ProtoField(1)]
		public uint ModifierId;
	}
	[ProtoMessage]
	public class ChangedToUniformMotionModeEvent : Event.IArgs
	{
		[ProtoField(1)]
		public uint ModifierId;
	}
	[ProtoMessage]
	public class CancelChangedToUniformMotionModeEvent : Event.IArgs
	{
		[ProtoField(1)]
		public uint ModifierId;
	}
	/// <summary>
	/// FollowTargetEntityId must name an entity that has a Transform, since FollowTarget looks it
	/// up by this id.
	/// </summary>
	[ProtoMessage]
	public class ChangedToFollowMotionModeEvent : Event.IArgs
	{
		[ProtoField(1)]
		public uint ModifierId;
		[ProtoField(2)]
		public uint FollowTargetEntityId;
	}
	[ProtoMessage]
	public class CancelChangedToFollowMotionModeEvent : Event.IArgs
	{
		[ProtoField(1)]
		public uint ModifierId;
	}
	[ProtoMessage]
	public class CanMoveChangedEvent : ChangableBooleanPropertyChangedEvent
	{ }
	[ProtoMessage]
	public class CanMoveCancelChangedEvent : ChangableBooleanPropertyCancelChangedEvent
	{ }
	#endregion

	#region Rotate
	[ProtoMessage]
	public class CanRotateChangedEvent : ChangableBooleanPropertyChangedEvent
	{ }
	[ProtoMessage]
	public class CanRotateCancelChangedEvent : ChangableBooleanPropertyCancelChangedEvent
	{ }
	#endregion

	#region CollisionLayerMask
	/// <summary>
	/// These carry no fields; the controller swaps between two fixed masks.
	/// </summary>
	[ProtoMessage]
	public class ChangedToTunnelLayerMaskEvent : Event.IArgs
	{ }
	[ProtoMessage]
	public class CancelChangedToTunnelLayerMaskEvent : Event.IArgs
	{ }
	#endregion
}

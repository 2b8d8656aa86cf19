/*
 * Moves a character through a vehicle-driving cycle kept in its State snapshot: not driving,
 * getting in, driving, getting off, then not driving again, with an interrupt leading from any
 * attached state straight back to not driving. On the server, collisions start getting in,
 * OnUpdate ends the timed phases once Simulator.Time passes their StopTime, an abort command
 * starts getting off, and death interrupts. Each step is applied as an event, and within this
 * class State changes after initialization only in OnEventApplied, which also raises the matching
 * C# event. The same event objects are applied to the vehicle, and motion modes on both sides are
 * switched alongside.
 */
using System;
using Brivabex.Physics;
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class GettingOffVehicleSnapshot : VehicleAttachedSnapshot
    {
        [ProtoField(1)]
        public uint StopTime;

        [ProtoField(2)]
        public Vector2D GettingOffPosition;
    }

    [ProtoMessage]
    public class GettingInVehicleStartedEvent : Event.IArgs
    {
        [ProtoField(1)]
        public uint DriverEntityId;

        [ProtoField(2)]
        public uint VehicleEntityId;

        [ProtoField(3)]
        public uint StopTime;
    }

    [ProtoMessage]
    public class DrivingVehicleStartedEvent : Event.IArgs
    {
    }

    [ProtoMessage]
    public class GettingOffVehicleCompletedEvent : Event.IArgs
    {
    }

    [ProtoMessage]
    public class VehicleDrivingAbortedEvent : Event.IArgs
    {
        [ProtoField(1)]
        public uint StopTime;

        [ProtoField(2)]
        public Vector2D GettingOffPosition;
    }

    [ProtoMessage]
    public class VehicleDrivingInterruptedEvent : Event.IArgs
    {
    }

    [ProtoMessage]
    public class CanDriveVehicleChangedEvent : ChangableBooleanPropertyChangedEvent
    {
    }

    [ProtoMessage]
    public class CanDriveVehicleCancelChangedEvent : ChangableBooleanPropertyCancelChangedEvent
    {
    }

    [ProtoMessage]
    public class AbortDrivingVehicleCommand : Command.IArgs
    {
    }

    public sealed class VehicleDriver : CharacterComponent, IAbortable
    {
        /// <summary>
        /// Each handler is invoked from OnEventApplied after State has been replaced, so the
        /// Vehicle argument reflects the new state.
        /// </summary>
        public delegate void VehicleDriverEventHandler(Vehicle sender);

        public event VehicleDriverEventHandler OnGettingInStarted;

        public event VehicleDriverEventHandler OnDrivingStarted;

        public event VehicleDriverEventHandler OnGettingOffCompleted;

        public event VehicleDriverEventHandler OnAborted;

        public event VehicleDriverEventHandler OnInterrupted;

        /// <summary>
        /// Resolves the vehicle named by the current snapshot's VehicleEntityId.
        /// </summary>
        private CachedProperty<Vehicle> m_vehicle;

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // The first lambda accepts a cached value only if it matches State: null when not
            // attached, or a vehicle whose Id equals VehicleEntityId. The second lambda looks the
            // vehicle up in the scene, or yields null when State is not a VehicleAttachedSnapshot.
            m_vehicle = new CachedProperty<Vehicle>(
                v => (State as VehicleAttachedSnapshot) switch
                {
                    null => v == null,
                    var drivingSnapshot => v != null && v.Id.Value == drivingSnapshot.VehicleEntityId
                },
                () => (State as VehicleAttachedSnapshot) switch
                {
                    null => null,
                    var vehicleSnapshot => Scene.FindEntity<SceneElement, Vehicle>(new InstanceId(vehicleSnapshot.VehicleEntityId))
                });
            // The base value true lets CanDriveVehicleChangedEvent modifiers override it. This
            // same property object is handed from snapshot to snapshot on every transition, so its
            // modifiers persist.
            State = new NotDrivingVehicleSnapshot
            {
                CanDriveVehicle = new ChangableBooleanProperty { BaseValue = true }
            };
            // Needed so OnUpdate runs and can end the timed getting-in and getting-off phases.
            IsUpdateEnabled = true;
        }

        protected override void OnStart()
        {
            base.OnStart();
            // Only the server reacts to death and collisions. Other instances change state only
            // through events applied to them.
            if (IsServer)
            {
                Life.OnDied += Life_OnDied;
                Collider.OnCollisionEnter += OnCollisionEnterOrStay;
                Collider.OnCollisionStay += OnCollisionEnterOrStay;
            }
        }

        protected override void OnDestroy()
        {
            // Mirrors the subscriptions in OnStart under the same IsServer guard.
            if (IsServer)
            {
                Life.OnDied -= Life_OnDied;
                Collider.OnCollisionEnter -= OnCollisionEnterOrStay;
                Collider.OnCollisionStay -= OnCollisionEnterOrStay;
            }
            base.OnDestroy();
        }

        /// <summary>
        /// Handles both Enter and Stay, so a character already touching a vehicle starts getting in
        /// as soon as CanDriveVehicle() turns true.
        /// </summary>
        private void OnCollisionEnterOrStay(Physics.Collider collider)
        {
            if (IsServer && State is NotDrivingVehicleSnapshot)
            {
                if (CanDriveVehicle() && collider.Entity is SceneElement element && element.Role is Vehicle vehicle && vehicle.CanBeDriven(this))
                {
                    if (CheeseEater != null && CheeseEater.CanAbortEatCheese())
                    {
                        CheeseEater.ApplyCheeseEatingAbortedEvent();
                    }
                    // The CanMove modifier keyed by Id is released by
                    // ApplyCanMoveCancelChangedEvent(Id) in AbortDrivingVehicle and
                    // InterruptDrivingVehicle.
                    Motion.ApplyCanMoveChangedEvent(Id, false);
                    Motion.ApplyResetMoveInputEvent();
                    // Example: Simulator.Time 10000 with GettingInVehicleDuration 500 gives
                    // StopTime 10500, and OnUpdate moves to driving on the first tick with Time
                    // above 10500.
                    var gettingInStartedEvent = new GettingInVehicleStartedEvent
                    {
                        DriverEntityId = Entity.Id.Value,
                        VehicleEntityId = element.Id.Value,
                        StopTime = Simulator.Time + (uint)vehicle.VehicleTemplate.GettingInVehicleDuration
                    };
                    // The driver is updated first, so its State becomes GettingInVehicleSnapshot
                    // before the vehicle records the same event.
                    ApplyEvent(gettingInStartedEvent);
                    vehicle.ApplyEvent(gettingInStartedEvent);
                    vehicle.Motion.ApplyEvent(new VehicleMomentumMotionStartedEvent());
                    // The vehicle starts out with the driver's current move input.
                    vehicle.Motion.ApplyEvent(new MoveInputChangedEvent { Direction = Motion.InputDirection, Magnitude = Motion.InputMagnitude });
                    Motion.ApplyEvent(new ChangedToUniformMotionModeEvent { ModifierId = Id.Value });
                    // Velocity carries the character from its position to the vehicle's over the
                    // getting-in duration, in units per second. Example: vehicle at (3, 0),
                    // character at (0, 0), duration 500 gives (6, 0), which covers 3 units in 500
                    // ms.
                    Transform.ApplyEvent(new TransformVelocityChangedEvent { Velocity = (vehicle.Transform.Position - Transform.Position) / vehicle.VehicleTemplate.GettingInVehicleDuration * 1000 });
                }
            }
        }

        private void Life_OnDied(LifeManager sender, Character killer, DiedEvent.DeathReason reason)
        {
            // Any attached state (getting in, driving or getting off) is interrupted. The guard
            // matters because the not-driving branch of OnEventApplied rejects the interrupt
            // event.
            if (IsServer && !(State is NotDrivingVehicleSnapshot))
            {
                InterruptDrivingVehicle();
            }
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            if (IsServer)
            {
                switch (State)
                {
                    case GettingInVehicleSnapshot gettingInSnapshot:
                        // The comparison is strict, so the phase ends on the first tick after
                        // StopTime, not at it.
                        if (Simulator.Time > gettingInSnapshot.StopTime)
                        {
                            // Swaps the uniform glide used while getting in for following the
                            // vehicle's element.
                            Motion.ApplyEvent(new CancelChangedToUniformMotionModeEvent { ModifierId = Id.Value });
                            Motion.ApplyEvent(new ChangedToFollowMotionModeEvent { ModifierId = Id.Value, FollowTargetEntityId = (uint)Vehicle.Element.Id });
                            ApplyEvent(new DrivingVehicleStartedEvent());
                        }
                        break;
                    case GettingOffVehicleSnapshot gettingOffSnapshot:
                        if (Simulator.Time > gettingOffSnapshot.StopTime)
                        {
                            // Ends the uniform glide started by AbortDrivingVehicle.
                            Motion.ApplyEvent(new CancelChangedToUniformMotionModeEvent { ModifierId = Id.Value });
                            ApplyEvent(new GettingOffVehicleCompletedEvent());
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Runs on every instance, not only the server. Each state accepts only its own transition
        /// events plus CanDriveVehicle modifier changes and throws NotSupportedException on
        /// anything else, so events must arrive in the order of the cycle.
        /// </summary>
        protected override void OnEventApplied(Event.IArgs args)
        {
            base.OnEventApplied(args);
            switch (State)
            {
                case NotDrivingVehicleSnapshot snapshot:
                    switch (args)
                    {
                        case GettingInVehicleStartedEvent gettingInStartedEvent:
                            // StopTime is taken from the event, so every instance that applies it
                            // agrees on when the phase ends.
                            State = new GettingInVehicleSnapshot { CanDriveVehicle = snapshot.CanDriveVehicle, VehicleEntityId = gettingInStartedEvent.VehicleEntityId, StopTime = gettingInStartedEvent.StopTime };
                            OnGettingInStarted?.Invoke(Vehicle);
                            break;
                        case CanDriveVehicleChangedEvent canDriveVehicleChangedEvent:
                            snapshot.CanDriveVehicle.AddModifier(canDriveVehicleChangedEvent.ModifierId, canDriveVehicleChangedEvent.ModifierValue);
                            break;
                        case CanDriveVehicleCancelChangedEvent canDriveVehicleCancelChangedEvent:
                            snapshot.CanDriveVehicle.RemoveModifier(canDriveVehicleCancelChangedEvent.ModifierId);
                            break;
                        default:
                            throw new NotSupportedException(args.ToString());
                    }
                    break;
                case GettingInVehicleSnapshot snapshot:
                    switch (args)
                    {
                        case DrivingVehicleStartedEvent _:
                            State = new DrivingVehicleSnapshot { CanDriveVehicle = snapshot.CanDriveVehicle, VehicleEntityId = snapshot.VehicleEntityId };
                            OnDrivingStarted?.Invoke(Vehicle);
                            break;
                        case VehicleDrivingInterruptedEvent _:
                            State = new NotDrivingVehicleSnapshot { CanDriveVehicle = snapshot.CanDriveVehicle };
                            OnInterrupted?.Invoke(Vehicle);
                            break;
                        case CanDriveVehicleChangedEvent canDriveVehicleChangedEvent:
                            snapshot.CanDriveVehicle.AddModifier(canDriveVehicleChangedEvent.ModifierId, canDriveVehicleChangedEvent.ModifierValue);
                            break;
                        case CanDriveVehicleCancelChangedEvent canDriveVehicleCancelChangedEvent:
                            snapshot.CanDriveVehicle.RemoveModifier(canDriveVehicleCancelChangedEvent.ModifierId);
                            break;
                        default:
                            throw new NotSupportedException(args.ToString());
                    }
                    break;
                case DrivingVehicleSnapshot snapshot:
                    switch (args)
                    {
                        case VehicleDrivingAbortedEvent drivingAbortedEvent:
                            // StopTime and GettingOffPosition come from the event, so every
                            // instance agrees on both.
                            State = new GettingOffVehicleSnapshot { CanDriveVehicle = snapshot.CanDriveVehicle, VehicleEntityId = snapshot.VehicleEntityId, StopTime = drivingAbortedEvent.StopTime, GettingOffPosition = drivingAbortedEvent.GettingOffPosition };
                            OnAborted?.Invoke(Vehicle);
                            break;
                        case VehicleDrivingInterruptedEvent _:
                            State = new NotDrivingVehicleSnapshot { CanDriveVehicle = snapshot.CanDriveVehicle };
                            OnInterrupted?.Invoke(Vehicle);
                            break;
                        case CanDriveVehicleChangedEvent canDriveVehicleChangedEvent:
                            snapshot.CanDriveVehicle.AddModifier(canDriveVehicleChangedEvent.ModifierId, canDriveVehicleChangedEvent.ModifierValue);
                            break;
                        case CanDriveVehicleCancelChangedEvent canDriveVehicleCancelChangedEvent:
                            snapshot.CanDriveVehicle.RemoveModifier(canDriveVehicleCancelChangedEvent.ModifierId);
                            break;
                        default:
                            throw new NotSupportedException(args.ToString());
                    }
                    break;
                case GettingOffVehicleSnapshot snapshot:
                    switch (args)
                    {
                        case GettingOffVehicleCompletedEvent _:
                            State = new NotDrivingVehicleSnapshot { CanDriveVehicle = snapshot.CanDriveVehicle };
                            // Vehicle is read after State becomes NotDrivingVehicleSnapshot, which
                            // m_vehicle maps to null. The same holds for each OnInterrupted call.
                            OnGettingOffCompleted?.Invoke(Vehicle);
                            break;
                        case VehicleDrivingInterruptedEvent _:
                            State = new NotDrivingVehicleSnapshot { CanDriveVehicle = snapshot.CanDriveVehicle };
                            OnInterrupted?.Invoke(Vehicle);
                            break;
                        case CanDriveVehicleChangedEvent canDriveVehicleChangedEvent:
                            snapshot.CanDriveVehicle.AddModifier(canDriveVehicleChangedEvent.ModifierId, canDriveVehicleChangedEvent.ModifierValue);
                            break;
                        case CanDriveVehicleCancelChangedEvent canDriveVehicleCancelChangedEvent:
                            snapshot.CanDriveVehicle.RemoveModifier(canDriveVehicleCancelChangedEvent.ModifierId);
                            break;
                        default:
                            throw new NotSupportedException(args.ToString());
                    }
                    break;
            }
        }

        protected override void OnCommandReceived(Command.IArgs args)
        {
            base.OnCommandReceived(args);
            // Abort commands are honoured only on the server and only while fully driving. They
            // are ignored while getting in or off, even though CanAbortDrivingVehicle() accepts
            // any attached state.
            if (IsServer)
            {
                switch (State)
                {
                    case DrivingVehicleSnapshot drivingSnapshot:
                        switch (args)
                        {
                            case AbortDrivingVehicleCommand abortDrivingVehicleCommand:
                                if (CanAbortDrivingVehicle())
                                {
                                    AbortDrivingVehicle();
                                }
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Offsets from the vehicle's position, less Role.Collider.Center, by the sum of both
        /// collider radii along the vehicle's input direction. It falls back to the driver's input
        /// when the vehicle has none. Example: radii 0.5 and 1.5 give distance 2; vehicle at (10,
        /// 0), direction (0, 1) and Center (0, 0) give (10, 2).
        /// </summary>
        private Vector2D CalculateGettingOffPosition(Vehicle vehicle)
        {
            var distanceToVehicle = Role.Collider.Radius + vehicle.CircleCollider.Radius;
            return vehicle.Transform.Position - Role.Collider.Center + (vehicle.Motion.InputDirection.HasValue ? vehicle.Motion.InputDirection.Value : Motion.InputDirection) * distanceToVehicle;
        }

        /// <summary>
        /// Requires State to be DrivingVehicleSnapshot, otherwise the first ApplyEvent throws. It
        /// ends follow mode and starts a uniform glide that OnUpdate cancels after StopTime.
        /// </summary>
        internal void AbortDrivingVehicle()
        {
            var vehicle = Vehicle;
            var abortDrivingVehicleEvent = new VehicleDrivingAbortedEvent
            {
                StopTime = Simulator.Time + (uint)vehicle.VehicleTemplate.GettingOffVehicleDuration,
                GettingOffPosition = CalculateGettingOffPosition(vehicle)
            };
            ApplyEvent(abortDrivingVehicleEvent);
            vehicle.ApplyEvent(abortDrivingVehicleEvent);
            // Stops the vehicle's motion.
            vehicle.Motion.ApplyIdleEvent(this.Character.Id.Value);
            Motion.ApplyCanMoveCancelChangedEvent(Id);
            Motion.ApplyEvent(new CancelChangedToFollowMotionModeEvent { ModifierId = Id.Value });
            Motion.ApplyEvent(new ChangedToUniformMotionModeEvent { ModifierId = Id.Value });
            // Velocity runs from the vehicle's position to the getting-off position over the
            // getting-off duration. Example: (10, 2) minus (10, 0) over 400 ms gives (0, 5) per
            // second.
            Transform.ApplyEvent(new TransformVelocityChangedEvent { Velocity = (abortDrivingVehicleEvent.GettingOffPosition - vehicle.Transform.Position) / vehicle.VehicleTemplate.GettingOffVehicleDuration * 1000 });
        }

        /// <summary>
        /// Ends the attachment at once, with no getting-off phase.
        /// </summary>
        internal void InterruptDrivingVehicle()
        {
            // Captured before ApplyEvent, because once State becomes NotDrivingVehicleSnapshot the
            // Vehicle property resolves to null.
            var vehicle = Vehicle;
            var interruptDrivingVehicleEvent = new VehicleDrivingInterruptedEvent();
            ApplyEvent(interruptDrivingVehicleEvent);
            vehicle.ApplyEvent(interruptDrivingVehicleEvent);
            vehicle.Motion.ApplyIdleEvent(this.Character.Id.Value);
            Motion.ApplyCanMoveCancelChangedEvent(Id);
            // Both motion modifiers are cancelled because the interrupt can come from getting in
            // or getting off (uniform) or from driving (follow).
            Motion.ApplyEvent(new CancelChangedToUniformMotionModeEvent { ModifierId = Id.Value });
            Motion.ApplyEvent(new CancelChangedToFollowMotionModeEvent { ModifierId = Id.Value });
        }

        /// <summary>
        /// Motion.CanMove() fails while attached because of the CanMove modifier, and the state
        /// check excludes attachment as well. In the role clause &amp;&amp; binds tighter than ||,
        /// so a cat always passes it and a mouse passes only when not carrying cheese.
        /// </summary>
        public bool CanDriveVehicle()
        {
            return GameManager.ProcessController.IsGameStarted
                && !GameManager.ProcessController.IsGameOver
                && Life.IsAlive
                && !CharacterSkill.IsBeingUsed
                && !PlayerSkill.IsBeingUsed
                && Motion.CanMove()
                && (IsCat || IsMouse && CheeseTransporter.IsNotTransportingCheese)
                && (TimeBombTransporter.IsNotTransportingTimeBomb && !Player.IsAI)
                && State is NotDrivingVehicleSnapshot snapshot
                && snapshot.CanDriveVehicle.CalculateValue();
        }

        /// <summary>
        /// Skips the skill, movement and cargo checks of CanDriveVehicle(), and accepts any
        /// attached state.
        /// </summary>
        public bool CanAbortDrivingVehicle()
        {
            return GameManager.ProcessController.IsGameStarted
                && !GameManager.ProcessController.IsGameOver
                && Life.IsAlive
                && State is VehicleAttachedSnapshot snapshot
                && snapshot.CanDriveVehicle.CalculateValue();
        }

        public Vehicle Vehicle => m_vehicle.GetValue();

        public bool IsVehicleAttached => State is VehicleAttachedSnapshot;

        public bool IsDriving => State is DrivingVehicleSnapshot;

        public bool IsGettingIn => State is GettingInVehicleSnapshot;

        public bool IsGettingOff => State is GettingOffVehicleSnapshot;

        /// <summary>
        /// Gives the combined modifier value in any state. It casts State, so the cast throws if
        /// State is not a VehicleDriverSnapshot.
        /// </summary>
        public bool CanDriving => ((VehicleDriverSnapshot)State).CanDriveVehicle.CalculateValue();

        /// <summary>
        /// Lets generic abort handling send the same command that OnCommandReceived acts on.
        /// </summary>
        Command.IArgs IAbortable.CreateAbortCommand()
        {
            return new AbortDrivingVehicleCommand();
        }

        /// <summary>
        /// Mirrors CanAbortDrivingVehicle(), although OnCommandReceived additionally requires the
        /// driving state.
        /// </summary>
        bool IAbortable.CanAbort()
        {
            return CanAbortDrivingVehicle();
        }
    }
}

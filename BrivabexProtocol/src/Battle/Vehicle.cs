/*
 * Handles drivable map objects. Vehicle tracks whether it is driven and by whom, and blocks the
 * last driver from getting back in until that character's collider has left the vehicle.
 * VehicleMotionController runs momentum movement: the server applies driver input once per frame,
 * builds up or bleeds off velocity, slides along walls through CollisionSolver, and sends the
 * results to the Transform. The same motion step also runs for client-side prediction through the
 * Predictor.IComponent methods. ApplyIdleEvent stops the vehicle and nudges it off any cheese or
 * character it overlaps.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace Brivabex.Protocol.Battle
{
    [ProtoSharp.ProtoMessage]
    public class DriverLeftVehicleEvent : Event.IArgs
    {
    }

    /// <summary>
    /// Has two states: NotBeingDrivenSnapshot, which remembers the last driver, and
    /// BeingDrivenSnapshot, which holds the current driver's entity id.
    /// </summary>
    public class Vehicle : SceneElementComponent, IVisible
    {
        #region Events

        public delegate void VehicleDriverEventHandler(Vehicle sender, VehicleDriver driver);

        #endregion

        #region Fields

        /// <summary>
        /// Keeps the VehicleDriver resolved from the state's driver id, and looks it up again when
        /// it no longer matches.
        /// </summary>
        private CachedProperty<VehicleDriver> m_driver;

        #endregion

        #region Component

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // The first lambda says when the cached value is still good: it must match the driver
            // id while the vehicle is driven, and must be null otherwise. The second looks up the
            // driving character's VehicleDriver again.
            m_driver = new CachedProperty<VehicleDriver>(
                v => State is BeingDrivenSnapshot ds ? v != null && v.Character.Id.Value == ds.DriverEntityId : v == null,
                () => State is BeingDrivenSnapshot ds ? Scene.FindEntity<Character>((InstanceId)ds.DriverEntityId).VehicleDriver : null
                );

            // Every vehicle starts undriven with no blocked driver.
            State = new NotBeingDrivenSnapshot();
        }

        protected override void OnStart()
        {
            base.OnStart();

            if (IsServer)
            {
                // Collider must exist, so only elements whose template gives them a collider can
                // carry this role.
                Collider.OnCollisionExit += OnCollisionExit;
            }
        }

        protected override void OnDestroy()
        {
            if (IsServer)
            {
                Collider.OnCollisionExit -= OnCollisionExit;
            }

            base.OnDestroy();
        }

        private void OnCollisionExit(Physics.Collider collider)
        {
            // Fires only while the vehicle is undriven and a last driver is recorded, and only for
            // that character's collider. Other characters leaving the collider change nothing.
            if (IsServer && State is NotBeingDrivenSnapshot snapshot && snapshot.LastDriverEntityId.HasValue &&
                collider.Entity is Character character && character.Id.Value == snapshot.LastDriverEntityId.Value)
            {
                ApplyEvent(new DriverLeftVehicleEvent());
            }
        }

        protected override void OnEventApplied(Event.IArgs args)
        {
            base.OnEventApplied(args);

            // Events are handled by the current state, so an event that does not fit that state is
            // ignored.
            switch (State)
            {
                case NotBeingDrivenSnapshot notBeingDrivenState:
                    switch (args)
                    {
                        case GettingInVehicleStartedEvent gettingInVehicleStartedEvent:
                            // Driver is read after the state switch, so the cache resolves to the
                            // new driver for the event handlers.
                            State = new BeingDrivenSnapshot { DriverEntityId = gettingInVehicleStartedEvent.DriverEntityId };
                            OnDrivenStarted?.Invoke(this, Driver);
                            break;
                        case DriverLeftVehicleEvent driverLeftVehicleEvent:
                            // Clears the block, so CanBeDriven lets that character get back in.
                            notBeingDrivenState.LastDriverEntityId = null;
                            break;
                    }
                    break;
                case BeingDrivenSnapshot beingDrivenState:
                    switch (args)
                    {
                        case VehicleDrivingAbortedEvent _:
                        case VehicleDrivingInterruptedEvent _:
                            // Captured before the state switch, because afterwards Driver resolves
                            // to null and the handlers would not know who left.
                            var lastDriver = Driver;
                            // Remembering the driver stops an instant re-entry until that
                            // character walks clear of the vehicle.
                            State = new NotBeingDrivenSnapshot { LastDriverEntityId = beingDrivenState.DriverEntityId };
                            OnDrivenCompleted?.Invoke(this, lastDriver);
                            break;
                    }
                    break;
            }
        }

        #endregion

        #region APIs

        public VehicleTemplate VehicleTemplate => (VehicleTemplate)ElementTemplate;

        public bool IsBeingDriven => State is BeingDrivenSnapshot;

        public VehicleDriver Driver => m_driver.GetValue();

        public uint? LastDriverEntityId
        {
            // While driven this returns the current driver, so callers get the driver id in both
            // states.
            get => State switch
            {
                NotBeingDrivenSnapshot ss => ss.LastDriverEntityId,
                BeingDrivenSnapshot ss => ss.DriverEntityId,
                _ => null
            };
        }

        public bool CanBeDriven(VehicleDriver driver)
        {
            // For example, after driver 7 gets out, LastDriverEntityId is 7: character 7 is
            // refused until it walks out of the collider, while character 9 may drive straight
            // away.
            return State is NotBeingDrivenSnapshot ss && ss.LastDriverEntityId != driver.Entity.Id.Value;
        }

        public event VehicleDriverEventHandler OnDrivenStarted;

        public event VehicleDriverEventHandler OnDrivenCompleted;

        /// <summary>
        /// An empty vehicle is always visible; a driven one is visible only when its driver's role
        /// is.
        /// </summary>
        public virtual bool CanBeSeen(Player player)
        {
            if (Driver == null)
                return true;
            return Driver.Role.CanBeSeen(player);
        }

        #endregion
    }

    [ProtoSharp.ProtoMessage]
    public class VehicleIdleMotionSnapshot : ComponentSnapshot.IArgs
    {
    }

    [ProtoSharp.ProtoMessage]
    public class VehicleMomentumMotionSnapshot : ComponentSnapshot.IArgs
    {
        [ProtoSharp.ProtoField(1)]
        public Brivabex.Physics.Vector2D InputDirection = new Brivabex.Physics.Vector2D(0, -1);

        [ProtoSharp.ProtoField(2)]
        public float InputMagnitude;
    }

    /// <summary>
    /// Prediction copy of the motion input, made so client-side prediction can step it over time.
    /// </summary>
    [ProtoSharp.ProtoMessage]
    public class VehicleMomentumMotionPredictiveSnapshot : VehicleMomentumMotionSnapshot, Timepoint.ISnapshotArgs
    {
        public static VehicleMomentumMotionPredictiveSnapshot Create(VehicleMomentumMotionPredictiveSnapshot snapshot)
        {
            return new VehicleMomentumMotionPredictiveSnapshot
            {
                InputDirection = snapshot.InputDirection,
                InputMagnitude = snapshot.InputMagnitude
            };
        }

        Timepoint.ISnapshotArgs Timepoint.ISnapshotArgs.Clone()
        {
            return new VehicleMomentumMotionPredictiveSnapshot()
            {
                InputDirection = this.InputDirection,
                InputMagnitude = this.InputMagnitude
            };
        }

        /// <summary>
        /// Input is held constant between samples, so extrapolating and interpolating both return a
        /// copy of this snapshot.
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
        /// Both direction and magnitude must match within MathUtils tolerance; a snapshot of
        /// another type never counts as close.
        /// </summary>
        bool Timepoint.ISnapshotArgs.IsApproximate(Timepoint.ISnapshotArgs snapshot)
        {
            if (snapshot is VehicleMomentumMotionPredictiveSnapshot timeSnapshot)
            {
                return MathUtils.IsApproximate(InputDirection, timeSnapshot.InputDirection) &&
                    MathUtils.IsApproximate(InputMagnitude, timeSnapshot.InputMagnitude);
            }
            return false;
        }

    }

    public class MoveVehicleCommand : Command.IArgs
    {
        public Brivabex.Physics.Vector2D Direction;

        public float Magnitude;
    }

    [ProtoSharp.ProtoMessage]
    public class VehicleIdleMotionStartedEvent : Event.IArgs
    {
    }

    [ProtoSharp.ProtoMessage]
    public class VehicleMomentumMotionStartedEvent : Event.IArgs
    {
    }

    public sealed class VehicleMotionController : SceneElementComponent, Predictor.IComponent
    {
        #region Fields

        /// <summary>
        /// Static geometry the vehicle slides against while moving.
        /// </summary>
        private static readonly int s_layerMask =
            Physics.CollisionLayerUtils.GetMask(Physics.CollisionLayer.BoundaryBlocker,
                Physics.CollisionLayer.StaticBlocker,
                Physics.CollisionLayer.Wall,
                Physics.CollisionLayer.Blocker,
                Physics.CollisionLayer.OneWayPassage);

        /// <summary>
        /// Cheese and characters: things the vehicle must not come to rest on top of.
        /// </summary>
        private static readonly int s_vehicleBlockLayerMask =
            Physics.CollisionLayerUtils.GetMask(Physics.CollisionLayer.Cheese) | Physics.CollisionLayerUtils.GetCharacterMask();

        /// <summary>
        /// Spots tested for the nudge in ApplyIdleEvent must also be clear of blockable elements.
        /// </summary>
        private static readonly int s_vehicleGetOffBlockLayerMask = Physics.CollisionLayerUtils.GetBlockableElementMask()
            | s_vehicleBlockLayerMask;

        #endregion

        #region Events

        public delegate void VehicleEventHandler(VehicleMotionController sender);

        public event VehicleEventHandler OnMoveStarted;

        public event VehicleEventHandler OnMoveStopped;

        #endregion

        #region Fields

        /// <summary>
        /// Set when a move command is accepted and cleared in OnLateUpdate, so the server takes at
        /// most one MoveVehicleCommand per frame; later ones in the same frame are dropped.
        /// </summary>
        private bool m_serverInputChanged;

        #endregion

        #region Component

        protected override void OnInitialize()
        {
            base.OnInitialize();

            State = new VehicleIdleMotionSnapshot();
            IsUpdateEnabled = true;
            IsLateUpdateEnabled = true;
        }

        protected override void OnCommandReceived(Command.IArgs args)
        {
            base.OnCommandReceived(args);

            if (IsServer)
            {
                switch (args)
                {
                    case MoveVehicleCommand command:
                        // Commands are ignored unless CanMove holds, for instance before the game
                        // starts or while the vehicle is idle.
                        if (CanMove() && !m_serverInputChanged)
                        {
                            ApplyEvent(new MoveInputChangedEvent()
                            {
                                Direction = command.Direction,
                                Magnitude = command.Magnitude
                            });

                            m_serverInputChanged = true;
                        }
                        break;
                }
            }
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            if (IsServer)
            {
                switch (State)
                {
                    // Only momentum motion moves the vehicle; the idle state does nothing each
                    // frame.
                    case VehicleMomentumMotionSnapshot s:
                        OnUpdate_MomentumMotion(Simulator.DeltaTime, s, Transform.Position, Transform.RotationAngle, Transform.Velocity, out var movedEvent,
                            out var velocityChangedEvent);
                        // The move and the velocity change are applied to the Transform as
                        // separate events, and each is sent only when the step produced it.
                        if (movedEvent != null)
                            Transform.ApplyEvent(movedEvent);
                        if (velocityChangedEvent != null)
                            Transform.ApplyEvent(velocityChangedEvent);
                        break;
                }
            }
        }

        protected override void OnLateUpdate()
        {
            base.OnLateUpdate();

            if (IsServer)
            {
                m_serverInputChanged = false;
            }
        }

        protected override void OnEventApplied(Event.IArgs args)
        {
            base.OnEventApplied(args);

            switch (State)
            {
                // Idle only reacts to momentum starting, which begins with zero input and the
                // default direction.
                case VehicleIdleMotionSnapshot notMovingState:
                    switch (args)
                    {
                        case VehicleMomentumMotionStartedEvent idleMotionStartedEvent:
                            State = new VehicleMomentumMotionSnapshot();
                            break;
                    }
                    break;
                case VehicleMomentumMotionSnapshot movingState:
                    switch (args)
                    {
                        case MoveInputChangedEvent moveInputChangedEvent:
                            var oldSpeed = movingState.InputMagnitude;
                            movingState.InputDirection = moveInputChangedEvent.Direction;
                            movingState.InputMagnitude = moveInputChangedEvent.Magnitude;
                            // The 0.001 threshold counts as still, so OnMoveStarted and
                            // OnMoveStopped fire only when input crosses it, not on every change
                            // of direction.
                            if (oldSpeed < 0.001f && movingState.InputMagnitude > 0.001f)
                                OnMoveStarted?.Invoke(this);
                            else if (oldSpeed > 0.001f && movingState.InputMagnitude < 0.001f)
                                OnMoveStopped?.Invoke(this);
                            break;
                        case VehicleIdleMotionStartedEvent _:
                            State = new VehicleIdleMotionSnapshot();
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Shared by the server update and by Predict. It reads the old transform values, returns
        /// the events to apply, and changes nothing itself.
        /// </summary>
        private void OnUpdate_MomentumMotion(uint deltaTime, VehicleMomentumMotionSnapshot s, Brivabex.Physics.Vector2D oldPosition, float oldRotationAngle, Brivabex.Physics.Vector2D oldVelocity, out TransformMovedEvent movedEvent,
            out TransformVelocityChangedEvent velocityChangedEvent)
        {
            velocityChangedEvent = null;
            movedEvent = null;

            var newInputDirection = Brivabex.Physics.Vector2D.Normalize(s.InputDirection);
            Brivabex.Physics.Vector2D newVelocity, deltaVelocity;
            // Without input the vehicle coasts to a stop instead of halting at once.
            if (s.InputMagnitude < 0.001f)
            {
                var oldSpeed = oldVelocity.Length();
                if (oldSpeed > 0.001f)
                {
                    // The slowdown is capped at the current speed, so velocity reaches zero and
                    // never turns backward. With speed 3, an acceleration of 24 and a 50 ms frame,
                    // speed falls to 1.8; at speed 0.5 it falls to exactly 0.
                    deltaVelocity = -1.0f * Brivabex.Physics.Vector2D.Normalize(oldVelocity) * Math.Min(oldSpeed, Vehicle.VehicleTemplate.MomentumAcceleration * Simulator.DeltaTime / 1000f);
                    newVelocity = oldVelocity + deltaVelocity;
                    newInputDirection = Brivabex.Physics.Vector2D.Normalize(newVelocity);
                }
                else
                {
                    newVelocity = Brivabex.Physics.Vector2D.Zero;
                    deltaVelocity = Brivabex.Physics.Vector2D.Zero;
                }
            }
            else
            {
                // The speed cap comes from the driver's motion, which turns the template's base,
                // minimum and maximum speeds into a value for this driver.
                var maxSpeed = Vehicle.Driver.Motion.CalculateMaxSpeed(Vehicle.VehicleTemplate.BaseSpeed, Vehicle.VehicleTemplate.MinSpeed, Vehicle.VehicleTemplate.MaxSpeed);
                // Input adds to the current velocity rather than replacing it, so turning takes
                // several frames.
                deltaVelocity = newInputDirection * Vehicle.VehicleTemplate.MomentumAcceleration * Simulator.DeltaTime / 1000f;
                newVelocity = oldVelocity + deltaVelocity;
                // For example, an old velocity of (6, 0) plus a delta of (0, 1.2) has length about
                // 6.12; with a cap of 6 it is scaled back to length 6, and deltaVelocity is worked
                // out again from that.
                if (newVelocity.Length() > maxSpeed)
                {
                    newVelocity = Brivabex.Physics.Vector2D.Normalize(newVelocity) * maxSpeed;
                    deltaVelocity = newVelocity - oldVelocity;
                }
                // The facing follows the actual velocity, not the raw input.
                newInputDirection = Brivabex.Physics.Vector2D.Normalize(newVelocity);
            }

            if (newVelocity.LengthSquared() > float.Epsilon)
            {
                // The vehicle is tested with the driver's collider. The solver may shorten or
                // redirect newVelocity through ref when the vehicle slides along a wall.
                var newPosition = CollisionSolver.Solve(Vehicle.Driver.Collider, deltaTime, oldPosition, CollisionSolver.SolveType.Slide, ref newVelocity, s_layerMask);
                if (Brivabex.Physics.Vector2D.DistanceSquared(newPosition, oldPosition) > 0)
                {
                    // When the solver has cancelled the velocity but the position still changed,
                    // the facing falls back to the input direction.
                    if (newVelocity.LengthSquared() > float.Epsilon)
                    {
                        movedEvent = new TransformMovedEvent
                        {
                            Position = newPosition,
                            RotationAngle = MathUtils.GetRotationAngle(newVelocity)
                        };
                    }
                    else
                    {
                        movedEvent = new TransformMovedEvent
                        {
                            Position = newPosition,
                            RotationAngle = MathUtils.GetRotationAngle(newInputDirection)
                        };
                    }
                }
                else if (CanMove() && s.InputMagnitude > 0.0001f)
                {
                    // Pushing straight into a wall still turns the vehicle in place to face the
                    // input, as long as input is held.
                    var newRotationAngle = MathUtils.GetRotationAngle(newInputDirection);
                    if (Math.Abs(newRotationAngle - oldRotationAngle) > 0.0001f)
                    {
                        movedEvent = new TransformMovedEvent
                        {
                            Position = oldPosition,
                            RotationAngle = newRotationAngle
                        };
                    }
                }
            }

            // A velocity event is sent only on a real change, which avoids sending one every frame
            // while coasting or stopped.
            if (!MathUtils.IsApproximate(oldVelocity, newVelocity))
            {
                velocityChangedEvent = new TransformVelocityChangedEvent
                {
                    Velocity = newVelocity
                };
            }
        }

        #endregion

        #region APIs

        public Vehicle Vehicle => (Vehicle)Role;

        public bool IsIdle => State is VehicleIdleMotionSnapshot;

        public bool IsMomentum => State is VehicleMomentumMotionSnapshot;

        public Brivabex.Physics.Vector2D? InputDirection => State is VehicleMomentumMotionSnapshot ss ? ss.InputDirection : (Brivabex.Physics.Vector2D?)null;

        public float? InputMagnitude => State is VehicleMomentumMotionSnapshot ss ? ss.InputMagnitude : (float?)null;

        /// <summary>
        /// Stops the vehicle, sets it idle and zeroes its velocity. If it then overlaps cheese or a
        /// character other than the last driver, it is moved to the first clear spot around that
        /// overlap.
        /// </summary>
        internal void ApplyIdleEvent(uint lastDriverEntityId)
        {
            ApplyEvent(new VehicleIdleMotionStartedEvent());

            Transform.ApplyEvent(new TransformVelocityChangedEvent
            {
                Velocity = Brivabex.Physics.Vector2D.Zero,
            });

            if (Scene.Physics.OverlapCircleAll(out Physics.ICollider[] hits, Transform.Position + CircleCollider.Center, CircleCollider.Radius, s_vehicleBlockLayerMask))
            {
                // Only one overlapping hit is kept. It is chosen by the squared distance between
                // collider centres, and the last driver is left out of the choice.
                var minDistHit = hits.Select(h => new { h, t = new { Transform = ((Physics.CircleCollider)h.Context).Entity.FindComponent<Transform>(), Collider = (Physics.CircleCollider)h.Context } }).
                    Where(a => a.t.Collider.Entity.Id.Value != lastDriverEntityId).
                    Select(a => new { a, dis = Brivabex.Physics.Vector2D.DistanceSquared(a.t.Transform.Position + a.t.Collider.Center, Transform.Position + Collider.Center) }).OrderByDescending(a => a.dis).
                    Select(a => a.a.t).FirstOrDefault();
                if (minDistHit != null)
                {
                    // Candidate spots sit 10% beyond touching distance. With radii of 0.5 and 0.4
                    // that is 0.99 from the hit's centre.
                    var expand = (minDistHit.Collider.Radius + CircleCollider.Radius) * 1.1f;
                    //计算最近出口
                    var direction = Brivabex.Physics.Vector2D.Normalize(Transform.Position - minDistHit.Transform.Position);
                    // When the centres coincide the direction has length about zero, so a fixed
                    // direction along +X is used instead.
                    if (MathUtils.IsApproximate(direction.Length(), 0f))
                        direction = new Brivabex.Physics.Vector2D(1, 0);
                    var baseAngle = MathUtils.GetRotationAngle(direction);
                    var driver = Scene.FindEntity<Character>((InstanceId)lastDriverEntityId);
                    // Starts from the side facing away from the hit and steps 18 per try over 20
                    // tries, 360 in total.
                    for (int i = 0; i < 20; i++)
                    {
                        var dir = MathUtils.GetRotationDirection(baseAngle + (18) * i);
                        var pos = minDistHit.Transform.Position + minDistHit.Collider.Center + dir * expand - CircleCollider.Center;

                        // A spot is accepted only if the vehicle's circle is free and the driver,
                        // tested with the largest driver radius, could also stand there.
                        if (!Scene.Physics.OverlapCircle(pos + CircleCollider.Center, CircleCollider.Radius, s_vehicleGetOffBlockLayerMask)
                            && !Scene.Physics.OverlapCircle(pos + driver.Collider.Center, DataConfig.Battle.MaxVehicleDriverColliderRadius, CharacterMotionController.NormalBlockLayerMask))
                        {
                            Transform.ApplyEvent(new TransformTeleportedEvent
                            {
                                Position = pos,
                                RotationAngle = Transform.RotationAngle
                            });
                            // If none of the 20 spots is free, the vehicle stays where it is,
                            // still overlapping.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True only while the game is running, the vehicle is driven in momentum state, and its
        /// driver is both driving and allowed to drive.
        /// </summary>
        public bool CanMove()
        {
            return (GameManager.ProcessController.IsGameStarted && !GameManager.ProcessController.IsGameOver) && Vehicle.IsBeingDriven && Vehicle.Driver.VehicleDriver.IsDriving && IsMomentum && Vehicle.Driver.VehicleDriver.CanDriving;
        }

        /// <summary>
        /// Zeroes the magnitude and keeps the direction, so the vehicle coasts down and
        /// OnMoveStopped fires if it was moving. It does nothing while idle.
        /// </summary>
        public void ApplyResetVehicleInputEvent()
        {
            if (State is VehicleMomentumMotionSnapshot motionSnapshot)
            {
                ApplyEvent(new MoveInputChangedEvent()
                {
                    Direction = motionSnapshot.InputDirection,
                    Magnitude = 0
                });
            }
        }

        Timepoint.ISnapshotArgs Predictor.IComponent.CloneState(ComponentSnapshot.IArgs state)
        {
            switch (state)
            {
                // Idle is predicted as momentum with zero input and a zero direction, so
                // prediction can continue without a change of type.
                case VehicleIdleMotionSnapshot _:
                    return new VehicleMomentumMotionPredictiveSnapshot()
                    {
                        InputDirection = new Brivabex.Physics.Vector2D(0, 0),
                        InputMagnitude = 0
                    };
                case VehicleMomentumMotionSnapshot momentumSnapshot:
                    return new VehicleMomentumMotionPredictiveSnapshot()
                    {
                        InputDirection = momentumSnapshot.InputDirection,
                        InputMagnitude = momentumSnapshot.InputMagnitude
                    };
            }
            return null;
        }

        /// <summary>
        /// Only input changes alter the predicted state; null is returned for any other event.
        /// </summary>
        Timepoint.ISnapshotArgs Predictor.IComponent.ApplyEvent(Timepoint.ISnapshotArgs state, Event.IArgs args)
        {
            switch (args)
            {
                case MoveInputChangedEvent moveInputChanged:
                    {
                        var state_ = (VehicleMomentumMotionPredictiveSnapshot)state.Clone();
                        var oldSpeed = state_.InputMagnitude;

                        state_.InputDirection = moveInputChanged.Direction;
                        state_.InputMagnitude = moveInputChanged.Magnitude;

                        if (oldSpeed < 0.001f && state_.InputMagnitude > 0.001f)
                            OnMoveStarted?.Invoke(this);
                        else if (oldSpeed > 0.001f && state_.InputMagnitude < 0.001f)
                            OnMoveStopped?.Invoke(this);

                        return state_;
                    }
            }
            return null;
        }

        /// <summary>
        /// Predicted input follows each MoveVehicleCommand at once, without the server's CanMove
        /// check or its one-command-per-frame limit.
        /// </summary>
        Timepoint.ISnapshotArgs Predictor.IComponent.ReceiveCommand(Timepoint.ISnapshotArgs state, Command.IArgs command)
        {
            switch (command)
            {
                case MoveVehicleCommand moveVehicleCommand:
                    var state_ = (VehicleMomentumMotionPredictiveSnapshot)state.Clone();
                    state_.InputDirection = moveVehicleCommand.Direction;
                    state_.InputMagnitude = moveVehicleCommand.Magnitude;
                    return state_;
            }
            return null;
        }

        Timepoint.ISnapshotArgs Predictor.IComponent.Predict(Timepoint.ISnapshotArgs state, uint time, uint deltaTime)
        {
            var state_ = (VehicleMomentumMotionPredictiveSnapshot)state.Clone();

            // Uses the Transform's predicted state at this time, and sends the resulting events
            // back into the Transform predictor instead of the live Transform.
            var transformState = (TransformSnapshot)Transform.Predictor.GetPredictiveState(time);
            OnUpdate_MomentumMotion(deltaTime, state_, transformState.Position, transformState.RotationAngle, transformState.Velocity, out var movedEvent,
                out var velocityChangedEvent);
            if (movedEvent != null)
                Transform.Predictor.ApplyPredictiveEvent(time, deltaTime, movedEvent);
            if (velocityChangedEvent != null)
                Transform.Predictor.ApplyPredictiveEvent(time, deltaTime, velocityChangedEvent);

            return null;
        }
        
        #endregion
    }
}

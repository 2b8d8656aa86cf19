/*
 * Turns a character's movement input and movement modifiers into position, rotation and velocity
 * events for its Transform, both on the server and in client prediction. On the server, a move
 * command becomes a MoveInputChangedEvent, and OnEventApplied records it in the snapshot along
 * with modifier changes to speed, acceleration, mode, permissions and collision mask. Each update,
 * CalculateTransformEvents uses the current mode to pick a velocity, resolves collisions, and
 * applies the resulting events. The Predictor.IComponent members keep a smaller input-only
 * snapshot and feed the same calculation into the Transform's predictor. Follow mode skips all of
 * this and copies the target's pose in late update.
 */
namespace Brivabex.Protocol.Battle {
    using System;
    using System.Linq;
    using Brivabex.Physics;
    using Brivabex.Protocol.Battle.Physics;

    public sealed class CharacterMotionController : CharacterComponent, Predictor.IComponent {

        /// <summary>
        /// isPredictive is false when raised from the authoritative event path and true when raised
        /// from the prediction path, so a subscriber can see both for the same input change.
        /// </summary>
        public delegate void MoveEventHandler(CharacterMotionController sender, bool isPredictive);

        public delegate void CanMoveChangedEventHandler(CharacterMotionController sender);

        public event MoveEventHandler OnMoveStarted;

        public event MoveEventHandler OnMoveStopped;

        /// <summary>
        /// Raised after any CanMove modifier is added or removed, even when the resolved CanMove
        /// value does not change.
        /// </summary>
        public event CanMoveChangedEventHandler OnCanMoveChanged;

        /// <summary>
        /// Default collision mask, set at initialization and put back when the tunnel mask is
        /// cancelled.
        /// </summary>
        internal static readonly int NormalBlockLayerMask = CollisionLayerUtils.GetBlockableElementMask();
        /// <summary>
        /// Mask used while tunnelling: only the BoundaryBlocker layer blocks the character, so
        /// other blockable elements are passed through.
        /// </summary>
        private static readonly int s_tunnelBlockLayerMask = CollisionLayerUtils.GetMask(CollisionLayer.BoundaryBlocker);

        /// <summary>
        /// Resolves FollowTarget lazily from the snapshot's FollowTargetEntityId.
        /// </summary>
        private CachedProperty<Transform> m_followTarget;
        /// <summary>
        /// Server-only guard so that only the first accepted move command per frame becomes an
        /// input event; OnLateUpdate clears it.
        /// </summary>
        private bool m_serverInputChanged;

        protected override void OnInitialize() {
            base.OnInitialize();

            // The first delegate says whether a cached Transform still fits: with a snapshot, it
            // must be non-null and its Id must equal FollowTargetEntityId; without one, only null
            // fits. The second looks the Transform up in the scene by that id. Both read State
            // when called, so assigning State afterwards is fine.
            m_followTarget = new CachedProperty<Transform>(
                (v) => {
                    var me = State as CharacterMotionControllerSnapshot;
                    if (me != null) {
                        return v != null && v.Id == (InstanceId?)me.FollowTargetEntityId;
                    }
                    return v == null;
                },
                () => {
                    var me = State as CharacterMotionControllerSnapshot;
                    if (me != null) {
                        return Scene.FindEntity<Entity, Transform>((InstanceId)me.FollowTargetEntityId.Value);
                    }
                    return null;
                }
            );

            // Starting state: moving and rotating allowed, MaxSpeed taken from the character
            // template and acceleration from config, each with config min and max bounds, humanoid
            // mode, and the normal collision mask.
            State = new CharacterMotionControllerSnapshot {
                CanMove = new ChangableBooleanProperty {
                    BaseValue = true
                },
                CanRotate = new ChangableBooleanProperty {
                    BaseValue = true
                },
                MaxSpeed = new ChangableFloatProperty {
                    BaseValue = CharacterTemplate.MaxSpeed,
                    MinValue = DataConfig.Battle.MinCharacterMaxSpeed,
                    MaxValue = DataConfig.Battle.MaxCharacterMaxSpeed
                },
                MomentumAcceleration = new ChangableFloatProperty {
                    BaseValue = DataConfig.Battle.BaseCharacterMomentumAcceleration,
                    MinValue = DataConfig.Battle.MinCharacterMomentumAcceleration,
                    MaxValue = DataConfig.Battle.MaxCharacterMomentumAcceleration
                },
                MotionMode = new ChangableEnumProperty {
                    BaseValue = (int)CharacterMotionMode.Humanoid
                },
                CollisionLayerMask = NormalBlockLayerMask
            };

            IsUpdateEnabled = true;
            IsLateUpdateEnabled = true;
        }

        protected override void OnStart() {
            base.OnStart();

            // Server-only subscriptions: a mouse's death and a cat's attack both zero the move
            // input.
            if (IsServer) {
                if (this.Mouse != null) {
                    Life.OnDied += Life_OnDied;
                }

                if (this.Cat != null) {
                    this.Cat.OnAttacked += Cat_OnAttacked;
                }
            }

            // Only a predicting instance listens for teleports, because a jump in position makes
            // the predicted timeline useless.
            if (this.Predictor != null) {
                Transform.OnTeleported += Transform_OnTeleported;
            }
        }

        protected override void OnDestroy() {
            if (IsServer) {
                if (this.Mouse != null) {
                    Life.OnDied -= Life_OnDied;
                }

                if (this.Cat != null) {
                    this.Cat.OnAttacked -= Cat_OnAttacked;
                }
            }

            if (this.Predictor != null) {
                Transform.OnTeleported -= Transform_OnTeleported;
            }

            base.OnDestroy();
        }

        private void Cat_OnAttacked(Cat sender, Character mouse) {
            ApplyResetMoveInputEvent();
        }

        private void Life_OnDied(LifeManager sender, Character killer, DiedEvent.DeathReason reason) {
            ApplyResetMoveInputEvent();
        }

        private void Transform_OnTeleported(Transform sender, Vector2D lastPosition, float lastRotationAngle) {
            if (this.Predictor != null) {
                this.Predictor.ClearPrediction();
            }
        }

        protected override void OnCommandReceived(Command.IArgs args) {
            base.OnCommandReceived(args);

            switch (args) {
                case MoveCharacterCommand moveCommand: {
                        // Commands are dropped while CanMove() is false, and also on clients,
                        // where the input reaches this component through the predictor instead.
                        if (CanMove()) {
                            // After the first command in a frame sets the flag, later commands are
                            // ignored until OnLateUpdate resets it, so at most one input event is
                            // produced per frame.
                            if (IsServer && !m_serverInputChanged) {
                                ApplyEvent(new MoveInputChangedEvent {
                                    Direction = moveCommand.Direction,
                                    Magnitude = moveCommand.Magnitude
                                });

                                m_serverInputChanged = true;
                            }
                        }
                        return;
                    }
            }
        }

        /// <summary>
        /// Authoritative state change for every motion event; both the server and replicated event
        /// application come through here.
        /// </summary>
        protected override void OnEventApplied(Event.IArgs args) {
            base.OnEventApplied(args);

            switch (args) {
                case MoveInputChangedEvent moveInputChanged: {
                        float lastInputMagnitude = TheState.InputMagnitude;
                        TheState.InputDirection = moveInputChanged.Direction;
                        TheState.InputMagnitude = moveInputChanged.Magnitude;

                        // The 0.001 threshold turns magnitude changes into start and stop edges,
                        // e.g. 0 to 0.5 raises OnMoveStarted, 0.5 to 0 raises OnMoveStopped, and
                        // 0.3 to 0.8 raises neither.
                        if (lastInputMagnitude < 0.001f && TheState.InputMagnitude > 0.001f) {
                            OnMoveStarted?.Invoke(this, false);
                        }
                        else if (lastInputMagnitude > 0.001f && TheState.InputMagnitude < 0.001f) {
                            OnMoveStopped?.Invoke(this, false);
                        }
                        return;
                    }

                case MaxSpeedChangedEvent maxSpeedChanged: {
                        TheState.MaxSpeed.AddModifier((InstanceId)maxSpeedChanged.ModifierId, maxSpeedChanged.ModifierType, maxSpeedChanged.ModifierValue);
                        return;
                    }

                case MaxSpeedCancelChangedEvent maxSpeedCancelChanged: {
                        TheState.MaxSpeed.RemoveModifier((InstanceId)maxSpeedCancelChanged.ModifierId);
                        return;
                    }

                // One modifier id registers both the mode and the acceleration modifier, so the
                // matching cancel removes both together.
                case ChangedToMomentumMotionModeEvent changedToMomentumMotionMode: {
                        TheState.MotionMode.AddModifier((InstanceId)changedToMomentumMotionMode.ModifierId, (int)CharacterMotionMode.Momentum);
                        TheState.MomentumAcceleration.AddModifier((InstanceId)changedToMomentumMotionMode.ModifierId, changedToMomentumMotionMode.AccelerationModifierType, changedToMomentumMotionMode.AccelerationModifierValue);
                        return;
                    }

                case CancelChangedToMomentumMotionModeEvent cancelChangedToMomentumMotionMode: {
                        TheState.MotionMode.RemoveModifier((InstanceId)cancelChangedToMomentumMotionMode.ModifierId);
                        TheState.MomentumAcceleration.RemoveModifier((InstanceId)cancelChangedToMomentumMotionMode.ModifierId);
                        return;
                    }

                case ChangedToUniformMotionModeEvent changedToUniformMotionMode: {
                        TheState.MotionMode.AddModifier((InstanceId)changedToUniformMotionMode.ModifierId, (int)CharacterMotionMode.Uniform);
                        return;
                    }

                case CancelChangedToUniformMotionModeEvent cancelChangedToUniformMotionMode: {
                        TheState.MotionMode.RemoveModifier((InstanceId)cancelChangedToUniformMotionMode.ModifierId);
                        return;
                    }

                // Besides the mode modifier, the target id is stored in the snapshot, where
                // m_followTarget's validator detects the change and looks the new target up.
                case ChangedToFollowMotionModeEvent changedToFollowMotionMode: {
                        TheState.MotionMode.AddModifier((InstanceId)changedToFollowMotionMode.ModifierId, (int)CharacterMotionMode.Follow);
                        TheState.FollowTargetEntityId = changedToFollowMotionMode.FollowTargetEntityId;
                        return;
                    }

                case CancelChangedToFollowMotionModeEvent cancelChangedToFollowMotionMode: {
                        TheState.MotionMode.RemoveModifier((InstanceId)cancelChangedToFollowMotionMode.ModifierId);
                        TheState.FollowTargetEntityId = null;
                        return;
                    }

                case CanMoveChangedEvent canMoveChanged: {
                        // If the resolved value becomes false, the stored magnitude is zeroed
                        // directly. This stops the character without going through
                        // MoveInputChangedEvent, so OnMoveStopped is not raised here.
                        TheState.CanMove.AddModifier((InstanceId)canMoveChanged.ModifierId, canMoveChanged.ModifierValue);

                        if (!TheState.CanMove.CalculateValue()) {
                            TheState.InputMagnitude = 0;
                        }

                        // Passes false to both this component's and the Transform's predictor for
                        // this modifier id; the cancel case passes true for the same id.
                        TogglePredictive((InstanceId)canMoveChanged.ModifierId, false);
                        OnCanMoveChanged?.Invoke(this);
                        return;
                    }

                case CanMoveCancelChangedEvent canMoveCancelChanged: {
                        TheState.CanMove.RemoveModifier((InstanceId)canMoveCancelChanged.ModifierId);

                        TogglePredictive((InstanceId)canMoveCancelChanged.ModifierId, true);
                        OnCanMoveChanged?.Invoke(this);
                        return;
                    }

                case CanRotateChangedEvent canRotateChanged: {
                        TheState.CanRotate.AddModifier((InstanceId)canRotateChanged.ModifierId, canRotateChanged.ModifierValue);
                        return;
                    }

                case CanRotateCancelChangedEvent canRotateCancelChanged: {
                        TheState.CanRotate.RemoveModifier((InstanceId)canRotateCancelChanged.ModifierId);
                        return;
                    }

                case MomentumAccelerationChangedEvent momentumAccelerationChanged: {
                        TheState.MomentumAcceleration.AddModifier((InstanceId)momentumAccelerationChanged.ModifierId, momentumAccelerationChanged.ModifierType, momentumAccelerationChanged.ModifierValue);
                        return;
                    }

                case MomentumAccelerationCancelChangedEvent momentumAccelerationCancelChanged: {
                        TheState.MomentumAcceleration.RemoveModifier((InstanceId)momentumAccelerationCancelChanged.ModifierId);
                        return;
                    }

                case MotionModeChangedEvent motionModeChanged: {
                        TheState.MotionMode.AddModifier((InstanceId)motionModeChanged.ModifierId, motionModeChanged.ModifierValue);
                        return;
                    }

                case MotionModeCancelChangedEvent motionModeCancelChanged: {
                        TheState.MotionMode.RemoveModifier((InstanceId)motionModeCancelChanged.ModifierId);
                        return;
                    }

                // The mask is a single field, not a modifier stack, so one cancel restores the
                // normal mask no matter how many tunnel changes were applied.
                case ChangedToTunnelLayerMaskEvent changedToTunnelLayerMask: {
                        TheState.CollisionLayerMask = s_tunnelBlockLayerMask;
                        return;
                    }

                case CancelChangedToTunnelLayerMaskEvent cancelChangedToTunnelLayerMask: {
                        TheState.CollisionLayerMask = NormalBlockLayerMask;
                        return;
                    }
            }

            // Any event type without a case above throws, so every event sent to this component
            // needs a handler here.
            throw new NotSupportedException(args.ToString());
        }

        protected override void OnUpdate() {
            base.OnUpdate();

            if (IsServer) {
                // Runs only on the server; clients move through Predict. Follow mode is handled in
                // OnLateUpdate instead.
                switch (MotionMode) {
                    case CharacterMotionMode.Humanoid:
                    case CharacterMotionMode.Momentum:
                    case CharacterMotionMode.Uniform: {
                            // Uses the live Transform and the stored input; the outputs are null
                            // when nothing changed, so no event is sent for a still character.
                            CalculateTransformEvents(Simulator.DeltaTime,
                                                     Transform.Position,
                                                     Transform.RotationAngle,
                                                     Transform.Velocity,
                                                     TheState.InputDirection,
                                                     TheState.InputMagnitude,
                                                     TheState.CollisionLayerMask,
                                                     out var movedEvent,
                                                     out var velocityChangedEvent);

                            if (movedEvent != null) {
                                Transform.ApplyEvent(movedEvent);
                            }

                            if (velocityChangedEvent != null) {
                                Transform.ApplyEvent(velocityChangedEvent);
                            }
                            return;
                        }

                    case CharacterMotionMode.Follow: return;
                }
            }
        }

        protected override void OnLateUpdate() {
            base.OnLateUpdate();

            if (IsServer) {
                // Reopens the one-command-per-frame window for the next frame.
                m_serverInputChanged = false;

                switch (MotionMode) {
                    case CharacterMotionMode.Follow: {
                            // Copies the target's position and rotation as-is every late update,
                            // with no collision solving and no velocity event.
                            Transform.ApplyEvent(new TransformMovedEvent {
                                Position = FollowTarget.Position,
                                RotationAngle = FollowTarget.RotationAngle
                            });
                            return;
                        }
                }
            }
        }

        /// <summary>
        /// Shared by the server update and by Predict: it only builds events and applies none, so
        /// each caller sends them to the real Transform or to the Transform's predictor. Either out
        /// value is null when its change is below the thresholds.
        /// </summary>
        private void CalculateTransformEvents(uint deltaTime,
                                              Vector2D position,
                                              float rotationAngle,
                                              Vector2D velocity,
                                              Vector2D inputDirection,
                                              float inputMagnitude,
                                              int layerMask,
                                              out TransformMovedEvent movedEvent,
                                              out TransformVelocityChangedEvent velocityChangedEvent
        ) {
            velocityChangedEvent = null;
            movedEvent = null;

            Vector2D newVelocity;
            Vector2D newAcceleration;
            Vector2D faceDirection;

            // A dead character gets zero velocity and faces its input direction; otherwise the
            // motion mode picks the velocity.
            if (Life.IsAlive) {
                switch (MotionMode) {
                    case CharacterMotionMode.Humanoid: {
                            CalculateHumanoidMotion(inputDirection, inputMagnitude, out newVelocity, out newAcceleration, out faceDirection);
                            break;
                        }

                    case CharacterMotionMode.Momentum: {
                            CalculateMomentumMotion(velocity, inputDirection, inputMagnitude, out newVelocity, out newAcceleration, out faceDirection);
                            break;
                        }

                    case CharacterMotionMode.Uniform: {
                            CalculateUniformMotion(velocity, out newVelocity, out newAcceleration, out faceDirection);
                            break;
                        }

                    default: throw new NotSupportedException(MotionMode.ToString());
                }
            }
            else {
                newVelocity = Vector2D.Zero;
                faceDirection = inputDirection;
            }

            // 9.9999994e-11 is about (1e-5)^2, so velocities shorter than about 1e-5 count as zero
            // and skip collision solving.
            if (newVelocity.LengthSquared() > 9.9999994e-11f) {
                // Slide resolution can change newVelocity through ref. The adjusted velocity then
                // decides both the facing and the velocity event.
                var newPosition = CollisionSolver.Solve(Collider, deltaTime, position, CollisionSolver.SolveType.Slide, ref newVelocity, layerMask);
                // The move is emitted only if the solved position really changed; a character
                // pressed against a wall falls through to the turn-in-place branch.
                if (Vector2D.DistanceSquared(newPosition, position) > 9.9999994e-11f) {
                    float newRotationAngle = rotationAngle;

                    // Without rotate permission the character moves but keeps its old angle.
                    if (CanRotate()) {
                        newRotationAngle = MathUtils.GetRotationAngle(newVelocity);
                    }

                    movedEvent = new TransformMovedEvent {
                        Position = newPosition,
                        RotationAngle = newRotationAngle
                    };
                }
                else if (CanMove() && inputMagnitude > 1e-5f) {
                    float newRotationAngle = MathUtils.GetRotationAngle(faceDirection);
                    if (Math.Abs(newRotationAngle - rotationAngle) > 1e-5f) {
                        movedEvent = new TransformMovedEvent {
                            Position = position,
                            RotationAngle = newRotationAngle
                        };
                    }
                }
            }

            // The velocity event is sent only when the new velocity differs from the current one
            // beyond a 0.001 tolerance, which also covers a stop to zero.
            if (!MathUtils.IsApproximate(velocity, newVelocity, 0.001f)) {
                velocityChangedEvent = new TransformVelocityChangedEvent {
                    Velocity = newVelocity
                };
            }
        }

        /// <summary>
        /// Humanoid motion has no inertia: any magnitude at or above 0.001 gives full MaxSpeed
        /// along the input direction, e.g. magnitude 0.2 or 1.0 with MaxSpeed 5 both give speed 5,
        /// and lower magnitudes stop at once.
        /// </summary>
        private void CalculateHumanoidMotion(Vector2D inMoveDirection,
                                             float inMoveMagnitude,
                                             out Vector2D outNewVelocity,
                                             out Vector2D outNewAcceleration,
                                             out Vector2D outNewDirection
        ) {
            outNewAcceleration = Vector2D.Zero;
            outNewDirection = Vector2D.Normalize(inMoveDirection);

            if (inMoveMagnitude < 0.001f) {
                outNewVelocity = Vector2D.Zero;
            }
            else {
                outNewVelocity = outNewDirection * MaxSpeed;
            }
        }

        private void CalculateMomentumMotion(Vector2D velocity,
                                              Vector2D inMoveDirection,
                                              float inMoveMagnitude,
                                              out Vector2D outNewVelocity,
                                              out Vector2D outNewAcceleration,
                                              out Vector2D outNewDirection
        ) {
            outNewDirection = Vector2D.Normalize(inMoveDirection);

            if (inMoveMagnitude < 0.001f) {
                float speed = velocity.Length();

                if (speed > 0.001f) {
                    // With no input, the character brakes against its velocity by at most its
                    // current speed, so it never reverses. With speed 3, acceleration 10 and a 100
                    // ms delta, the step is min(3, 1) = 1, giving speed 2.
                    outNewAcceleration = Vector2D.Normalize(velocity) * -1 * Math.Min(speed, MomentumAcceleration * Simulator.DeltaTime / 1000f);
                    outNewVelocity = velocity + outNewAcceleration;
                }
                else {
                    outNewAcceleration = Vector2D.Zero;
                    outNewVelocity = Vector2D.Zero;
                    return;
                }
            }
            else {
                // With input, acceleration times delta in seconds is added along the input. E.g.
                // velocity (4,0), acceleration 20, 100 ms, input (0,1) gives (4,2), about 4.47,
                // under a MaxSpeed of 5.
                outNewAcceleration = Vector2D.Normalize(inMoveDirection) * MomentumAcceleration * Simulator.DeltaTime / 1000f;
                outNewVelocity = velocity + outNewAcceleration;

                // Over the cap, the speed is scaled back to MaxSpeed, keeping the new heading, and
                // the acceleration is recomputed to match: (5,0) pushed to (7,0) becomes (5,0)
                // with zero acceleration.
                if (outNewVelocity.Length() > MaxSpeed) {
                    outNewVelocity = Vector2D.Normalize(outNewVelocity) * MaxSpeed;
                    outNewAcceleration = outNewVelocity - velocity;
                }
            }

            // In momentum mode the character faces where it is moving, not where input points; the
            // early return above keeps the input direction when it has come to rest.
            outNewDirection = Vector2D.Normalize(outNewVelocity);
        }

        /// <summary>
        /// Keeps the current velocity unchanged and ignores input, so the character coasts in a
        /// straight line until the mode is cancelled.
        /// </summary>
        private void CalculateUniformMotion(Vector2D velocity,
                                            out Vector2D outNewVelocity,
                                            out Vector2D outNewAcceleration,
                                            out Vector2D outNewDirection
        ) {
            outNewVelocity = velocity;
            outNewAcceleration = Vector2D.Zero;
            outNewDirection = Vector2D.Normalize(outNewVelocity);
        }

        public bool CanMove() {
            // Needs a running match, a live character, no banana-peel skating and a true CanMove
            // modifier value; any one failing blocks commands and turning in place.
            return GameManager.ProcessController.IsGameStarted && !GameManager.ProcessController.IsGameOver && Life.IsAlive && !BananaPeelSkater.IsSkating && TheState.CanMove.CalculateValue();
        }

        public bool CanRotate() {
            // Same gates as CanMove except skating, so a skating character can still turn.
            return GameManager.ProcessController.IsGameStarted && !GameManager.ProcessController.IsGameOver && Life.IsAlive && TheState.CanRotate.CalculateValue();
        }

        /// <summary>
        /// Does nothing when this component has no predictor; otherwise the Transform's predictor
        /// is toggled together with this one.
        /// </summary>
        internal void TogglePredictive(InstanceId modifierId, bool isPredictive) {

            if (this.Predictor != null) {
                this.Predictor.TogglePredictive(modifierId, isPredictive);
                this.Transform.Predictor.TogglePredictive(modifierId, isPredictive);
            }
        }

        /// <summary>
        /// Keeps the old direction so the facing is kept, and zeroes only the magnitude;
        /// OnEventApplied then raises OnMoveStopped if the character was moving. Clients ignore the
        /// call.
        /// </summary>
        internal void ApplyResetMoveInputEvent() {
            if (IsServer) {
                ApplyEvent(new MoveInputChangedEvent {
                    Direction = TheState.InputDirection,
                    Magnitude = 0
                });
            }
        }

        /// <summary>
        /// Sent through the character's Motion component. The id is stored as a uint on the wire
        /// and cast back to InstanceId in OnEventApplied.
        /// </summary>
        internal void ApplyCanMoveChangedEvent(InstanceId modifierId, bool canMove) {
            Motion.ApplyEvent(new CanMoveChangedEvent {
                ModifierId = (uint)modifierId,
                ModifierValue = canMove
            });
        }

        internal void ApplyCanMoveCancelChangedEvent(InstanceId modifierId) {
            Motion.ApplyEvent(new CanMoveCancelChangedEvent {
                ModifierId = (uint)modifierId
            });
        }

        internal void ApplyCanRotateChangedEvent(InstanceId modifierId, bool canRotate) {
            Motion.ApplyEvent(new CanRotateChangedEvent {
                ModifierId = (uint)modifierId,
                ModifierValue = canRotate
            });
        }

        internal void ApplyCanRotateCancelChangedEvent(InstanceId modifierId) {
            Motion.ApplyEvent(new CanRotateCancelChangedEvent {
                ModifierId = (uint)modifierId
            });
        }

        /// <summary>
        /// Evaluates the current MaxSpeed modifiers against a base and bounds the caller provides,
        /// not the stored ones.
        /// </summary>
        internal float CalculateMaxSpeed(float baseSpeed, float minSpeed, float maxSpeed) {
            return TheState.MaxSpeed.CalculateValue(baseSpeed, minSpeed, maxSpeed);
        }

        /// <summary>
        /// The predicted snapshot holds only input direction and magnitude; mode, speed and mask
        /// are always read from the authoritative state.
        /// </summary>
        Timepoint.ISnapshotArgs Predictor.IComponent.CloneState(ComponentSnapshot.IArgs state) {
            var source = (CharacterMotionControllerSnapshot)state;
            var snapshot = new CharacterMotionControllerPredictiveSnapshot();
            snapshot.InputDirection = source.InputDirection;
            snapshot.InputMagnitude = source.InputMagnitude;

            return snapshot;
        }

        /// <summary>
        /// Only input events change the predicted state. The clone leaves the earlier snapshot
        /// untouched, and the start and stop events fire with isPredictive true.
        /// </summary>
        Timepoint.ISnapshotArgs Predictor.IComponent.ApplyEvent(Timepoint.ISnapshotArgs state, Event.IArgs args) {
            switch (args) {
                case MoveInputChangedEvent moveInputChanged: {
                        var snapshot = (CharacterMotionControllerPredictiveSnapshot)state.Clone();

                        float lastInputMagnitude = snapshot.InputMagnitude;
                        snapshot.InputDirection = moveInputChanged.Direction;
                        snapshot.InputMagnitude = moveInputChanged.Magnitude;

                        if (lastInputMagnitude < 0.001f && snapshot.InputMagnitude > 0.001f) {
                            OnMoveStarted?.Invoke(this, true);
                        }
                        else if (lastInputMagnitude > 0.001f && snapshot.InputMagnitude < 0.001f) {
                            OnMoveStopped?.Invoke(this, true);
                        }

                        return snapshot;
                    }
            }

            return null;
        }

        /// <summary>
        /// Applies local input right away, without the CanMove check or the once-per-frame limit
        /// that the server uses.
        /// </summary>
        Timepoint.ISnapshotArgs Predictor.IComponent.ReceiveCommand(Timepoint.ISnapshotArgs state, Command.IArgs command) {
            switch (command) {
                case MoveCharacterCommand moveCharacter: {
                        var snapshot = (CharacterMotionControllerPredictiveSnapshot)state.Clone();
                        snapshot.InputDirection = moveCharacter.Direction;
                        snapshot.InputMagnitude = moveCharacter.Magnitude;
                        return snapshot;
                    }
            }

            return null;
        }

        /// <summary>
        /// Advances one predicted step: it reads the Transform's predicted pose at time, runs the
        /// same calculation as the server with the current collision mask, and writes the results
        /// into the Transform's predictor. It returns null in every branch.
        /// </summary>
        Timepoint.ISnapshotArgs Predictor.IComponent.Predict(Timepoint.ISnapshotArgs state, uint time, uint deltaTime) {
            if (MotionMode == CharacterMotionMode.Follow) {
                return null;
            }
            else {
                var motionState = (CharacterMotionControllerPredictiveSnapshot)state.Clone();
                var transformState = (TransformSnapshot)Transform.Predictor.GetPredictiveState(time);
                CalculateTransformEvents(deltaTime,
                                         transformState.Position,
                                         transformState.RotationAngle,
                                         transformState.Velocity,
                                         motionState.InputDirection,
                                         motionState.InputMagnitude,
                                         TheState.CollisionLayerMask,
                                         out var movedEvent,
                                         out var velocityChangedEvent);

                if (movedEvent != null) {
                    Transform.Predictor.ApplyPredictiveEvent(time, deltaTime, movedEvent);
                }

                if (velocityChangedEvent != null) {
                    Transform.Predictor.ApplyPredictiveEvent(time, deltaTime, velocityChangedEvent);
                }

                return null;
            }
        }

        /// <summary>
        /// With a predictor, reads the predicted input at the current simulator time; without one,
        /// reads the authoritative stored input.
        /// </summary>
        public Vector2D GetPredictiveInputDirection() {
            if (this.Predictor == null) {
                return TheState.InputDirection;
            }
            else {
                var state = (CharacterMotionControllerPredictiveSnapshot)this.Predictor.GetPredictiveState(this.Simulator.Time);
                return state.InputDirection;
            }
        }

        public float GetPredictiveInputMagnitude() {
            if (this.Predictor == null) {
                return TheState.InputMagnitude;
            }
            else {
                var state = (CharacterMotionControllerPredictiveSnapshot)this.Predictor.GetPredictiveState(this.Simulator.Time);
                return state.InputMagnitude;
            }
        }

        private CharacterMotionControllerSnapshot TheState => (CharacterMotionControllerSnapshot)State;

        /// <summary>
        /// Computed from the modifiers on every read, so it always reflects modifiers added or
        /// removed by events.
        /// </summary>
        public float MaxSpeed => TheState.MaxSpeed.CalculateValue();

        public float MomentumAcceleration => TheState.MomentumAcceleration.CalculateValue();

        /// <summary>
        /// The enum modifier's integer result is cast to CharacterMotionMode;
        /// CalculateTransformEvents throws on any value it has no case for.
        /// </summary>
        public CharacterMotionMode MotionMode => (CharacterMotionMode)TheState.MotionMode.CalculateValue();

        public Vector2D InputDirection => TheState.InputDirection;

        public float InputMagnitude => TheState.InputMagnitude;

        public Transform FollowTarget => m_followTarget.GetValue();
    }
}

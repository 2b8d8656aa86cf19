/*
 * Holds a 2D position, rotation and velocity in a TransformSnapshot, seeded from settings in
 * OnInitialize. Authoritative events handled in OnEventApplied mutate that state and raise OnMoved
 * or OnTeleported. When FollowEntityId is set, Position, RotationAngle and Velocity read through
 * the followed Transform. The followed transform is found through a cached lookup, and its OnMoved
 * is re-raised as this transform's. On non-server instances a Predictor is attached. The
 * Predictor.IComponent members compute new states on clones rather than in place, and a teleport
 * clears the prediction.
 */
using Brivabex.Physics;
using static Brivabex.Protocol.Battle.Timepoint;

namespace Brivabex.Protocol.Battle
{
    public sealed class Transform : BattleComponent, Predictor.IComponent
    {
        public delegate void OnMovedEventHandler(Transform sender, Vector2D lastPosition, float lastRotationAngle);

        CachedProperty<Transform> m_followTransform;
        public event OnMovedEventHandler OnMoved;
        public event OnMovedEventHandler OnTeleported;

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // The predicate keeps the cached transform valid only while it matches the current
            // follow target, and keeps a null cache valid only while nothing is followed. For
            // example, if FollowEntityId changes from 5 to 9, the cached transform with id 5 fails
            // the check, and the factory looks up entity 9. The factory yields null when that
            // entity or its Transform is missing.
            m_followTransform = new CachedProperty<Transform>(
                v => TheState.FollowEntityId.HasValue ? v?.Id.Value == TheState.FollowEntityId && TheState.FollowEntityId.HasValue : v == null,
                () => TheState.FollowEntityId.HasValue
                    ? Scene.FindEntity((InstanceId) TheState.FollowEntityId.Value)?.FindComponent<Transform>()
                    : null);

            TransformSettings settings = (TransformSettings) Settings;
            // Velocity and FollowEntityId keep their defaults here.
            State = new TransformSnapshot()
            {
                Position = settings.Position,
                RotationAngle = settings.RotationAngle
            };

            if (!IsServer)
                AddPredictor();
        }

        protected override void OnStart()
        {
            base.OnStart();

            if (Predictor != null)
                OnTeleported += Transform_OnTeleported;
        }

        protected override void OnDestroy()
        {
            // This must happen before base.OnDestroy, which removes the predictor. Afterwards
            // Predictor would be null, and the handler would stay subscribed.
            if (Predictor != null)
                OnTeleported -= Transform_OnTeleported;

            base.OnDestroy();
        }

        void Transform_OnTeleported(Transform sender, Vector2D lastPosition, float lastRotationAngle)
        {
            if (Predictor != null)
                Predictor.ClearPrediction();
        }

        protected override void OnEventApplied(Event.IArgs args)
        {
            base.OnEventApplied(args);
            switch (args)
            {
                case TransformMovedEvent e:
                    // The previous values come from this component's own stored state, not from a
                    // followed transform.
                    ChangePosition(e.Position, e.RotationAngle, false, out Vector2D lastPositionForMove, out float lastRotationAngleForMove);
                    OnMoved?.Invoke(this, lastPositionForMove, lastRotationAngleForMove);
                    break;
                case TransformTeleportedEvent e:
                    ChangePosition(e.Position, e.RotationAngle, true, out Vector2D lastPositionForTeleport, out float lastRotationAngleForTeleport);
                    OnTeleported?.Invoke(this, lastPositionForTeleport, lastRotationAngleForTeleport);
                    break;
                case TransformVelocityChangedEvent e:
                    TheState.Velocity = e.Velocity;
                    break;
                case TransformFollowEntityChangedEvent e:
                    // Read before FollowEntityId changes, so this resolves the transform being
                    // left.
                    Transform oldFollowTransform = FollowTransform;
                    if (oldFollowTransform != null)
                        oldFollowTransform.OnMoved -= FollowTransform_OnMoved;

                    TheState.FollowEntityId = e.FollowEntityId;
                    // When following stops, the last followed pose is copied into the own state,
                    // so Position does not jump back to an outdated stored value.
                    if (!e.FollowEntityId.HasValue && oldFollowTransform != null)
                    {
                        TheState.Position = oldFollowTransform.Position;
                        TheState.RotationAngle = oldFollowTransform.RotationAngle;
                    }

                    // Read again after the id change: the cache check now fails, and the new
                    // target (or null) is resolved.
                    if (FollowTransform != null)
                        FollowTransform.OnMoved += FollowTransform_OnMoved;
                    break;
            }
        }

        void FollowTransform_OnMoved(Transform sender, Vector2D lastPosition, float lastRotationAngle)
        {
            // Forwards the followed transform's previous pose, but names this transform as the
            // sender.
            OnMoved?.Invoke(this, lastPosition, lastRotationAngle);
        }

        void ChangePosition(Vector2D position, float rotationAngle, bool isTeleported, out Vector2D lastPosition, out float lastRotationAngle)
        {
            lastPosition = TheState.Position;
            lastRotationAngle = TheState.RotationAngle;
            TheState.Position = position;
            TheState.RotationAngle = rotationAngle;
            TheState.IsTeleported = isTeleported;
        }

        internal void ApplyTransformRotatedEvent(float rotationAngle)
        {
            // Emits a teleport only for a real rotation change. It keeps the current Position,
            // which may come from a followed transform.
            if (!MathUtils.IsApproximate(rotationAngle, RotationAngle))
            {
                TransformTeleportedEvent e = new TransformTeleportedEvent()
                {
                    Position = Position,
                    RotationAngle = rotationAngle,
                };
                ApplyEvent(e);
            }
        }

        internal void ApplyTransformTeleportedEvent(Vector2D position, float rotationAngle)
        {
            TransformTeleportedEvent e = new TransformTeleportedEvent()
            {
                Position = position,
                RotationAngle = rotationAngle,
            };
            ApplyEvent(e);
        }

        #region Predictor.IComponent
        ISnapshotArgs Predictor.IComponent.CloneState(ComponentSnapshot.IArgs state)
        {
            // Cloning keeps predicted copies from sharing the state object.
            return ((ISnapshotArgs) state).Clone();
        }

        ISnapshotArgs Predictor.IComponent.ApplyEvent(ISnapshotArgs state, Event.IArgs args)
        {
            return OnEventApplied((TransformSnapshot) state, args);
        }

        private TransformSnapshot OnEventApplied(TransformSnapshot state, Event.IArgs args)
        {
            // Every change is made on a clone, so the state passed in by the predictor is never
            // altered.
            TransformSnapshot result = state.Clone();
            switch (args)
            {
                case TransformMovedEvent e:
                    result.Position = e.Position;
                    result.RotationAngle = e.RotationAngle;
                    result.IsTeleported = false;
                    return result;
                case TransformTeleportedEvent e:
                    result.Position = e.Position;
                    result.RotationAngle = e.RotationAngle;
                    result.IsTeleported = true;
                    return result;
                case TransformVelocityChangedEvent e:
                    result.Velocity = e.Velocity;
                    return result;
                case TransformFollowEntityChangedEvent e:
                    uint? oldFollowEntityId = result.FollowEntityId;
                    result.FollowEntityId = e.FollowEntityId;
                    if (!e.FollowEntityId.HasValue && oldFollowEntityId.HasValue)
                    {
                        // This uses the old target's current scene pose, not its predicted one.
                        var oldFollowTransform = Scene.FindEntity((InstanceId)oldFollowEntityId.Value)?.FindComponent<Transform>();
                        if (oldFollowTransform != null)
                        {
                            result.Position = oldFollowTransform.Position;
                            result.RotationAngle = oldFollowTransform.RotationAngle;
                        }
                    }
                    return result;
            }
            // Event types not handled above give null.
            return null;
        }

        ISnapshotArgs Predictor.IComponent.ReceiveCommand(ISnapshotArgs state, Command.IArgs command)
        {
            return null;
        }

        ISnapshotArgs Predictor.IComponent.Predict(ISnapshotArgs state, uint time, uint deltaTime)
        {
            return null;
        }

        public Vector2D GetPredictivePosition()
        {
            if (Predictor == null)
                return Position;
            else
            {
                // The cast assumes the predictor only ever holds TransformSnapshot states.
                TransformSnapshot state = (TransformSnapshot) Predictor.GetPredictiveState(Simulator.Time);
                // When the followed entity exists, the result comes from its predictive position,
                // so chains of following resolve to the end of the chain. When it is missing, the
                // stored position is used instead.
                if (state.FollowEntityId.HasValue)
                {
                    Entity followEntity = Scene.FindEntity((InstanceId)state.FollowEntityId.Value);
                    if (followEntity != null)
                        return followEntity.FindComponent<Transform>().GetPredictivePosition();
                }
                return state.Position;
            }
                
        }

        public float GetPredictiveRotationAngle()
        {
            if (Predictor == null)
                return RotationAngle;
            else
            {
                TransformSnapshot state = (TransformSnapshot) Predictor.GetPredictiveState(Simulator.Time);
                // Same resolution as GetPredictivePosition, but for the rotation angle.
                if (state.FollowEntityId.HasValue)
                {
                    Entity followEntity = Scene.FindEntity((InstanceId)state.FollowEntityId.Value);
                    if (followEntity != null)
                        return followEntity.FindComponent<Transform>().GetPredictiveRotationAngle();
                }
                return state.RotationAngle;
            }
                
        }
        #endregion

        TransformSnapshot TheState
        {
            // The cast relies on OnInitialize having set State to a TransformSnapshot.
            get { return (TransformSnapshot) State; }
        }

        public Vector2D Position
        {
            // A followed transform's position fully overrides the own stored position. Rotation
            // and velocity below follow the same rule.
            get { return FollowTransform != null ? FollowTransform.Position : TheState.Position; }
        }

        public float RotationAngle
        {
            get { return FollowTransform != null ? FollowTransform.RotationAngle : TheState.RotationAngle; }
        }

        public Vector2D Velocity
        {
            get { return FollowTransform != null ? FollowTransform.Velocity : TheState.Velocity; }
        }

        public bool IsStatic
        {
            // Read from settings on every call, not stored in the state.
            get { return ((TransformSettings) Settings).IsStatic; }
        }

        Transform FollowTransform
        {
            get { return m_followTransform.GetValue(); }
        }
    }
}

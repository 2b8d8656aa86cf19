/*
 * Serialized transform settings and snapshots, plus transform events, for battle entities.
 * TransformSnapshot supports the Timepoint snapshot operations. Extrapolate moves the position
 * forward by velocity. Interpolate blends toward a later snapshot. IsApproximate decides whether
 * two snapshots are close enough to treat as equal.
 */
using System;
using Brivabex.Physics;
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class TransformSettings : SimulatorObject.ISettings
    {
        [ProtoField(1)]
        public Vector2D Position;

        [ProtoField(2)]
        public float RotationAngle;

        [ProtoField(3)]
        public bool IsStatic;
    }

    [ProtoMessage]
    public class TransformSnapshot : ComponentSnapshot.IArgs, Timepoint.ISnapshotArgs
    {
        [ProtoField(1)]
        public Vector2D Position;

        [ProtoField(2)]
        public float RotationAngle;

        [ProtoField(3)]
        public Vector2D Velocity;

        [ProtoField(4, Rule = ProtoFieldRule.Optional)]
        public uint? FollowEntityId;

        [ProtoField(5)]
        public bool IsTeleported;

        /// <summary>
        /// Copies each field into a new snapshot, so changing the copy's fields leaves this one
        /// unchanged.
        /// </summary>
        internal TransformSnapshot Clone()
        {
            return new TransformSnapshot
            {
                Position = Position,
                RotationAngle = RotationAngle,
                Velocity = Velocity,
                FollowEntityId = FollowEntityId,
                IsTeleported = IsTeleported
            };
        }

        Timepoint.ISnapshotArgs Timepoint.ISnapshotArgs.Clone()
        {
            return Clone();
        }

        Timepoint.ISnapshotArgs Timepoint.ISnapshotArgs.Extrapolate(int deltaTime)
        {
            // With zero velocity the position cannot change, so the same instance is returned
            // rather than a copy, and callers share it.
            if (Velocity.LengthSquared() == 0)
            {
                return this;
            }
            else
            {
                // Velocity is scaled by deltaTime / 1000. For example, velocity (2, 0) with
                // deltaTime 500 moves the position by (1, 0).
                var position = Position + Velocity * deltaTime / 1000;
                return new TransformSnapshot
                {
                    Position = position,
                    RotationAngle = RotationAngle,
                    Velocity = Velocity,
                    FollowEntityId = FollowEntityId,
                    IsTeleported = IsTeleported
                };
            }
        }

        Timepoint.ISnapshotArgs Timepoint.ISnapshotArgs.Interpolate(int time, int previousTime, Timepoint.ISnapshotArgs nextSnapshot, int nextTime)
        {
            // lambda is 0 at previousTime and 1 at nextTime. Example: previousTime 0, nextTime
            // 100, time 75, with the cap not below 100: remainingTime 25, totalTime 100, lambda
            // 0.75. When the gap exceeds DataConfig.Battle.ServerSimulatorDeltaTime, totalTime is
            // capped, so lambda reaches 0 only once time is within that cap of nextTime.
            var remainingTime = nextTime - time;
            var totalTime = Math.Min(nextTime - previousTime, DataConfig.Battle.ServerSimulatorDeltaTime);
            var lambda = 1 - 1f * remainingTime / totalTime;
            var snapshot = (TransformSnapshot)nextSnapshot;
            // If the next snapshot is a teleport, the position holds at this snapshot's value
            // instead of sliding across the jump. Rotation and velocity are still blended, while
            // FollowEntityId and IsTeleported come from this earlier snapshot.
            var position = snapshot.IsTeleported ? Position : MathUtils.Lerp(Position, snapshot.Position, lambda);
            return new TransformSnapshot
            {
                Position = position,
                RotationAngle = MathUtils.Lerp(RotationAngle, snapshot.RotationAngle, lambda),
                Velocity = MathUtils.Lerp(Velocity, snapshot.Velocity, lambda),
                FollowEntityId = FollowEntityId,
                IsTeleported = IsTeleported
            };
        }

        bool Timepoint.ISnapshotArgs.IsApproximate(Timepoint.ISnapshotArgs snapshot)
        {
            // Position and rotation are compared within configured tolerances, FollowEntityId must
            // match exactly, and Velocity and IsTeleported are ignored.
            var other = (TransformSnapshot)snapshot;
            var positionIsApproximate = MathUtils.IsApproximate(Position, other.Position, DataConfig.Battle.PositionErrorTolerance);
            var rotationAngleIsApproximate = MathUtils.IsApproximate(RotationAngle, other.RotationAngle, DataConfig.Battle.RotationAngleErrorTolerance);
            return positionIsApproximate && rotationAngleIsApproximate
                && FollowEntityId == other.FollowEntityId;
        }
    }

    public class TransformMovedEvent : Event.IArgs
    {
        public Vector2D Position;

        public float RotationAngle;
    }

    public class TransformTeleportedEvent : Event.IArgs
    {
        public Vector2D Position;

        public float RotationAngle;
    }

    public class TransformVelocityChangedEvent : Event.IArgs
    {
        public Vector2D Velocity;
    }

    /// <summary>
    /// Unlike the three events above, this one carries ProtoMessage attributes.
    /// </summary>
    [ProtoMessage]
    public class TransformFollowEntityChangedEvent : Event.IArgs
    {
        [ProtoField(1, Rule = ProtoFieldRule.Optional)]
        public uint? FollowEntityId;
    }
}

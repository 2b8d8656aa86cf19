/*
 * Steers the player's current character along a nav-mesh path to a fixed position. Each tick
 * follows the same flow as ApproachItemState, without the moved-target check, since the goal
 * cannot move. The path is planned once in OnEnter. A failed search leaves the follower null,
 * which makes every OnUpdate return null.
 */
using Brivabex.Physics;

namespace Brivabex.Protocol.Battle.AI
{
    class ApproachPositionState : StateMachine.State
    {
        public ApproachPositionState(Vector2D target)
        {
            m_target = target;
        }

        protected internal override void OnEnter()
        {
            base.OnEnter();

            m_source = Owner.Player.CharacterManager.CurrentCharacter;
            var result = Owner.Scene.NavMesh.FindPath(m_source.Collider.Position, m_target, out var pathNodes);
            if (result == PathFinding.FindPathResult.Success)
            {
                m_pathFollower = new PathFollower(m_source, pathNodes);
            }
            else
                Owner.LogWarning("Failed to find path {0} -> {1}", m_source.Collider.Position, m_target);
        }

        protected internal override StateMachine.State OnUpdate()
        {
            if (m_pathFollower == null)
                return null;

            var pathEnd = m_pathFollower.Path[m_pathFollower.Path.Count - 1];
            // Arrival is tested against the path end rather than m_target. With a stop distance of
            // 1 the squared limit is 1, so a character 0.9 away (0.81) counts as arrived.
            var distanceSquared = Vector2D.DistanceSquared(pathEnd, m_source.Collider.Position);
            var stopDistanceSquared = DataConfig.Battle.AI.ApproachPositionStopDistance * DataConfig.Battle.AI.ApproachPositionStopDistance;
            if (distanceSquared < stopDistanceSquared)
            {
                // A stop command is sent only while input magnitude is non-zero, so a character
                // that is already idle gets no repeated commands.
                if (m_source.Motion.InputMagnitude > 0)
                {
                    Owner.Simulator.DispatchCommand(m_source.Motion, new MoveCharacterCommand
                    {
                        Direction = m_source.Motion.InputDirection,
                        Magnitude = 0,
                    });
                }
                return null;
            }

            var succeed = m_pathFollower.FindNextPoint(m_source.Collider.Position, m_source.Motion.MaxSpeed, out var nextPoint);
            if (!succeed)
            {
                return null;
            }

            var faceDirection = Vector2D.Normalize(nextPoint - m_source.Collider.Position);
            // Magnitude is always 1, full input, whatever the remaining distance.
            var magnitude = 1;

            Owner.Simulator.DispatchCommand(m_source.Motion, new MoveCharacterCommand
            {
                Direction = faceDirection,
                Magnitude = magnitude,
            });

            return base.OnUpdate();
        }

        private Character m_source;
        private Vector2D m_target;
        private PathFollower m_pathFollower;
    }
}

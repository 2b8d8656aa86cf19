/*
 * Steers the player's current character along a nav-mesh path toward where a target character
 * stood when OnEnter planned it. Each update ends the chase if the target has moved more than a
 * threshold from the path end, or if the chaser has reached that end. Otherwise it dispatches a
 * full-magnitude move command toward the follower's next point.
 */
using Brivabex.Physics;

namespace Brivabex.Protocol.Battle.AI
{
    class ChaseCharacterState : StateMachine.State
    {
        public ChaseCharacterState(Character target)
        {
            m_target = target;
        }

        protected internal override void OnEnter()
        {
            base.OnEnter();

            m_source = Owner.Player.CharacterManager.CurrentCharacter;
            var result = Owner.Scene.NavMesh.FindPath(m_source.Collider.Position, m_target.Collider.Position, out var pathNodes);
            if (result == PathFinding.FindPathResult.Success)
            {
                m_pathFollower = new PathFollower(m_source, pathNodes);
            }
            else
                Owner.LogWarning("Failed to find path {0} -> {1}", m_source.Collider.Position, m_target.Collider.Position);
        }

        protected internal override StateMachine.State OnUpdate()
        {
            if (m_pathFollower == null)
                return null;

            // If target moves, stop chasing.
            var pathEnd = m_pathFollower.Path[m_pathFollower.Path.Count - 1];
            // Squared distances avoid a square root: with a threshold of 2 the limit is 4, so a
            // target now 2.5 from the path end (6.25) ends the chase.
            var distanceSquared = Vector2D.DistanceSquared(pathEnd, m_target.Collider.Position);
            var distanceThresholdSquared = DataConfig.Battle.AI.ChaseCharacterDistanceErrorThreshold * DataConfig.Battle.AI.ChaseCharacterDistanceErrorThreshold;
            if (distanceSquared > distanceThresholdSquared)
            {
                // Unlike the approach states, this state dispatches no zero-magnitude command here
                // or on arrival, so nothing resets the last move input.
                return null;
            }

            distanceSquared = Vector2D.DistanceSquared(pathEnd, m_source.Collider.Position);
            var stopDistanceSquared = DataConfig.Battle.AI.ChaseCharacterStopDistance * DataConfig.Battle.AI.ChaseCharacterStopDistance;
            if (distanceSquared < stopDistanceSquared)
            {
                return null;
            }

            var succeed = m_pathFollower.FindNextPoint(m_source.Collider.Position, m_source.Motion.MaxSpeed, out var nextPoint);
            if (!succeed)
            {
                return null;
            }

            var faceDirection = Vector2D.Normalize(nextPoint - m_source.Collider.Position);
            var magnitude = 1;

            Owner.Simulator.DispatchCommand(m_source.Motion, new MoveCharacterCommand
            {
                Direction = faceDirection,
                Magnitude = magnitude,
            });

            return base.OnUpdate();
        }

        private Character m_source;
        private Character m_target;
        private PathFollower m_pathFollower;
    }
}

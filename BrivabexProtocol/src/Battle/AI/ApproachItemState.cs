/*
 * Steers the player's current character along a nav-mesh path toward an item. OnEnter plans the
 * path once, from the positions at that moment. Each OnUpdate then gives up if the item has
 * drifted from the path end and stops the character near that end. Otherwise it dispatches a
 * full-magnitude move command toward the follower's next point.
 */
using Brivabex.Physics;

namespace Brivabex.Protocol.Battle.AI
{
    class ApproachItemState : StateMachine.State
    {
        public ApproachItemState(Item target)
        {
            m_target = target;
        }

        protected internal override void OnEnter()
        {
            base.OnEnter();

            m_source = Owner.Player.CharacterManager.CurrentCharacter;
            // If the search fails, m_pathFollower stays null, so every OnUpdate returns null at
            // once.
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

            // If target was moved, stop approaching.
            var pathEnd = m_pathFollower.Path[m_pathFollower.Path.Count - 1];
            // This relies on the path holding at least one node. Squared distances are compared to
            // avoid square roots: with a threshold of 0.5 the limit is 0.25, so an item now 0.6
            // from the path end (0.36) ends the approach.
            var distanceSquared = Vector2D.DistanceSquared(pathEnd, m_target.Collider.Position);
            var distanceThresoldSquared = DataConfig.Battle.AI.ApproachItemDistanceErrorThreshold * DataConfig.Battle.AI.ApproachItemDistanceErrorThreshold;
            if (distanceSquared > distanceThresoldSquared)
            {
                // Only a character that is still moving is halted; it keeps its input direction
                // and its magnitude is set to zero.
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

            distanceSquared = Vector2D.DistanceSquared(pathEnd, m_source.Collider.Position);
            var stopDistanceSquared = DataConfig.Battle.AI.ApproachItemStopDistance * DataConfig.Battle.AI.ApproachItemStopDistance;
            if (distanceSquared < stopDistanceSquared)
            {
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

            // The lookahead is the character's max speed. If no next point is found, the update
            // returns null without dispatching a move.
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
        private Item m_target;
        private PathFollower m_pathFollower;
    }
}

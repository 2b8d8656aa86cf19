/*
 * Shared base for the rule-based agents. Subclasses fill a reused candidate list taken from
 * CreateActions and screen skills through CanUseSkill. They then pick the highest-scoring
 * candidate with GetBestAction, which uses their own GetActionScore.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace Brivabex.Protocol.Battle.AI
{
    abstract class SimpleAgent : Agent
    {
        protected SimpleAgent(Character character)
        {
            m_character = character;
        }

        /// <summary>
        /// Clears and returns the same list on every call, so candidates from a previous decision
        /// never leak into the next one.
        /// </summary>
        protected IList<Action> CreateActions()
        {
            m_actions.Clear();
            return m_actions;
        }

        /// <summary>
        /// Throws on an empty list. The strict greater-than keeps the earliest candidate on ties:
        /// scores 2, 5, 5 pick the second.
        /// </summary>
        protected Action GetBestAction(SimpleObservation observation)
        {
            if (m_actions.Count == 0)
                throw new InvalidOperationException();

            Action bestAction = m_actions[0];
            float bestScore = GetActionScore(bestAction, observation);
            for (var i = 1; i < m_actions.Count; i++)
            {
                Action curAction = m_actions[i];
                float curScore = GetActionScore(curAction, observation);
                if (curScore > bestScore)
                {
                    bestAction = curAction;
                    bestScore = curScore;
                }
            }

            return bestAction;
        }

        protected bool CanUseSkill(Skill skill, SimpleObservation observation)
        {
            if (!skill.CanUseSkill())
                return false;

            // After the skill's own check, each listed type needs a situational condition as well.
            // Any other skill type is never treated as usable.
            switch (skill)
            {
                case AddAoeBuffs addAoeBuff:
                    return addAoeBuff.QueryTargets().Any();
                case Battle.Dash dash:
                case Flash flash:
                    return observation.GetNearestEnemy(DataConfig.Battle.AI.ViewRadius) != null;
                case LoadItem _:
                case Push _:
                case Slingshot _:
                case ThrowItem _:
                    return observation.GetNearestEnemy(m_character.FieldOfView.Radius) != null;
                case PerceiveEnemies _:
                    // Perception is only worth using when no enemy is within the AI view radius.
                    return observation.GetNearestEnemy(DataConfig.Battle.AI.ViewRadius) == null;
            }

            return false;
        }
        protected abstract float GetActionScore(Action action, SimpleObservation observation);

        protected Character Character { get => m_character; }

        private Character m_character;

        private List<Action> m_actions = new List<Action>();
    }
}

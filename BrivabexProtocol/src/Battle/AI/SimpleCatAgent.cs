/*
 * Chooses a cat's next action at each decision. It collects candidates: continuing a patrol,
 * usable skills, chasing a visible mouse, eating cheese, drinking an SP potion when SP is short,
 * and a fresh random patrol. It then either explores with a uniform random pick or exploits by
 * scoring them. Scores come from the player score table, cached at construction, plus a bonus for
 * continuing the current action that fades with time.
 */
using System;
using Brivabex.Physics;

namespace Brivabex.Protocol.Battle.AI
{
    class SimpleCatAgent : SimpleAgent
    {
        public SimpleCatAgent(Cat cat) : base(cat.Character)
        {
            m_killMouseScore = DataConfig.Battle.PlayerScores.FindElement(PlayerScoreReason.Kill).Score;
            m_eatCheeseScore = DataConfig.Battle.PlayerScores.FindElement(PlayerScoreReason.EatCheese).Score;
            m_drinkSPPotionScore = DataConfig.Battle.PlayerScores.FindElement(PlayerScoreReason.DrinkSPPotion).Score;
        }

        public override Action GetBestAction(Observation observation)
        {
            if (!Cat.Motion.CanMove())
                return IdleAction.Default;

            var actions = CreateActions();
            var simpleObservation = (SimpleObservation)observation;

            // The previous patrol instance is re-added only while the cat is farther than the stop
            // distance from its point. Reusing the same object keeps its elapsed time counting in
            // SimpleEnv.
            if (simpleObservation.Action is PatrolAction patrolAction && Vector2D.DistanceSquared(Cat.Transform.Position, patrolAction.Position) >
                DataConfig.Battle.AI.ApproachPositionStopDistance * DataConfig.Battle.AI.ApproachPositionStopDistance)
                actions.Add(patrolAction);

            if (CanUseSkill(Cat.CharacterSkill, simpleObservation))
                actions.Add(new UseSkillAction(Cat.CharacterSkill));

            if (Cat.PlayerSkill != null)
                if (CanUseSkill(Cat.PlayerSkill, simpleObservation))
                    actions.Add(new UseSkillAction(Cat.PlayerSkill));

            var enemy = simpleObservation.GetNearestEnemy(Cat.FieldOfView.Radius);
            if (enemy != null)
            {
                actions.Add(new ChaseMouseAction(enemy.Mouse));
            }

            // A cheese already being eaten stays the target instead of a search for the nearest
            // one.
            if (Cat.CheeseEater.IsEatingCheese)
            {
                actions.Add(new EatCheeseAction(Cat.CheeseEater.Cheese));
            }
            else
            {
                var cheese = simpleObservation.GetNearestEatableCheese();
                if (cheese != null)
                    actions.Add(new EatCheeseAction(cheese));
            }

            if (Cat.SkillManager.SP < Cat.SkillManager.MaxSP)
            {
                var potion = simpleObservation.GetNearestSPPotion();
                if (potion != null)
                    actions.Add(new DrinkPotionAction(potion));
            }

            // This patrol is added every time, so the list is never empty when Choice or
            // GetBestAction runs.
            actions.Add(new PatrolAction(simpleObservation.GetRandomPosition()));

            var probability = Cat.Random.Range(0.0f, 1.0f);
            // With no previous action, or a draw under the exploration rate (rate 0.1, draw 0.05),
            // the pick is uniform. The SimpleObservation-typed argument selects the scoring
            // overload in SimpleAgent.
            if (simpleObservation.Action == null || probability < DataConfig.Battle.AI.ActionExplorationRate)
                return Cat.Random.Choice(actions);
            else
                return GetBestAction(simpleObservation);
        }

        protected override float GetActionScore(Action action, SimpleObservation observation)
        {
            var score = 0.0f;

            if (action.IsSameAction(observation.Action))
            {
                // Linear decay floored at zero: base 10 with attenuation 0.01 gives 5 after 500
                // time units and 0 from 1000 on.
                score += Math.Max(0.0f, DataConfig.Battle.AI.ContinueActionBaseScore - observation.ActionElapsedTime *
                    DataConfig.Battle.AI.ContinueActionScoreAttenuation);
            }

            switch (action)
            {
                case UseSkillAction _:
                    score += DataConfig.Battle.AI.UseSkillActionScore;
                    break;
                case ChaseMouseAction _:
                    score += m_killMouseScore;
                    break;
                case EatCheeseAction _:
                    score += m_eatCheeseScore;
                    break;
                case DrinkPotionAction _:
                    score += m_drinkSPPotionScore;
                    break;
            }

            return score;
        }

        private Cat Cat { get => Character.Cat; }

        private uint m_killMouseScore;
        private uint m_eatCheeseScore;
        private uint m_drinkSPPotionScore;
    }
}

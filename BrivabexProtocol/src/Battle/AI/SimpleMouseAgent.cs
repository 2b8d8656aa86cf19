/*
 * Chooses a mouse's next action. It keeps the previous action only while it still applies, and
 * adds usable skills. It adds cheese pick-up or delivery candidates depending on whether it
 * carries cheese, an SP potion when SP is short, and a fresh random patrol. It then explores
 * randomly or exploits by score. Picking up and delivering cheese share the transport score, so
 * both count toward the same goal.
 */
using System;
using Brivabex.Physics;

namespace Brivabex.Protocol.Battle.AI
{
    class SimpleMouseAgent : SimpleAgent
    {
        public SimpleMouseAgent(Mouse mouse) : base(mouse.Character)
        {
            m_transportCheeseScore = DataConfig.Battle.PlayerScores.FindElement(PlayerScoreReason.Transport).Score;
            m_drinkSPPotionScore = DataConfig.Battle.PlayerScores.FindElement(PlayerScoreReason.DrinkSPPotion).Score;
        }

        public override Action GetBestAction(Observation observation)
        {
            // A dead or immobile mouse idles without building any candidates.
            if (!Mouse.Motion.CanMove() || Mouse.Life.IsDead)
                return IdleAction.Default;

            var actions = CreateActions();
            var simpleObservation = (SimpleObservation)observation;

            if (simpleObservation.Action != null)
                switch (simpleObservation.Action)
                {
                    // A pick-up is kept only while its cheese is still idle and the mouse carries
                    // nothing; a transport is kept only while the mouse is carrying.
                    case PickUpCheeseAction pickUpCheeseAction:
                        if (pickUpCheeseAction.Cheese.IsIdle && Mouse.CheeseTransporter.IsNotTransportingCheese)
                            actions.Add(pickUpCheeseAction);
                        break;
                    case TransportCheeseAction transportCheeseAction:
                        if (Mouse.CheeseTransporter.IsTransportingCheese)
                            actions.Add(transportCheeseAction);
                        break;
                    case PatrolAction patrolAction:
                        // A patrol continues until the mouse comes within the stop distance of its
                        // point.
                        if (Vector2D.DistanceSquared(Mouse.Transform.Position, patrolAction.Position) > 
                            DataConfig.Battle.AI.ApproachPositionStopDistance * DataConfig.Battle.AI.ApproachPositionStopDistance)
                            actions.Add(patrolAction);
                        break;
                }

            if (CanUseSkill(Mouse.CharacterSkill, simpleObservation))
                actions.Add(new UseSkillAction(Mouse.CharacterSkill));

            if (Mouse.PlayerSkill != null)
                if (CanUseSkill(Mouse.PlayerSkill, simpleObservation))
                    actions.Add(new UseSkillAction(Mouse.PlayerSkill));

            if (Mouse.CheeseTransporter.IsNotTransportingCheese)
            {
                // There are two pick-up candidates: the cheese farthest from any cat and the
                // nearest cheese. They may be the same cheese, held in two separate action
                // objects.
                var cheese = simpleObservation.GetSafestTransportableCheese();
                if (cheese != null)
                    actions.Add(new PickUpCheeseAction(cheese));

                cheese = simpleObservation.GetNearestTransportableCheese();
                if (cheese != null)
                    actions.Add(new PickUpCheeseAction(cheese));
            }
            else
            {
                // While carrying, the target is the storage spot whose nearest cat is farthest
                // away.
                var spot = simpleObservation.GetSafestCheeseStorageSpot();
                if (spot != null)
                    actions.Add(new TransportCheeseAction(spot));
            }

            if (Mouse.SkillManager.SP < Mouse.SkillManager.MaxSP)
            {
                var potion = simpleObservation.GetNearestSPPotion();
                if (potion != null)
                    actions.Add(new DrinkPotionAction(potion));
            }

            // This patrol is always added, so the list has at least one entry for Choice and
            // GetBestAction.
            actions.Add(new PatrolAction(simpleObservation.GetRandomPosition()));

            var probability = Mouse.Random.Range(0.0f, 1.0f);
            if (simpleObservation.Action == null || probability < DataConfig.Battle.AI.ActionExplorationRate)
                return Mouse.Random.Choice(actions);
            else
                return GetBestAction(simpleObservation);
        }

        protected override float GetActionScore(Action action, SimpleObservation observation)
        {
            var score = 0.0f;

            if (action.IsSameAction(observation.Action))
            {
                // The continuation bonus shrinks linearly and is floored at zero: base 10,
                // attenuation 0.02 and 300 elapsed give 4.
                var scoreOffset = Math.Max(0.0f, DataConfig.Battle.AI.ContinueActionBaseScore - observation.ActionElapsedTime * 
                    DataConfig.Battle.AI.ContinueActionScoreAttenuation);
                score += scoreOffset;
            }

            switch (action)
            {
                case UseSkillAction _:
                    score += DataConfig.Battle.AI.UseSkillActionScore;
                    break;
                // Both halves of a delivery earn the transport score. Patrol and unlisted actions
                // earn only the continuation bonus.
                case PickUpCheeseAction _:
                case TransportCheeseAction _:
                    score += m_transportCheeseScore;
                    break;
                case DrinkPotionAction _:
                    score += m_drinkSPPotionScore;
                    break;
            }

            return score;
        }

        private Mouse Mouse { get => Character.Mouse; }

        private uint m_transportCheeseScore;
        private uint m_drinkSPPotionScore;
    }
}

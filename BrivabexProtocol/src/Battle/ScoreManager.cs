/*
 * Awards per-player scores by watching the simulator's applied events. On the server only, OnStart
 * hooks Simulator.OnEventApplied and OnDestroy unhooks it; the dispatcher passes each potion,
 * death, cheese and movement event to a handler that checks whether it concerns this player's
 * current character. Handlers pick a reason, read its values from DataConfig.Battle.PlayerScores
 * and apply a PlayerScoreChangedEvent, sometimes on another player's ScoreManager. Combo chains
 * and cooldowns are found by scanning earlier events in Simulator.EventStream, including earlier
 * score events. OnEventApplied is where the snapshot score changes and listeners are told.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brivabex.Protocol.Battle
{
    public sealed class ScoreManager : PlayerComponent
    {
        public delegate void PlayerScoreChangedEventHandler(ScoreManager sender, PlayerScoreReason reason, uint scoreChanged);
        public delegate void TeamScoreChangedEventHandler(ScoreManager sender);

        public event PlayerScoreChangedEventHandler OnPlayerScoreChanged;
        public event TeamScoreChangedEventHandler OnTeamScoreChanged;

        /// <summary>
        /// Per character id, the event time from which the next movement check may run; read and
        /// updated by CanDetect.
        /// </summary>
        private SortedList<uint, uint> m_eventDetects = new SortedList<uint, uint>();

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // State holds the score snapshot; TheState casts it back, so State must stay a
            // PlayerScoreSnapshot.
            State = new PlayerScoreSnapshot();
        }

        protected override void OnStart()
        {
            base.OnStart();

            // Scores are decided only where IsServer holds; the same check in OnDestroy keeps
            // subscribe and unsubscribe paired.
            if (IsServer)
            {
                Simulator.OnEventApplied += OnSimulatorEventApplied;
            }
        }

        protected override void OnDestroy()
        {
            if (IsServer)
            {
                Simulator.OnEventApplied -= OnSimulatorEventApplied;
            }

            base.OnDestroy();
        }

        /// <summary>
        /// Args of any other type are ignored here.
        /// </summary>
        private void OnSimulatorEventApplied(Event @event)
        {
            switch (@event.Args)
            {
                case SPPotionDrunkEvent e1:
                    OnSimulatorEventApplied_SPPotionDrunk(@event); break;
                case DiedEvent e1:
                    OnSimulatorEventApplied_Died(@event, e1); break;
                case CheeseEatingCompletedEvent e1:
                    OnSimulatorEventApplied_CheeseEatingCompletedEvent(@event, e1); break;
                case CheeseTransportAbortedEvent e1:
                    OnSimulatorEventApplied_CheeseTransportAbortedEvent(@event, e1); break;
                case TransformMovedEvent e1:
                    OnSimulatorEventApplied_TransformMovedEvent(@event, e1); break;
                case CheeseTransportCompletedEvent e1:
                    OnSimulatorEventApplied_CheeseTransportCompleted(@event, e1); break;
            }
        }

        private void OnSimulatorEventApplied_SPPotionDrunk(Event @event)
        {
            if (@event.Sender is SkillManager sm && CurrentCharacterId == sm.Character.Id.Value)
            {
                PlayerScoreTemplate score = DataConfig.Battle.PlayerScores.FindElement(PlayerScoreReason.DrinkSPPotion);
                // The count starts at 1 for this drink and adds earlier drinks by the same
                // character. The break test runs before counting each event, so the scan stops
                // once DrinkSPPotionCount - 1 earlier drinks are counted or when it reaches an
                // earlier DrinkSPPotion score from this manager, and drinks beyond that score are
                // not counted again. With a count of 3, a drink that sees two earlier uncounted
                // drinks totals 3 and scores.
                int scoreCounter = 1 + CountEventsBefore(@event,
                    e1 => e1.Sender is SkillManager sm1 && CurrentCharacterId == sm1.Character.Id.Value && e1.Args is SPPotionDrunkEvent,
                    (e1, c) => c >= (score.DrinkSPPotionCount - 1) ? true : (e1.Sender == this && e1.Args is PlayerScoreChangedEvent sc && sc.Reason == PlayerScoreReason.DrinkSPPotion));


                if (scoreCounter >= score.DrinkSPPotionCount)
                {
                    ApplyScoreChangedEvent(PlayerScoreReason.DrinkSPPotion);
                }
            }
        }

        /// <summary>
        /// A kill by the current character always scores Kill. The scan then finds the first
        /// kill-chain score event from this manager and upgrades one step if it lies within that
        /// step's duration. For example, a Kill at 100 with DoubleKillDuration 5 gives DoubleKill
        /// for a death at 104 but nothing at 106.
        /// </summary>
        private void OnSimulatorEventApplied_Died(Event @event, DiedEvent e)
        {
            if (e.KillerEntityId.HasValue && CurrentCharacterId == e.KillerEntityId)
            {
                ApplyScoreChangedEvent(PlayerScoreReason.Kill);

                ForEachEventsBefore(@event, e1 =>
                {
                    if (e1.Sender == this && e1.Args is PlayerScoreChangedEvent sc)
                    {
                        switch (sc.Reason)
                        {
                            case PlayerScoreReason.Kill:
                                {
                                    PlayerScoreTemplate score = DataConfig.Battle.PlayerScores.FindElement(PlayerScoreReason.DoubleKill);
                                    if (e1.Time + score.DoubleKillDuration >= @event.Time)
                                    {
                                        ApplyScoreChangedEvent(score);
                                    }
                                    return true;
                                }
                            case PlayerScoreReason.DoubleKill:
                                {
                                    PlayerScoreTemplate score = DataConfig.Battle.PlayerScores.FindElement(PlayerScoreReason.TrippleKill);
                                    if (e1.Time + score.TrippleKillDuration >= @event.Time)
                                    {
                                        ApplyScoreChangedEvent(score);
                                    }
                                    return true;
                                }
                            case PlayerScoreReason.TrippleKill:
                                {
                                    PlayerScoreTemplate score = DataConfig.Battle.PlayerScores.FindElement(PlayerScoreReason.QuadrupleKill);
                                    if (e1.Time + score.QuadrupleKillDuration >= @event.Time)
                                    {
                                        ApplyScoreChangedEvent(score);
                                    }
                                    return true;
                                }
                            case PlayerScoreReason.QuadrupleKill:
                                {
                                    PlayerScoreTemplate score = DataConfig.Battle.PlayerScores.FindElement(PlayerScoreReason.QuintupleKill);
                                    if (e1.Time + score.QuintupleKillDuration >= @event.Time)
                                    {
                                        ApplyScoreChangedEvent(score);
                                    }
                                    return true;
                                }
                            // QuintupleKill is the top of the chain: the scan ends without another
                            // award.
                            case PlayerScoreReason.QuintupleKill:
                                return true;
                        }
                    }

                    // Any event older than QuintupleKillDuration ends the scan, whatever step the
                    // chain is at.
                    PlayerScoreTemplate score2 = DataConfig.Battle.PlayerScores.FindElement(PlayerScoreReason.QuintupleKill);
                    if (e1.Time + score2.QuintupleKillDuration < @event.Time)
                        return true;

                    return false;
                });
            }
        }

        private void OnSimulatorEventApplied_CheeseTransportCompleted(Event @event, CheeseTransportCompletedEvent e)
        {
            if (@event.Sender is Cheese && CurrentCharacterId == e.TransporterEntityId)
            {
                ApplyScoreChangedEvent(PlayerScoreReason.Transport);

                // Unlike kills, the transport chain has no time window. It ends only at the
                // current character's last death, which resets it, or at the first transport-chain
                // score from this manager, which upgrades one step up to QuintupleTransport.
                ForEachEventsBefore(@event, e1 =>
                {
                    if (e1.Args is DiedEvent && e1.Sender is LifeManager sm && sm.Character.Id.Value == CurrentCharacterId)
                        return true;

                    if (e1.Sender == this && e1.Args is PlayerScoreChangedEvent sc)
                    {
                        switch (sc.Reason)
                        {
                            case PlayerScoreReason.Transport:
                                ApplyScoreChangedEvent(PlayerScoreReason.DoubleTransport); return true;
                            case PlayerScoreReason.DoubleTransport:
                                ApplyScoreChangedEvent(PlayerScoreReason.TrippleTransport); return true;
                            case PlayerScoreReason.TrippleTransport:
                                ApplyScoreChangedEvent(PlayerScoreReason.QuadrupleTransport); return true;
                            case PlayerScoreReason.QuadrupleTransport:
                                ApplyScoreChangedEvent(PlayerScoreReason.QuintupleTransport); return true;
                            case PlayerScoreReason.QuintupleTransport:
                                return true;
                        }
                    }

                    return false;
                });

                Character transporter = Scene.FindEntity<Character>(e.TransporterEntityId);
                // Distances are measured between collider centres (position plus collider offset);
                // a cat counts as near when the transporter is inside that cat's FieldOfView
                // radius.
                bool anyCatsNear = Scene.Cats.Where(c => (transporter.Transform.Position + transporter.Collider.Center - (c.Transform.Position + c.Collider.Center)).Length() < c.FieldOfView.Radius).Any();
                if (anyCatsNear)
                    ApplyScoreChangedEvent(PlayerScoreReason.CompleteTransportUnderCatsNose);
            }
        }

        /// <summary>
        /// Only the CheeseEater of the current character scores; the event's own fields are not
        /// read.
        /// </summary>
        private void OnSimulatorEventApplied_CheeseEatingCompletedEvent(Event @event, CheeseEatingCompletedEvent e)
        {
            if (@event.Sender is CheeseEater sm && sm.Character.Id.Value == CurrentCharacterId)
            {
                ApplyScoreChangedEvent(PlayerScoreReason.EatCheese);
            }
        }

        /// <summary>
        /// Credits the player whose character made the current character abort a cheese transport
        /// close to a storage spot.
        /// </summary>
        private void OnSimulatorEventApplied_CheeseTransportAbortedEvent(Event @event, CheeseTransportAbortedEvent e)
        {
            if (@event.Sender is CheeseTransporter transporter && transporter.Character.Id.Value == CurrentCharacterId)
            {
                Character interrupter = Scene.FindTarget(e.InterrupterEntityId);
                // With no interrupter, or when the reported interrupter is this player's own
                // character, the nearest cat whose collider centre lies within the transporter's
                // FieldOfView radius is credited instead; with no such cat nothing scores.
                if (interrupter == null || interrupter == CharacterManager.CurrentCharacter)
                {
                    interrupter = Scene.Cats
                        .Select(c => new { c, Distance = (transporter.Transform.Position + transporter.Collider.Center - (c.Transform.Position + c.Collider.Center)).Length() })
                        .Where(a => a.Distance < transporter.FieldOfView.Radius)
                        .OrderBy(a => a.Distance)
                        .Select(a => a.c)
                        .FirstOrDefault()?.Character;

                    if (interrupter == null)
                        return;
                }

                PlayerScoreTemplate score = DataConfig.Battle.PlayerScores.FindElement(PlayerScoreReason.ForceToAbortCheeseTransport);
                // The abort only scores within ForceToAbortCheeseTransportQueryRadius of some
                // cheese storage spot, measured between collider centres.
                bool anyStogeNear = Scene.CheeseStorageSpots.Where(spot => (transporter.Transform.Position + transporter.Collider.Center - (spot.Transform.Position + spot.Collider.Center)).Length() < score.ForceToAbortCheeseTransportQueryRadius).Any();
                if (anyStogeNear)
                {
                    // Counts the interrupter's earlier ForceToAbort scores against this character
                    // that are still inside the cooldown. The scan stops after one is found or at
                    // the first event whose cooldown has run out, so any count above zero blocks
                    // the award.
                    int cooldownCounter = CountEventsBefore(@event,
                        e1 => e1.Sender == interrupter.Player.ScoreManager && e1.Args is PlayerScoreChangedEvent sc && sc.Reason == PlayerScoreReason.ForceToAbortCheeseTransport && sc.EffectEntityId == CurrentCharacterId && e1.Time + score.ForceToAbortCheeseTransportCooldownDuration > @event.Time,
                        (e1, c) => c > 0 ? true : e1.Time + score.ForceToAbortCheeseTransportCooldownDuration <= @event.Time);

                    // The score is applied on the interrupter's ScoreManager, with the current
                    // character as the affected entity.
                    if (cooldownCounter == 0)
                        interrupter.Player.ScoreManager.ApplyScoreChangedEvent(score, CurrentCharacterId);
                }
            }
        }

        /// <summary>
        /// Only moves of the current character's own Transform are checked; cats look for chases
        /// and every other character for escapes.
        /// </summary>
        private void OnSimulatorEventApplied_TransformMovedEvent(Event @event, TransformMovedEvent e)
        {
            if (@event.Sender is Transform && ((Transform)@event.Sender).Entity.Id == CurrentCharacterId)
            {
                Character character = Scene.FindEntity<Character>(((Transform)@event.Sender).Entity.Id);
                if (character.IsCat)
                    CatChase(character, @event);
                else
                    MouseEscape(character, @event);
            }
        }

        /// <summary>
        /// Throttles movement checks per character. The first call stores the event time itself and
        /// passes; later calls fail while the stored time is ahead of the event, and otherwise
        /// store time plus EventDetectInterval. With an interval of 10: t=5 passes and stores 5,
        /// t=6 passes and stores 16, t=12 fails, t=16 passes.
        /// </summary>
        private bool CanDetect(Character character, Event @event)
        {
            if (!m_eventDetects.TryGetValue(character.Id.Value, out uint time))
            {
                m_eventDetects.Add(character.Id.Value, @event.Time);
            }
            else
            {
                if (time > @event.Time)
                    return false;

                m_eventDetects[character.Id.Value] = @event.Time + DataConfig.Battle.EventDetectInterval;
            }
            return true;
        }

        /// <summary>
        /// A chase scores when a mouse is within ChaseDistance now but was farther, or had no known
        /// distance, PositionRouteSavingInterval earlier, as reported by ViewManager.QueryDistance.
        /// </summary>
        private void CatChase(Character cat, Event @event)
        {
            if (!CanDetect(cat, @event))
                return;

            PlayerScoreTemplate score = DataConfig.Battle.PlayerScores.FindElement(PlayerScoreReason.Chase);
            var mice = Scene.Mice.Where(m => (cat.Transform.Position + cat.Collider.Center - m.Transform.Position - m.Collider.Center).Length() < score.ChaseDistance);
            if (!mice.Any())
                return;

            foreach (var mouse in mice)
            {
                float? oldDist = GameManager.ViewManager.QueryDistance(cat.Transform, mouse.Transform, @event.Time - DataConfig.Battle.PositionRouteSavingInterval);
                if (oldDist == null || oldDist.Value > score.ChaseDistance)
                {
                    bool hasDone = false;
                    // Per-mouse cooldown: an earlier Chase score from the cat's manager against
                    // this mouse, still inside ChaseCooldownDuration, blocks the award. The scan
                    // stops at it or at the first event whose cooldown would have expired.
                    ForEachEventsBefore(@event, e1 =>
                    {
                        uint expireTime = e1.Time + score.ChaseCooldownDuration;
                        if (e1.Sender == cat.Player.ScoreManager && e1.Args is PlayerScoreChangedEvent sc && sc.Reason == PlayerScoreReason.Chase && sc.EffectEntityId == mouse.Character.Id.Value && expireTime > @event.Time)
                        {
                            hasDone = true;
                            return true;
                        }

                        if (expireTime <= @event.Time)
                            return true;

                        return false;
                    });

                    if (!hasDone)
                    {
                        // The score goes to the cat's ScoreManager, with the mouse as the affected
                        // entity.
                        cat.Player.ScoreManager.ApplyScoreChangedEvent(score, mouse.Character.Id.Value);
                    }
                }
            }
        }

        /// <summary>
        /// An escape needs at least one cat, every cat farther than EscapeStartDistance now, and
        /// every cat at a known distance below EscapeStartDistance PositionRouteSavingInterval
        /// earlier; an unknown earlier distance rules the escape out.
        /// </summary>
        private void MouseEscape(Character mouse, Event @event)
        {
            if (!CanDetect(mouse, @event) || Scene.Cats.Count == 0)
                return;

            PlayerScoreTemplate score = DataConfig.Battle.PlayerScores.FindElement(PlayerScoreReason.Escape);
            int farEnoughCount = Scene.Cats.Where(c => (mouse.Transform.Position + mouse.Collider.Center - c.Transform.Position - c.Collider.Center).Length() > score.EscapeStartDistance).Count();
            if (farEnoughCount != Scene.Cats.Count)
                return;

            int nearEnoughCount = 0;
            foreach (Cat cat in Scene.Cats)
            {
                float? oldDist = GameManager.ViewManager.QueryDistance(mouse.Transform, cat.Transform, @event.Time - DataConfig.Battle.PositionRouteSavingInterval);
                if (oldDist != null && oldDist.Value < score.EscapeStartDistance)
                    nearEnoughCount++;
            }

            if (nearEnoughCount != Scene.Cats.Count)
                return;

            bool hasEscape = false;
            // Same cooldown scan as for chases, but any earlier Escape score from the mouse's
            // manager within EscapeCooldownDuration blocks, whatever it concerned.
            ForEachEventsBefore(@event, e1 =>
            {
                uint expireTime = e1.Time + score.EscapeCooldownDuration;
                if (e1.Sender == mouse.Player.ScoreManager && e1.Args is PlayerScoreChangedEvent sc && sc.Reason == PlayerScoreReason.Escape && expireTime > @event.Time)
                {
                    hasEscape = true;
                    return true;
                }

                if (expireTime <= @event.Time)
                    return true;

                return false;
            });

            if (!hasEscape)
            {
                mouse.Player.ScoreManager.ApplyScoreChangedEvent(score);
            }
        }

        private void ForEachEventsBefore(Event @event, Func<Event, bool> breakCondition)
        {
            Simulator.EventStream.FindEventBefore(@event, e => breakCondition(e));
        }

        /// <summary>
        /// The break condition gets the running count and runs before the count test, so the event
        /// that ends the scan is never counted.
        /// </summary>
        private int CountEventsBefore(Event @event, Func<Event, bool> countCondition, Func<Event, int, bool> breakCondition)
        {
            int result = 0;
            Simulator.EventStream.FindEventBefore(@event, e =>
            {
                if (breakCondition(e, result))
                    return true;

                if (countCondition(e))
                    result++;

                return false;
            });
            return result;
        }

        /// <summary>
        /// Like CountEventsBefore, but stops at the first match and reports only whether one was
        /// found; the break condition again runs first.
        /// </summary>
        private bool HasEventsBefore(Event @event, Func<Event, bool> checkCondition, Func<Event, bool> breakCondition)
        {
            bool result = false;
            Simulator.EventStream.FindEventBefore(@event, e =>
            {
                if (breakCondition(e))
                    return true;

                if (checkCondition(e))
                {
                    result = true;
                    return true;
                }

                return false;
            });
            return result;
        }

        private void ApplyScoreChangedEvent(PlayerScoreReason reason)
        {
            PlayerScoreTemplate score = DataConfig.Battle.PlayerScores.FindElement(reason);
            ApplyScoreChangedEvent(score);
        }

        /// <summary>
        /// Builds a PlayerScoreChangedEvent from the template's id and score and hands it to
        /// ApplyEvent; the score itself changes in OnEventApplied.
        /// </summary>
        private void ApplyScoreChangedEvent(PlayerScoreTemplate score, uint? effectEntityId = null)
        {
            var playerEvent = new PlayerScoreChangedEvent()
            {
                Reason = score.Id,
                ScoreChanged = score.Score,
                EffectEntityId = effectEntityId
            };

            ApplyEvent(playerEvent);
        }

        /// <summary>
        /// Player score events add ScoreChanged to the snapshot; team score events add exactly one,
        /// regardless of their content; other argument types throw NotSupportedException.
        /// </summary>
        protected override void OnEventApplied(Event.IArgs args)
        {
            base.OnEventApplied(args);

            switch (args)
            {
                case PlayerScoreChangedEvent playerEvent:
                    TheState.Score += playerEvent.ScoreChanged;
                    OnPlayerScoreChanged?.Invoke(this, playerEvent.Reason, playerEvent.ScoreChanged);
                    break;

                case TeamScoreChangedEvent teamEvent:
                    TheState.TeamScore++;
                    OnTeamScoreChanged?.Invoke(this);
                    break;
                default:
                    throw new NotSupportedException(args.ToString());
            }
        }

        /// <summary>
        /// Null when there is no current character; comparing it with a non-null id then gives
        /// false, so those handler checks do not pass.
        /// </summary>
        private uint? CurrentCharacterId => CharacterManager.CurrentCharacter?.Id.Value;
        private PlayerScoreSnapshot TheState => (PlayerScoreSnapshot)State;

        public uint Score => TheState.Score;
        public uint TeamScore => TheState.TeamScore;
    }
}

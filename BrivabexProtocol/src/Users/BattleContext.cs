/*
 * Turns a user's quick-battle, layout and world-ranking requests into events and replays those
 * events onto the battle snapshot. The public command methods only read State: each asks
 * User.CreateEvent for an event, sets a result code and payload, and returns it. State changes
 * only when OnApplyEvent routes an event to a private handler, and most handlers ignore events
 * without a success code. A battle's life is kept in State.LastBattle: an applied event creates
 * it, a started event adds room connection details, a completed event stores the game result and
 * score, and an aborted event or a vanished room clears it.
 */
using System.Linq;
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.BattleLobbies;
using Brivabex.Protocol.Characters;
using Brivabex.Protocol.EventSourcing;
using Brivabex.Protocol.Messages;
using Event = Brivabex.Protocol.EventSourcing.Event;
using Character = Brivabex.Protocol.Characters.Character;

namespace Brivabex.Protocol.Users
{
    public sealed class BattleContext : GameplayContext<BattleSnapshot>
    {
        /// <summary>
        /// The snapshot passed here becomes State, so every handler below writes into that same
        /// object.
        /// </summary>
        internal BattleContext(UserEntity user, BattleSnapshot snapshot) : base(user, snapshot)
        {
        }

        /// <summary>
        /// Always reports Ok; the new LastBattle is created only when this event is applied, and it
        /// replaces any earlier one.
        /// </summary>
        public QuickBattleAppliedEvent ApplyQuickBattle(BattleGameplay gameplayMode, BattleRoomSize roomSize, uint lobbyId, bool isTraining)
        {
            QuickBattleAppliedEvent ret = User.CreateEvent<QuickBattleAppliedEvent>();
            ret.GameplayMode = gameplayMode;
            ret.RoomSize = roomSize;
            ret.LobbyId = lobbyId;
            ret.IsTraining = isTraining;
            ret.R = QuickBattleAppliedEvent.Result.Ok;
            return ret;
        }

        /// <summary>
        /// Succeeds only while an application exists; clearing LastBattle is left to the handler.
        /// </summary>
        public QuickBattleAbortedEvent AbortQuickBattle()
        {
            QuickBattleAbortedEvent ret = User.CreateEvent<QuickBattleAbortedEvent>();
            if (State.LastBattle == null)
            {
                ret.R = QuickBattleAbortedEvent.Result.NoApplicationExist;
            }
            else
            {
                ret.R = QuickBattleAbortedEvent.Result.Ok;
            }
            return ret;
        }

        /// <summary>
        /// Maps the matchmaking renewal result onto a start event. Only RoomCreated yields Ok,
        /// copying server address, port, login token, scene and room id for the handler to store. A
        /// renewal result of Ok means the user is still queued, and the lack-of-cats, lack-of-mice
        /// and lobby-full figures are passed on.
        /// </summary>
        public QuickBattleStartedEvent StartQuickBattle(QuickBattleApplicationRenewaledEvent e)
        {
            QuickBattleStartedEvent ret = User.CreateEvent<QuickBattleStartedEvent>();
            // If LastBattle exists but e is null, no branch sets R, so it keeps the value
            // CreateEvent produced.
            if (State.LastBattle == null)
            {
                ret.R = QuickBattleStartedEvent.Result.NoApplicationExist;
            }
            else if (e != null)
            {
                switch (e.R)
                {
                    case QuickBattleApplicationRenewaledEvent.Result.Ok:
                        ret.R = QuickBattleStartedEvent.Result.InQueue;
                        ret.LackOfCats = e.LackOfCats;
                        ret.LackOfMice = e.LackOfMice;
                        ret.IsLobbyFull = e.IsLobbyFull;
                        break;
                    case QuickBattleApplicationRenewaledEvent.Result.RoomCreated:
                        ret.R = QuickBattleStartedEvent.Result.Ok;
                        ret.ServerHost = e.ServerAddress;
                        ret.ServerPort = e.ServerPort;
                        ret.LoginToken = e.LoginToken;
                        ret.SceneName = e.SceneName;
                        ret.RoomId = e.RoomId;
                        break;
                    case QuickBattleApplicationRenewaledEvent.Result.RoomPreparing:
                        ret.R = QuickBattleStartedEvent.Result.RoomPreparing;
                        break;
                    case QuickBattleApplicationRenewaledEvent.Result.NoApplicationExist:
                        ret.R = QuickBattleStartedEvent.Result.NoApplicationExist;
                        break;
                    default:
                        // A renewal result not listed above throws instead of producing an event.
                        throw new System.NotSupportedException(e.R.ToString());
                }
            }
            return ret;
        }

        /// <summary>
        /// The checks run in a fixed order: no battle, a result already stored, a battle not in the
        /// Start state, no acknowledgement, then the acknowledgement itself. A stored result comes
        /// back as HasGameResult, and the handler scores only Ok events, so calling again after
        /// completion does not count the battle twice.
        /// </summary>
        public QuickBattleCompletedEvent CompleteQuickBattle(QueryQuickBattleResultAck ack = null)
        {
            QuickBattleCompletedEvent ret = User.CreateEvent<QuickBattleCompletedEvent>();
            var lastBattle = State.LastBattle;
            if (lastBattle == null)
            {
                ret.R = QuickBattleCompletedEvent.Result.LastBattleNotExist;
            }
            else if (lastBattle.GameResult != null)
            {
                ret.R = QuickBattleCompletedEvent.Result.HasGameResult;
                ret.GameResult = lastBattle.GameResult;
            }
            else if (lastBattle.State != BattleSnapshot.BattleInfo.BattleState.Start)
            {
                ret.R = QuickBattleCompletedEvent.Result.GameNotStart;
            }
            else if (ack == null)
            {
                // Without an ack there is nothing to judge, so no result is known yet.
                ret.R = QuickBattleCompletedEvent.Result.NoGameResult;
            }
            else
            {
                switch (ack.R)
                {
                    case QueryQuickBattleResultAck.Result.Ok:
                        // An ack for another room is reported as LastBattleNotExist; the handler
                        // ignores that code, so LastBattle stays as it is.
                        if (lastBattle.RoomId != ack.RoomId)
                        {
                            ret.R = QuickBattleCompletedEvent.Result.LastBattleNotExist;
                            break;
                        }
                        // Only Complete results are checked for this user's entry; other types are
                        // accepted as they are, and the handler then stores them without adding
                        // score.
                        if (ack.GameResult.Type == GameResultType.Complete)
                        {
                            // A result in which this user is missing or appears only as an AI
                            // is refused.
                            var myScore = ack.GameResult.PlayerScores.FirstOrDefault(p => p.UserId == User.UserId && !p.IsAI);
                            if (myScore == null)
                            {
                                ret.R = QuickBattleCompletedEvent.Result.InvalidGameResult;
                                break;
                            }
                            ret.GameResult = ack.GameResult;
                            ret.R = QuickBattleCompletedEvent.Result.Ok;
                        }
                        else
                        {
                            ret.GameResult = ack.GameResult;
                            ret.R = QuickBattleCompletedEvent.Result.Ok;
                        }
                        break;
                    case QueryQuickBattleResultAck.Result.RoomNotExist:
                        // BattleRoomNotExist makes the handler drop LastBattle.
                        ret.R = QuickBattleCompletedEvent.Result.BattleRoomNotExist;
                        break;
                    case QueryQuickBattleResultAck.Result.NoGameResult:
                        ret.R = QuickBattleCompletedEvent.Result.NoGameResult;
                        break;
                    default:
                        throw new System.NotSupportedException(ack.R.ToString());
                }
            }
            return ret;
        }

        /// <summary>
        /// Rejects a null or empty layout; otherwise the text travels in the event and is written
        /// to State.BattleLayout when applied.
        /// </summary>
        public BattleLayoutSavedEvent SaveBattleLayout(SaveBattleLayout request)
        {
            BattleLayoutSavedEvent ret = User.CreateEvent<BattleLayoutSavedEvent>();
            if (string.IsNullOrEmpty(request.Layout))
                ret.R = BattleLayoutSavedEvent.Result.LayoutIsEmpty;
            else
            {
                ret.Layout = request.Layout;
                ret.R = BattleLayoutSavedEvent.Result.Ok;
            }
            return ret;
        }

        /// <summary>
        /// A null ack leaves R at the value from CreateEvent; only Ok carries a ranking.
        /// </summary>
        public WorldRankingUpdatedEvent UpdateWorldRanking(QueryWorldRankingAck ack)
        {
            WorldRankingUpdatedEvent ret = User.CreateEvent<WorldRankingUpdatedEvent>();
            if (ack != null)
            {
                switch (ack.R)
                {
                    case QueryWorldRankingAck.Result.Ok:
                        ret.R = WorldRankingUpdatedEvent.Result.Ok;
                        ret.Ranking = ack.Ranking;
                        break;
                    case QueryWorldRankingAck.Result.QueryRankingFailure:
                        ret.R = WorldRankingUpdatedEvent.Result.QueryRankingFailure;
                        break;
                    default:
                        throw new System.NotSupportedException(ack.R.ToString());
                }
            }
            return ret;
        }

        /// <summary>
        /// Events of any other type are ignored.
        /// </summary>
        internal override void OnApplyEvent(Event @event)
        {
            switch (@event)
            {
                case QuickBattleAppliedEvent e:
                    OnQuickBattleAppliedEvent(e);
                    break;
                case QuickBattleAbortedEvent e:
                    OnQuickBattleAbortedEvent(e);
                    break;
                case QuickBattleCompletedEvent e:
                    OnQuickBattleCompletedEvent(e);
                    break;
                case QuickBattleStartedEvent e:
                    OnQuickBattleStartedEvent(e);
                    break;
                case BattleLayoutSavedEvent e:
                    OnBattleLayoutSavedEvent(e);
                    break;
                case WorldRankingUpdatedEvent e:
                    OnWorldRankingUpdatedEvent(e);
                    break;
            }
        }

        /// <summary>
        /// Replaces any earlier LastBattle with a fresh record holding mode, room size, lobby and
        /// training flag; connection details and result are not set here.
        /// </summary>
        private void OnQuickBattleAppliedEvent(QuickBattleAppliedEvent e)
        {
            if (e.R != QuickBattleAppliedEvent.Result.Ok)
                return;

            State.LastBattle = new BattleSnapshot.BattleInfo
            {
                GameplayMode = e.GameplayMode,
                RoomSize = e.RoomSize,
                LobbyId = e.LobbyId,
                IsTraining = e.IsTraining,
            };
        }

        private void OnQuickBattleAbortedEvent(QuickBattleAbortedEvent e)
        {
            if (e.R != QuickBattleAbortedEvent.Result.Ok)
                return;
            State.LastBattle = null;
        }

        /// <summary>
        /// StartQuickBattle gives Ok only while LastBattle exists, and with a port copied from the
        /// renewal, which the dereferences of LastBattle and ServerPort.Value below rely on.
        /// </summary>
        private void OnQuickBattleStartedEvent(QuickBattleStartedEvent e)
        {
            if (e.R != QuickBattleStartedEvent.Result.Ok)
                return;

            State.LastBattle.ServerHost = e.ServerHost;
            State.LastBattle.ServerPort = e.ServerPort.Value;
            State.LastBattle.LoginToken = e.LoginToken;
            State.LastBattle.RoomId = e.RoomId;
            State.LastBattle.SceneName = e.SceneName;
        }

        /// <summary>
        /// Ok stores the result; BattleRoomNotExist drops the battle; every other code changes
        /// nothing.
        /// </summary>
        private void OnQuickBattleCompletedEvent(QuickBattleCompletedEvent e)
        {
            switch (e.R)
            {
                case QuickBattleCompletedEvent.Result.Ok:
                    State.LastBattle.GameResult = e.GameResult;
                    // Training battles and non-Complete results are recorded without scoring.
                    // Example: Score 100 and an entry scoring 25 give Score 125, and PlayCount
                    // rises by one.
                    if (!State.LastBattle.IsTraining && e.GameResult.Type == GameResultType.Complete)
                    {
                        // First throws if no entry has this user's id; for Complete results
                        // CompleteQuickBattle has already required one.
                        var myScore = e.GameResult.PlayerScores.First(p => p.UserId == User.UserId);
                        State.Score += myScore.Score;
                        State.PlayCount += 1;
                    }
                    break;
                // With LastBattle gone, AbortQuickBattle and StartQuickBattle report
                // NoApplicationExist.
                case QuickBattleCompletedEvent.Result.BattleRoomNotExist:
                    State.LastBattle = null;
                    break;
            }
        }

        private void OnBattleLayoutSavedEvent(BattleLayoutSavedEvent e)
        {
            if (e.R != BattleLayoutSavedEvent.Result.Ok)
                return;

            State.BattleLayout = e.Layout;
        }

        private void OnWorldRankingUpdatedEvent(WorldRankingUpdatedEvent e)
        {
            if (e.R != WorldRankingUpdatedEvent.Result.Ok)
                return;

            // Ranking is nullable; an Ok event carries the value taken from the ack.
            State.WorldRanking = e.Ranking.Value;
        }

        /// <summary>
        /// Answers a lobby's request for this player's battle settings. The request must match
        /// LastBattle's gameplay mode, room size and lobby id, or LobbyNotExist is returned. The
        /// IsCat flag picks cats or mice; each owned character of that role is listed with its
        /// skill ids, current skin and default skill, along with the role's default character id.
        /// </summary>
        public QueryPlayerSettingsAck QueryPlayerSettings(QueryPlayerSettings req)
        {
            QueryPlayerSettingsAck ret = new QueryPlayerSettingsAck
            {
                UserId = User.UserId,
            };
            if (!(LastBattle != null && LastBattle.GameplayMode == req.LobbyBattleGameplay && LastBattle.RoomSize == req.LobbyBattleRoomSize && LastBattle.LobbyId == req.LobbyId))
            {
                ret.R = QueryPlayerSettingsAck.Result.LobbyNotExist;
            }
            else
            {
                Character defaultCharacter;
                System.Collections.Generic.IEnumerable<Character> characters;
                if (req.IsCat)
                {
                    defaultCharacter = Characters.FindCharacter(Characters.DefaultCatTemplateId);
                    characters = Characters.AllCats;
                }
                else
                {
                    defaultCharacter = Characters.FindCharacter(Characters.DefaultMouseTemplateId);
                    characters = Characters.AllMice;
                }
                // Each listed character must own a skin whose id equals CurrentSkinTemplateId,
                // otherwise First throws.
                ret.PlayerSettings = new Brivabex.Protocol.Battle.PlayerSettings
                {
                    UserId = User.UserId,
                    UserDisplayName = Player.InternalDisplayName,
                    AvailableCharacters = characters.Select(c => new Brivabex.Protocol.Battle.PlayerSettings.Character
                    {
                        TemplateId = c.TemplateId,
                        PlayerSkillTemplateIds = c.PlayerSkillTemplateIds.ToArray(),
                        CurrentSkin = c.Skins.First(s => s.TemplateId == c.CurrentSkinTemplateId),
                        DefaultPlayerSkillTemplateId = c.DefaultPlayerSkillTemplateId,
                    }).ToArray(),
                    DefaultCharacterTemplateId = defaultCharacter.TemplateId,
                };
            }
            return ret;
        }

        /// <summary>
        /// Read-only views of the snapshot; State cannot be changed through them.
        /// </summary>
        public uint BattlePoints => State.BattlePoints;

        public BattleSnapshot.BattleInfo LastBattle => State.LastBattle;

        public uint Score => State.Score;

        public uint PlayCount => State.PlayCount;

        public uint WorldRanking => State.WorldRanking;

        public string BattleLayout => State.BattleLayout;
    }
}

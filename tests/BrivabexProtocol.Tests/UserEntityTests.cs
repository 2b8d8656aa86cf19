/*
 * Drives a UserEntity through its command and event cycle. Each command on Player or Battle
 * returns an event, and Apply checks the event targets this user before applying it. The tests
 * cover name changes checked against the data tables, and a quick battle from application through
 * queue, start and completion. They also cover currency, layout and ranking, and a snapshot stored
 * as ProtoSharp bytes and loaded again, along with the refusals for commands given out of turn.
 * The class sits in the GameData collection because starting values and name rules come from
 * DataConfig.
 */
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.BattleLobbies;
using Brivabex.Protocol.EventSourcing;
using Brivabex.Protocol.Messages;
using Brivabex.Protocol.Users;
using Brivabex.Protocol.Utils;
using ProtoSharp;
using Xunit;
using Event = Brivabex.Protocol.EventSourcing.Event;

namespace Brivabex.Protocol.Tests
{
    [Collection(GameDataCollection.Name)]
    public class UserEntityTests
    {
        /// <summary>
        /// 42 shows up in the entity id, in the user's score entry and in the internal name
        /// "__42__".
        /// </summary>
        const ulong UserId = 42;

        static UserEntity NewUser()
        {
            return new UserEntity(new UserSnapshot { EntityId = EntityIdHelper.CreateUserEntityId(UserId) }, null);
        }

        /// <summary>
        /// Applies the event, as the server does once it is stored, and hands it back.
        /// </summary>
        static T Apply<T>(UserEntity user, T e) where T : Event
        {
            // Fails if the command stamped the event with another entity's id.
            Assert.Equal(user.Id, e.EntityId);
            user.ApplyEvent(e);
            return e;
        }

        /// <summary>
        /// A lobby renewal answer saying the room is ready, with fixed connection details.
        /// </summary>
        static QuickBattleApplicationRenewaledEvent RoomCreated(string roomId)
        {
            return new QuickBattleApplicationRenewaledEvent
            {
                R = QuickBattleApplicationRenewaledEvent.Result.RoomCreated,
                ServerAddress = "127.0.0.1", ServerPort = 7000, LoginToken = "token", SceneName = "StreetsDoubleRooms", RoomId = roomId,
            };
        }

        /// <summary>
        /// The user scores 30 beside an AI player 7 scoring 10. isAI marks the user's own entry as
        /// an AI.
        /// </summary>
        static QueryQuickBattleResultAck Result(string roomId, bool isAI = false)
        {
            return new QueryQuickBattleResultAck
            {
                R = QueryQuickBattleResultAck.Result.Ok,
                RoomId = roomId,
                GameResult = new GameResult
                {
                    Type = GameResultType.Complete,
                    PlayerScores = new[]
                    {
                        new GameResult.PlayerScore { UserId = UserId, IsAI = isAI, Score = 30 },
                        new GameResult.PlayerScore { UserId = 7, IsAI = true, Score = 10 },
                    },
                },
            };
        }

        [Fact]
        public void NewUserPlaysAQuickBattleAndItsStoredSnapshotShowsIt()
        {
            var user = NewUser();
            Assert.Equal(UserId, user.UserId);
            Assert.Null(user.Player.DisplayName);
            // A new user's 1000 gold, 50 diamonds and default characters come from the loaded
            // data.
            Assert.Equal(1000u, user.Player.Gold.Value);
            Assert.Equal(50u, user.Player.Diamonds.Value);
            Assert.Equal("BoMao", user.Characters.DefaultCatTemplateId);
            Assert.Equal("HuiShu", user.Characters.DefaultMouseTemplateId);
            Assert.Equal("PerceiveEnemies", user.Characters.FindCharacter("BoMao").DefaultPlayerSkillTemplateId);

            // The name is checked and stored trimmed: the same name again is no change.
            Assert.Equal(PlayerNameChangedEvent.Result.Ok, Apply(user, user.Player.ChangePlayerName(new ChangePlayerName { NewName = " Tom " })).R);
            Assert.Equal("Tom", user.Player.DisplayName);
            // The result is only read, never applied. "Tom " trims to the stored name.
            Assert.Equal(PlayerNameChangedEvent.Result.SameAsOldName, user.Player.ChangePlayerName(new ChangePlayerName { NewName = "Tom " }).R);

            Apply(user, user.Battle.ApplyQuickBattle(BattleGameplay.Cheese, BattleRoomSize.Small, 3, false));
            Assert.Equal(QuickBattleAbortedEvent.Result.Ok, Apply(user, user.Battle.AbortQuickBattle()).R);
            // Aborting an applied battle leaves no last battle.
            Assert.Null(user.Battle.LastBattle);

            Assert.Equal(QuickBattleAppliedEvent.Result.Ok, Apply(user, user.Battle.ApplyQuickBattle(BattleGameplay.Cheese, BattleRoomSize.Small, 3, false)).R);
            // A renewal that is Ok but still lacks a mouse puts the user in the queue and carries
            // the shortfall on.
            var queued = Apply(user, user.Battle.StartQuickBattle(new QuickBattleApplicationRenewaledEvent { R = QuickBattleApplicationRenewaledEvent.Result.Ok, LackOfCats = 0, LackOfMice = 1 }));
            Assert.Equal(QuickBattleStartedEvent.Result.InQueue, queued.R);
            Assert.Equal(1u, queued.LackOfMice);
            Assert.Equal(BattleSnapshot.BattleInfo.BattleState.InQueue, user.Battle.LastBattle.State);

            Assert.Equal(QuickBattleStartedEvent.Result.Ok, Apply(user, user.Battle.StartQuickBattle(RoomCreated("room-1"))).R);
            Assert.Equal(BattleSnapshot.BattleInfo.BattleState.Start, user.Battle.LastBattle.State);
            // The address and port are joined as host:port.
            Assert.Equal("127.0.0.1:7000", user.Battle.LastBattle.ServerAddress);

            Assert.Equal(QuickBattleCompletedEvent.Result.Ok, Apply(user, user.Battle.CompleteQuickBattle(Result("room-1"))).R);
            // A finished battle counts once.
            Assert.Equal(QuickBattleCompletedEvent.Result.HasGameResult, Apply(user, user.Battle.CompleteQuickBattle(Result("room-1"))).R);
            // Only the user's own 30 counts, not the AI's 10, and the refused second completion
            // adds nothing.
            Assert.Equal(30u, user.Battle.Score);
            Assert.Equal(1u, user.Battle.PlayCount);

            Assert.Equal(BattleLayoutSavedEvent.Result.Ok, Apply(user, user.Battle.SaveBattleLayout(new SaveBattleLayout { Layout = "joystick-left" })).R);
            Assert.Equal(WorldRankingUpdatedEvent.Result.Ok, Apply(user, user.Battle.UpdateWorldRanking(new QueryWorldRankingAck { R = QueryWorldRankingAck.Result.Ok, Ranking = 5 })).R);
            // Currency events come from the server and are applied like the others.
            Apply(user, new CurrencyIncreasedEvent { EntityId = user.Id, CurrencyType = CurrencyType.Gold, ValueIncreased = 200 });
            Apply(user, new CurrencyDecreasedEvent { EntityId = user.Id, CurrencyType = CurrencyType.Diamond, ValueDecreased = 20 });
            // Gold 1000 + 200 = 1200, diamonds 50 - 20 = 30.
            Assert.Equal(1200u, user.Player.Gold.Value);
            Assert.Equal(30u, user.Player.Diamonds.Value);

            // Stored as bytes and read back, as a server keeps it; the stored user is not set up again.
            var snapshot = user.CreateSnapshot();
            // Exp is set on the snapshot itself, to show the field survives the bytes.
            snapshot.Player.Exp = 250;
            var stored = new UserEntity(ProtoSerializer<UserSnapshot>.Deserialize(ProtoSerializer<UserSnapshot>.Serialize(snapshot)), null);

            Assert.Equal("Tom", stored.Player.DisplayName);
            Assert.Equal(250u, stored.Player.Exp);
            Assert.Equal(1200u, stored.Player.Gold.Value);
            Assert.Equal(30u, stored.Player.Diamonds.Value);
            Assert.Equal(30u, stored.Battle.Score);
            Assert.Equal(1u, stored.Battle.PlayCount);
            Assert.Equal(5u, stored.Battle.WorldRanking);
            Assert.Equal("joystick-left", stored.Battle.BattleLayout);
            Assert.Equal(BattleSnapshot.BattleInfo.BattleState.End, stored.Battle.LastBattle.State);
            // The two cats come from the default character set.
            Assert.Equal(2, System.Linq.Enumerable.Count(stored.Characters.AllCats));
        }

        [Fact]
        public void ChangePlayerNameRefusesBadNames()
        {
            var user = NewUser();
            // An empty name and a name with a space are refused as invalid. "BigIdiot" hits the
            // forbidden keywords.
            Assert.Equal(PlayerNameChangedEvent.Result.InvalidNewName, user.Player.ChangePlayerName(new ChangePlayerName { NewName = "" }).R);
            Assert.Equal(PlayerNameChangedEvent.Result.InvalidNewName, user.Player.ChangePlayerName(new ChangePlayerName { NewName = "Tom Cat" }).R);
            Assert.Equal(PlayerNameChangedEvent.Result.ForbiddenKeywords, user.Player.ChangePlayerName(new ChangePlayerName { NewName = "BigIdiot" }).R);
            // "ThirteenChars" is 13 characters, one more than the maximum of 12 that the shipped
            // User.xml gives.
            Assert.Equal(PlayerNameChangedEvent.Result.OutOfMaxLength, user.Player.ChangePlayerName(new ChangePlayerName { NewName = "ThirteenChars" }).R);

            // A refused change applied anyway leaves the name.
            Apply(user, user.Player.ChangePlayerName(new ChangePlayerName { NewName = "BigIdiot" }));
            // The display name stays unset, so the internal name still falls back to the user id
            // between double underscores.
            Assert.Equal("__42__", user.Player.InternalDisplayName);
        }

        [Fact]
        public void QuickBattleCommandsRefuseOutOfTurn()
        {
            var user = NewUser();
            // A fresh user has no application and no last battle, so abort, start and completion
            // are all refused.
            Assert.Equal(QuickBattleAbortedEvent.Result.NoApplicationExist, user.Battle.AbortQuickBattle().R);
            Assert.Equal(QuickBattleStartedEvent.Result.NoApplicationExist, user.Battle.StartQuickBattle(RoomCreated("room-1")).R);
            Assert.Equal(QuickBattleCompletedEvent.Result.LastBattleNotExist, user.Battle.CompleteQuickBattle(Result("room-1")).R);

            Apply(user, user.Battle.ApplyQuickBattle(BattleGameplay.Cheese, BattleRoomSize.Small, 3, false));
            // Applied but not started, the battle has no result to take.
            Assert.Equal(QuickBattleCompletedEvent.Result.GameNotStart, user.Battle.CompleteQuickBattle(Result("room-1")).R);
            Apply(user, user.Battle.StartQuickBattle(RoomCreated("room-1")));
            // No result at all is refused, and so is a result for another room.
            Assert.Equal(QuickBattleCompletedEvent.Result.NoGameResult, user.Battle.CompleteQuickBattle().R);
            Assert.Equal(QuickBattleCompletedEvent.Result.LastBattleNotExist, user.Battle.CompleteQuickBattle(Result("room-2")).R);

            // A result in which the user played only as an AI is refused, and applying it changes nothing.
            var asAI = Apply(user, user.Battle.CompleteQuickBattle(Result("room-1", isAI: true)));
            Assert.Equal(QuickBattleCompletedEvent.Result.InvalidGameResult, asAI.R);
            Assert.Equal(BattleSnapshot.BattleInfo.BattleState.Start, user.Battle.LastBattle.State);
            // The battle stays started and nothing is counted.
            Assert.Equal(0u, user.Battle.PlayCount);

            // A room that is gone frees the user to apply again.
            var gone = Apply(user, user.Battle.CompleteQuickBattle(new QueryQuickBattleResultAck { R = QueryQuickBattleResultAck.Result.RoomNotExist, RoomId = "room-1" }));
            Assert.Equal(QuickBattleCompletedEvent.Result.BattleRoomNotExist, gone.R);
            Assert.Null(user.Battle.LastBattle);

            // A training battle keeps its result but adds no score.
            Apply(user, user.Battle.ApplyQuickBattle(BattleGameplay.Cheese, BattleRoomSize.Small, 3, true));
            Apply(user, user.Battle.StartQuickBattle(RoomCreated("room-3")));
            Assert.Equal(QuickBattleCompletedEvent.Result.Ok, Apply(user, user.Battle.CompleteQuickBattle(Result("room-3"))).R);
            Assert.Equal(BattleSnapshot.BattleInfo.BattleState.End, user.Battle.LastBattle.State);
            // The training battle has ended, yet its 30 points were not added.
            Assert.Equal(0u, user.Battle.Score);

            Assert.Equal(BattleLayoutSavedEvent.Result.LayoutIsEmpty, Apply(user, user.Battle.SaveBattleLayout(new SaveBattleLayout { Layout = "" })).R);
            Assert.Equal(WorldRankingUpdatedEvent.Result.QueryRankingFailure, Apply(user, user.Battle.UpdateWorldRanking(new QueryWorldRankingAck { R = QueryWorldRankingAck.Result.QueryRankingFailure })).R);
            // Applying the refused layout and ranking events leaves the layout null and the
            // ranking 0.
            Assert.Null(user.Battle.BattleLayout);
            Assert.Equal(0u, user.Battle.WorldRanking);
        }
    }
}

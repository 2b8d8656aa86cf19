/*
 * Drives a LobbyEntity through its event-sourced cycle. Each command method returns an event, and
 * the Apply helper feeds that event back into the lobby as a stored event would be. The tests
 * cover matching cat and mouse applications into a room, starting and completing it, expiry of
 * applications and results, and the refusals when the queues or the room state do not allow a
 * step. The class sits in the GameData collection because the lobby reads DataConfig.Battle.Lobby,
 * and one test changes that shared object.
 */
using System.Threading;
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.BattleLobbies;
using Brivabex.Protocol.EventSourcing;
using Brivabex.Protocol.Messages;
using Xunit;
using Event = Brivabex.Protocol.EventSourcing.Event;
using Preference = Brivabex.Protocol.Messages.ApplyQuickBattle.CharacterPreference;
using AIMode = Brivabex.Protocol.Messages.ApplyQuickBattle.AISubtitutionMode;

namespace Brivabex.Protocol.Tests
{
    [Collection(GameDataCollection.Name)]
    public class LobbyEntityTests
    {
        /// <summary>
        /// The lobby's RoomSize and LobbyId are read back from this entity id (Small and 1), as the
        /// first test checks.
        /// </summary>
        static LobbyEntity NewLobby()
        {
            var lobby = new LobbyEntity(new LobbySnapshot { EntityId = EntityIdHelper.CreateLobbyEntityId(BattleGameplay.Cheese, BattleRoomSize.Small, 1) });
            lobby.RecoverComplete();
            return lobby;
        }

        /// <summary>
        /// Hands the applied event back so a caller can read its result fields in the same
        /// expression.
        /// </summary>
        static T Apply<T>(LobbyEntity lobby, T e) where T : Event
        {
            lobby.ApplyEvent(e);
            return e;
        }

        /// <summary>
        /// Only the result code is returned. The Default mode gives a lone applicant no AI players,
        /// as the queue test shows.
        /// </summary>
        static QuickBattleApplicationCreatedEvent.Result Join(LobbyEntity lobby, ulong userId, Preference preference, AIMode mode = AIMode.Default)
        {
            return Apply(lobby, lobby.CreateQuickBattleApplication(new CreateQuickBattleApplication { UserId = userId, CharacterPreference = preference, AISubtitutionMode = mode })).R;
        }

        static QuickBattleApplicationRenewaledEvent Renewal(LobbyEntity lobby, ulong userId)
        {
            return Apply(lobby, lobby.RenewalQuickBattleApplication(new RenewalQuickBattleApplication { UserId = userId }));
        }

        /// <summary>
        /// An empty score list is enough for the lobby. The result code comes back as its name, for
        /// example "Ok" or "RoomNotExist".
        /// </summary>
        static string CompleteRoom(LobbyEntity lobby, string roomId)
        {
            var result = new GameResult { Type = GameResultType.Complete, PlayerScores = new GameResult.PlayerScore[0] };
            return Apply(lobby, lobby.CompleteQuickBattleRoom(new CompleteQuickBattleRoom { RoomId = roomId, GameResult = result })).R.ToString();
        }

        [Fact]
        public void CatAndMouseFormARoomThatStartsAndCompletes()
        {
            var lobby = NewLobby();
            Assert.Equal(BattleRoomSize.Small, lobby.RoomSize);
            Assert.Equal(1u, lobby.LobbyId);

            Assert.Equal(QuickBattleApplicationCreatedEvent.Result.Ok, Join(lobby, 1, Preference.Cat));
            var status = lobby.QueryLobbyStatus();
            // A Small room needs one cat and one mouse, so one cat leaves no cat missing and one
            // mouse missing.
            Assert.Equal(0u, status.LackOfCats);
            Assert.Equal(1u, status.LackOfMice);
            Assert.NotNull(status.LongestWaitTime);
            var waiting = Renewal(lobby, 1);
            Assert.Equal(QuickBattleApplicationRenewaledEvent.Result.Ok, waiting.R);
            Assert.Equal(1u, waiting.LackOfMice);

            Join(lobby, 2, Preference.Mouse);
            // Once both sides can be filled, renewal answers RoomPreparing even before
            // CreateQuickBattleRoom is applied.
            Assert.Equal(QuickBattleApplicationRenewaledEvent.Result.RoomPreparing, Renewal(lobby, 2).R);
            var created = Apply(lobby, lobby.CreateQuickBattleRoom());
            Assert.Equal(QuickBattleRoomCreatedEvent.Result.Ok, created.R);
            Assert.Equal(new ulong[] { 1 }, created.Cats);
            Assert.Equal(new ulong[] { 2 }, created.Mice);
            Assert.Equal(0u, created.AICats + created.AIMice);
            Assert.Equal(LobbyEntity.RoomStatus.Preparing, lobby.FindRoom(created.RoomId).Status);
            // A room that is only preparing has no result to query yet.
            Assert.Equal(QueryQuickBattleResultAck.Result.NoGameResult, lobby.QueryQuickBattleResult(new QueryQuickBattleResult { RoomId = created.RoomId }).R);

            // After a successful start is applied, renewals answer RoomCreated with the address,
            // port, scene, room id and the room's own login token.
            Apply(lobby, lobby.StartQuickBattleRoom(QuickBattleRoomStartedEvent.Result.Ok, created.RoomId, "127.0.0.1", 7000));
            var started = Renewal(lobby, 1);
            Assert.Equal(QuickBattleApplicationRenewaledEvent.Result.RoomCreated, started.R);
            Assert.Equal(created.RoomId, started.RoomId);
            Assert.Equal((ushort)7000, started.ServerPort);
            Assert.Equal("StreetsDoubleRooms", started.SceneName);
            Assert.Equal(lobby.FindRoom(created.RoomId).Token, started.LoginToken);

            Assert.Equal("Ok", CompleteRoom(lobby, created.RoomId));
            var result = lobby.QueryQuickBattleResult(new QueryQuickBattleResult { RoomId = created.RoomId });
            Assert.Equal(QueryQuickBattleResultAck.Result.Ok, result.R);
            Assert.Equal(GameResultType.Complete, result.GameResult.Type);
            // The players are free again.
            Assert.Equal(QuickBattleApplicationRenewaledEvent.Result.NoApplicationExist, Renewal(lobby, 1).R);
        }

        [Fact]
        public void ApplicationsAndResultsExpire()
        {
            // config is the shared DataConfig object itself. The two expiry values are changed in
            // place and restored in finally, so other tests see the shipped values.
            var config = DataConfig.Battle.Lobby;
            uint applicationSeconds = config.ApplicationExpirationSeconds, resultMinutes = config.GameResultExpirationMinutes;
            try
            {
                config.ApplicationExpirationSeconds = 0;
                config.GameResultExpirationMinutes = 0;
                var lobby = NewLobby();
                // With no applications at all the call returns null, not an empty list.
                Assert.Null(lobby.RemoveExpiredQuickBattleApplications());
                Join(lobby, 1, Preference.Cat);
                Join(lobby, 2, Preference.Mouse);
                // The sleep lets the zero-second limit pass for both applications.
                Thread.Sleep(20);

                // The returned removal events list users 1 and 2 in joining order. They take
                // effect only once they are applied.
                var expired = lobby.RemoveExpiredQuickBattleApplications();
                Assert.Equal(new ulong[] { 1, 2 }, System.Linq.Enumerable.Select(expired, e => e.UserId));
                foreach (var e in expired) lobby.ApplyEvent(e);
                Assert.Equal(QuickBattleApplicationRenewaledEvent.Result.NoApplicationExist, Renewal(lobby, 1).R);

                // A result is kept until a later completion finds it expired.
                string[] rooms = new string[2];
                // Each pass builds, starts and completes a room. With a zero-minute result
                // lifetime, the second completion drops the first room's result and keeps its own.
                for (int i = 0; i < 2; i++)
                {
                    Join(lobby, 1, Preference.Cat);
                    Join(lobby, 2, Preference.Mouse);
                    rooms[i] = Apply(lobby, lobby.CreateQuickBattleRoom()).RoomId;
                    Apply(lobby, lobby.StartQuickBattleRoom(QuickBattleRoomStartedEvent.Result.Ok, rooms[i], "127.0.0.1", 7000));
                    Thread.Sleep(20);
                    CompleteRoom(lobby, rooms[i]);
                }
                Assert.Equal(QueryQuickBattleResultAck.Result.RoomNotExist, lobby.QueryQuickBattleResult(new QueryQuickBattleResult { RoomId = rooms[0] }).R);
                Assert.Equal(QueryQuickBattleResultAck.Result.Ok, lobby.QueryQuickBattleResult(new QueryQuickBattleResult { RoomId = rooms[1] }).R);
            }
            finally
            {
                config.ApplicationExpirationSeconds = applicationSeconds;
                config.GameResultExpirationMinutes = resultMinutes;
            }
        }

        [Fact]
        public void RoomsFormOnlyFromWhatTheQueuesAllow()
        {
            var lobby = NewLobby();
            Assert.Equal(QuickBattleApplicationRenewaledEvent.Result.NoApplicationExist, Renewal(lobby, 9).R);
            Assert.Equal(QuickBattleApplicationRemovedEvent.Result.NoApplicationExist, lobby.RemoveQuickBattleApplication(new RemoveQuickBattleApplication { UserId = 9 }).R);

            // Two cats and no mouse: a Default applicant gets no AI, so no room.
            Join(lobby, 1, Preference.Cat);
            Join(lobby, 2, Preference.Cat);
            var none = lobby.CreateQuickBattleRoom();
            Assert.Equal(QuickBattleRoomCreatedEvent.Result.NotEnoughApplications, none.R);
            // The refusal still reports the one mouse the Small room lacks.
            Assert.Equal(1u, none.LackOfMice);

            // Changing the preference moves the application; a Random one fills the other team.
            Join(lobby, 2, Preference.Random);
            var room = Apply(lobby, lobby.CreateQuickBattleRoom());
            Assert.Equal(new ulong[] { 1 }, room.Cats);
            Assert.Equal(new ulong[] { 2 }, room.Mice);
            // A user already placed in a room can neither join again nor withdraw the application.
            Assert.Equal(QuickBattleApplicationCreatedEvent.Result.InOtherRoom, Join(lobby, 1, Preference.Cat));
            Assert.Equal(QuickBattleApplicationRemovedEvent.Result.RoomCreated, lobby.RemoveQuickBattleApplication(new RemoveQuickBattleApplication { UserId = 1 }).R);

            // A room that fails to start is dropped and its players may apply again.
            Apply(lobby, lobby.StartQuickBattleRoom(QuickBattleRoomStartedEvent.Result.CreateRoomFailure, room.RoomId, null, 0));
            Assert.Null(lobby.FindRoom(room.RoomId));
            // The dropped room no longer exists, so it cannot be completed.
            Assert.Equal("RoomNotExist", CompleteRoom(lobby, room.RoomId));
            Assert.Equal(QuickBattleApplicationCreatedEvent.Result.Ok, Join(lobby, 1, Preference.Cat));

            // A Fast applicant trains alone with AI players.
            Join(lobby, 3, Preference.Mouse, AIMode.Fast);
            // The lone Fast mouse gets one AI cat, the cat the Small room still lacks.
            var training = Apply(lobby, lobby.CreateQuickBattleRoom(true, 3));
            Assert.Equal(QuickBattleRoomCreatedEvent.Result.Ok, training.R);
            Assert.Equal(new ulong[] { 3 }, training.Mice);
            Assert.Equal(1u, training.AICats);
        }
    }
}

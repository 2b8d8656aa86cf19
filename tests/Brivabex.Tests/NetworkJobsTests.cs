/*
 * Integration tests that boot the client in this process, start a GameServer on loopback, and
 * drive the client through the same commands a user types (set, toggle, press), checking both the
 * windows it shows and what the server records. Live advances frames on a real-time schedule so
 * the client keeps pace with the server, which steps on its own clock. BootWithServer must come
 * first in each test, because it waits for the login window before the server reloads its tables
 * and starts. LoginAs and ApplyQuickBattle chain those UI steps. Client state not exposed by the
 * UI, such as AppRuntime.User and its NetStream, is read through reflection by name.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Brivabex.Protocol;
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.Messages;
using Brivabex.Protocol.Users;
using Brivabex.Servers;
using UnityPlayer;

using Player = UnityPlayer.Player;
using Xunit;
using static Brivabex.Tests.Ui;

namespace Brivabex.Tests
{
    /// <summary>
    /// The client's networked jobs against the stand-in server in this process, on loopback. The
    /// server steps in real time, so frames run at the player's pace here.
    /// </summary>
    [Collection("Client")]
    public class NetworkJobsTests
    {
        /// <summary>
        /// The shared fixture of the "Client" collection; every read or clear of its Log happens
        /// under a lock on the list.
        /// </summary>
        readonly ClientProcess m_process;

        public NetworkJobsTests(ClientProcess process)
        {
            m_process = process;
        }

        /// <summary>
        /// Runs frames at the player's pace (30 a second in real time) until done holds; false
        /// after maxSeconds.
        /// </summary>
        static bool Live(Func<bool> done, float maxSeconds)
        {
            // Each frame's deadline is counted from this one start, as frame * FrameTime, so a
            // slow frame shortens or skips the next sleep instead of pushing all later frames
            // back; at 30 frames a second, frame 3 is due at 0.1 s, and if 0.12 s have passed
            // there is no sleep.
            var clock = Stopwatch.StartNew();
            // At least one frame: a window opened by the last input takes input from the next.
            for (int frame = 1; frame <= (int)(maxSeconds / Player.FrameTime); ++frame)
            {
                // The frame runs before the check, so done sees the effects of that frame's input
                // and network traffic.
                Player.Frame();
                if (done())
                    return true;
                // The loop is bounded by a frame count, truncated from maxSeconds / FrameTime, so
                // 10 seconds gives about 300 frames.
                var wait = TimeSpan.FromSeconds(frame * Player.FrameTime) - clock.Elapsed;
                if (wait > TimeSpan.Zero)
                    Thread.Sleep(wait);
            }
            // The limit counts frames, so when frames run slower than their schedule the real time
            // spent can exceed maxSeconds.
            return false;
        }

        static GameServer BootWithServer()
        {
            Player.Boot("RootDirector");
            // Player.RunUntil runs the client's own loading, before any server exists.
            Assert.True(Player.RunUntil(() => Open("LoginWindow"), LoadingSeconds));
            // After the client's own load: the server reloads the tables with the AI names.
            var data = Path.Combine(AppContext.BaseDirectory, "Data", "Protocol");
            GameServer.LoadData(data);
            // The ports are read back later from LobbyPort and BattlePort, not fixed here; the
            // restart further down passes the old lobby port as the second argument.
            var server = new GameServer("127.0.0.1", 0, 0, data);
            server.Start();
            // The caller owns the started server and disposes it with a using block.
            return server;
        }

        /// <summary>The client's AppRuntime.User (null before a login).</summary>
        static object ClientUser()
        {
            // AppRuntime is looked up by name in the client assembly; User is static, so GetValue
            // gets a null target.
            return typeof(Brivabex.App.GameApp).Assembly.GetType("Brivabex.App.AppRuntime").GetProperty("User", BindingFlags.Public | BindingFlags.Static).GetValue(null);
        }

        static object Get(object target, string property)
        {
            // GetProperty returns null for an unknown name, so a misspelt property fails with an
            // exception here rather than returning null.
            return target.GetType().GetProperty(property).GetValue(target);
        }

        static void LoginAs(GameServer server, string name)
        {
            // The server field takes "host:port", here the lobby port this test's server listens
            // on.
            Assert.Null(Commands.Execute("set LoginWindow/Login/Server 127.0.0.1:" + server.LobbyPort));
            Assert.Null(Commands.Execute("set LoginWindow/Login/Name " + name));
            Assert.Null(Press("OnClickLogin"));
            // Both conditions are needed: the main window can appear while the login window is
            // still closing.
            Assert.True(Live(() => Open("MainWindow") && !Open("LoginWindow"), 15f));
        }

        static void ApplyQuickBattle(string camp)
        {
            // The handler takes an argument, so the press passes the gameplay name after the
            // handler name.
            Assert.Null(Press("OnClickGameplay CheeseGrabbing"));
            Assert.True(Live(() => Open("BattleStartupWindow"), 5f));
            Assert.Null(Commands.Execute("toggle BattleStartupWindow/Camps/Toggles/" + camp + " on"));
            Assert.Null(Commands.Execute("toggle BattleStartupWindow/Players/Toggles/Small on"));
            // Nothing is awaited here; each caller waits for the window its scenario expects,
            // either the queue window or a message box.
            Assert.Null(Press("BattleStartupWindow.OnClickStart"));
        }

        /// <summary>
        /// Shorter waits and game than Battle.xml gives, on the config the client and the server
        /// share here; the next boot loads the tables again.
        /// </summary>
        static void ShortenBattle()
        {
            // These values are set in place on the config the client and the in-process server
            // both read, so they take effect for the rest of this boot.
            DataConfig.Battle.ChooseCharacterDuration = 2000;
            DataConfig.Battle.GameTotalDuration = 4000;
        }

        [Fact]
        public void LobbyLogin_RefusedServerShowsRetryBox_ThenMainWindowWithTheUsersData()
        {
            using (var server = BootWithServer())
            {
                // Binding to port 0 and stopping at once yields a loopback port with no listener,
                // so the login attempt is refused.
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();

                Assert.Null(Commands.Execute("set LoginWindow/Login/Server 127.0.0.1:" + closedPort));
                Assert.Null(Commands.Execute("set LoginWindow/Login/Name alice"));
                Assert.Null(Press("OnClickLogin"));
                Assert.True(Live(() => Open("MessageBox"), 10f));
                Assert.Equal("Could not connect to the server.", Shown("MessageBox", "Text"));
                Assert.Equal("Retry", Shown("MessageBox", "ButtonGroup2/Button0/Text"));
                // Button0 is the one labelled Retry, so index 1 presses the other button, and the
                // test then expects the login window with no user.
                Assert.Null(Press("MessageBox.OnClickButton 1"));
                Assert.True(Live(() => !Open("MessageBox") && !Open("RequestWindow"), 5f));
                Assert.True(Open("LoginWindow"));
                Assert.Null(ClientUser());

                LoginAs(server, "alice");
                // The server side is looked up by the user id the client received.
                var entity = (UserEntity)Get(ClientUser(), "Entity");
                var onServer = server.Lobby.FindUser(entity.UserId);
                Assert.NotNull(onServer);
                Assert.EndsWith(".alice", onServer.Uid);
                Assert.Equal(onServer.Entity.Player.DisplayName, entity.Player.DisplayName);
                // Equal snapshot sequences show the client holds the server's latest state of the
                // user.
                Assert.Equal(onServer.Snapshot.Sequence, entity.CreateSnapshot().Sequence);
            }
        }

        [Fact]
        public void LobbyRelogin_AfterTheLinkDrops_TheNextRequestRelogins_ARefusedOneResetsToTheLoginWindow()
        {
            using (var server = BootWithServer())
            {
                LoginAs(server, "dave");
                var user = ClientUser();
                var userId = ((UserEntity)Get(user, "Entity")).UserId;

                ((Dvm.Connection)Get(Get(user, "NetStream"), "Connection")).Shutdown();
                Assert.True(Live(() => Get(user, "NetStream") == null, 5f));
                lock (m_process.Log)
                    Assert.Contains(m_process.Log, l => l.Contains("Disconnected from 127.0.0.1:" + server.LobbyPort));

                // The next request has to relogin first; afterwards NetStream is set again and the
                // server shows the user queued.
                Assert.Null(Press("OnClickEntryButton Battle"));
                ApplyQuickBattle("Cats");
                Assert.True(Live(() => Open("BattleQueueWindow"), 15f));
                Assert.NotNull(Get(user, "NetStream"));
                var lastBattle = server.Lobby.FindUser(userId).Entity.Battle.LastBattle;
                Assert.NotNull(lastBattle);
                Assert.Equal(BattleSnapshot.BattleInfo.BattleState.InQueue, lastBattle.State);

                // A server started again on the port knows the user no more: the next poll's
                // relogin is refused, and after OK the app is reset to the login window.
                int port = server.LobbyPort;
                // The server is stopped so its lobby port is free for the restart. The log is
                // cleared so the check at the end sees only lines written after the restart.
                server.Stop();
                lock (m_process.Log)
                    m_process.Log.Clear();
                // The same lobby port lets the client's stored address reach the new server, which
                // has no record of the user.
                using (var again = new GameServer("127.0.0.1", port, 0, Path.Combine(AppContext.BaseDirectory, "Data", "Protocol")))
                {
                    again.Start();
                    Assert.True(Live(() => Open("MessageBox"), 15f));
                    Assert.Equal("The user is unknown to the server. Please log in again.", Shown("MessageBox", "Text"));
                    // Button 0 is the OK that resets the app to the login window.
                    Assert.Null(Press("MessageBox.OnClickButton 0"));
                    Assert.True(Live(() => Open("LoginWindow") && !Open("MessageBox"), 15f));
                }
                lock (m_process.Log)
                    Assert.DoesNotContain(m_process.Log, l => l.Contains("Application ends"));
            }
        }

        [Fact]
        public void LobbyRelogin_WhoseReconnectIsCancelled_EndsTheRequest()
        {
            using (var server = BootWithServer())
            {
                LoginAs(server, "frank");
                // Stopping the server before any request leaves the link down, so the next relogin
                // cannot connect.
                server.Stop();
                Assert.True(Live(() => Get(ClientUser(), "NetStream") == null, 5f));
                lock (m_process.Log)
                    m_process.Log.Clear();

                // The request's relogin cannot connect; its retry box is cancelled.
                Assert.Null(Press("OnClickEntryButton Battle"));
                ApplyQuickBattle("Cats");
                Assert.True(Live(() => Open("MessageBox"), 15f));
                // Index 1 cancels the retry box instead of retrying.
                Assert.Null(Press("MessageBox.OnClickButton 1"));
                Assert.True(Live(() => !Open("MessageBox") && !Open("RequestWindow"), 5f));
                lock (m_process.Log)
                    Assert.DoesNotContain(m_process.Log, l => l.Contains("RequestDirector"));
            }
        }

        [Fact]
        public void QuickBattle_QueueAndAbort_ThenNetworkBattleToGameOver_AndPostBattleResult()
        {
            // A second user, driven directly over the protocol on the same lobby port, fills the
            // other camp.
            using (var server = BootWithServer())
            using (var peer = new NetworkPeer(server.LobbyPort, "bob"))
            {
                // Called after the boot, since the boot reloads the tables.
                ShortenBattle();
                LoginAs(server, "alice");
                var user = ClientUser();
                var userId = ((UserEntity)Get(user, "Entity")).UserId;
                Assert.Null(Press("OnClickEntryButton Battle"));

                // Alone in the queue: waiting for a mouse, then aborted.
                ApplyQuickBattle("Cats");
                // The status text may be missing on the first frames, hence the empty-string
                // default.
                Assert.True(Live(() => Open("BattleQueueWindow") && (Shown("BattleQueueWindow", "Status") ?? "").StartsWith("Waiting for other players"), 10f));
                Assert.Null(Press("BattleQueueWindow.OnClickAbort"));
                Assert.True(Live(() => Open("MessageBox"), 2f));
                // The abort asks for confirmation; button 0 confirms it.
                Assert.Null(Press("MessageBox.OnClickButton 0"));
                Assert.True(Live(() => !Open("BattleQueueWindow") && !Open("MessageBox") && !(bool)Get(user, "Requesting"), 10f));
                // After the abort the server keeps no battle record for the user.
                Assert.Null(server.Lobby.FindUser(userId).Entity.Battle.LastBattle);
                Assert.True(Open("MainWindow"));

                // A mouse queues; the cat's poll fills the room.
                var applied = (QuickBattleAppliedEvent)peer.Request(new Protocol.Messages.ApplyQuickBattle
                {
                    GameplayMode = BattleGameplay.Cheese,
                    RoomSizePref = Protocol.Messages.ApplyQuickBattle.BattleRoomSizePreference.Small,
                    CharacterPref = Protocol.Messages.ApplyQuickBattle.CharacterPreference.Mouse,
                    AISubMode = Protocol.Messages.ApplyQuickBattle.AISubtitutionMode.Default,
                });
                Assert.Equal(QuickBattleAppliedEvent.Result.Ok, applied.R);
                ApplyQuickBattle("Cats");
                // A room exists only once both users have queued.
                Assert.True(Live(() => server.Battle.Rooms.Any(), 10f));
                // The peer starts the battle and logs in to the battle server itself.
                var started = (QuickBattleStartedEvent)peer.Request(new StartQuickBattle());
                Assert.Equal(QuickBattleStartedEvent.Result.Ok, started.R);
                Assert.Equal(LoginBattleUserAck.Result.Ok, peer.JoinBattle(started).R);
                var room = server.Battle.Rooms.Single();

                // LoginBattleUser, character selection, in battle, game over.
                Assert.True(Live(() => { peer.Poll(); return Open("CharacterSelectionWindow"); }, 20f));
                Assert.False(Open("MainWindow"));
                Assert.Null(Press("CharacterSelectionWindow.OnClickStart"));
                Assert.True(Live(() => { peer.Poll(); return Open("InBattleWindow"); }, 10f));
                // Besides the server's result, the client must have removed its CountDown object,
                // so the game-over panel is shown.
                Assert.True(Live(() => { peer.Poll(); return room.GameResult != null && !Screens.Objects(Screens.Find("InBattleWindow")).Any(o => o.Key == "CountDown"); }, 15f));
                Assert.Equal(GameResultType.Complete, room.GameResult.Type);
                // The game-over panel stays a moment before the player closes it.
                Live(() => { peer.Poll(); return false; }, 0.5f);

                // Post-battle: the result and the ranking, then back to the main window.
                Assert.Null(Press("InBattleWindow.OnClickCloseReward"));
                Assert.True(Live(() => { peer.Poll(); return Open("MainWindow") && !Open("InBattleWindow") && !(bool)Get(user, "Requesting"); }, 15f));
                var onServer = server.Lobby.FindUser(userId).Entity.Battle;
                var onClient = ((UserEntity)Get(user, "Entity")).Battle;
                Assert.Equal(GameResultType.Complete, onServer.LastBattle.GameResult.Type);
                // This is the first finished battle of the freshly created user.
                Assert.Equal(1u, onServer.PlayCount);
                Assert.True(onServer.WorldRanking > 0);
                // The client's copy of the battle record must match the server's after the
                // post-battle request.
                Assert.Equal(onServer.PlayCount, onClient.PlayCount);
                Assert.Equal(onServer.WorldRanking, onClient.WorldRanking);
            }
        }

        [Fact]
        public void DevBattle_LoginWindowStart_LogsInToTheBattleServer_AndEntersTheBattle()
        {
            using (var server = BootWithServer())
            {
                ShortenBattle();
                // The dev path uses the battle port directly and skips the lobby.
                Assert.Null(Commands.Execute("set LoginWindow/Battle/Server 127.0.0.1:" + server.BattlePort));
                Assert.Null(Commands.Execute("set LoginWindow/Battle/PlayerName carol"));
                // With IsCat off the player is given the mouse role, as checked below.
                Assert.Null(Commands.Execute("toggle LoginWindow/Battle/IsCat off"));
                Assert.Null(Press("OnClickStart"));

                Assert.True(Live(() => Open("CharacterSelectionWindow"), 20f));
                var room = server.Battle.Rooms.Single();
                Assert.True(room.IsDev);
                var carol = room.Settings.Players.Single(p => !p.IsAI);
                Assert.Equal("carol", carol.UserDisplayName);
                Assert.Equal(Brivabex.Protocol.Characters.CharacterRole.Mouse, carol.GetAvailableCharacterRole());

                Assert.Null(Press("CharacterSelectionWindow.OnClickStart"));
                Assert.True(Live(() => Open("InBattleWindow"), 10f));
                Assert.Contains(room.Scene.Players, p => p.UserId == carol.UserId && p.ConnectionManager.IsConnected && p.CharacterManager.CurrentCharacter != null);
            }
        }

        /// <summary>The game-over panel: the players' scores and the teams' result.</summary>
        static string ScorePanel()
        {
            // Every control of the battle window joined into one string; the replay test compares
            // these strings, so any control that differs fails it.
            return string.Join("\n", Screens.Controls(Screens.Find("InBattleWindow")).Select(c => c.Key + ": " + c.Value));
        }

        [Fact]
        public void Replays_OfADevBattle_TheServersByEventAndTheClients_PlayBackToGameOverWithTheRecordedScores()
        {
            string recorded, serverReplay, clientReplay;
            ulong userId;
            using (var server = BootWithServer())
            {
                ShortenBattle();
                // Server replays are written where the client also writes its own, under
                // persistentDataPath.
                server.Battle.ReplayDirectory = UnityEngine.Application.persistentDataPath;
                Assert.Null(Commands.Execute("set LoginWindow/Battle/Server 127.0.0.1:" + server.BattlePort));
                Assert.Null(Commands.Execute("set LoginWindow/Battle/PlayerName erin"));
                Assert.Null(Press("OnClickStart"));
                Assert.True(Live(() => Open("CharacterSelectionWindow"), 20f));
                Assert.Null(Press("CharacterSelectionWindow.OnClickStart"));
                // The title appears only on the game-over panel.
                Assert.True(Live(() => Shown("InBattleWindow", "GameOver/Title") != null, 15f));
                recorded = ScorePanel();
                var room = server.Battle.Rooms.Single();
                userId = room.Settings.Players.Single(p => !p.IsAI).UserId;
                serverReplay = Path.Combine(server.Battle.ReplayDirectory, room.Replay.FileName);
                lock (m_process.Log)
                    clientReplay = m_process.Log.Last(l => l.Contains("Client replay written to ")).Split("written to ")[1];
            }

            // The server's event replay is played as that human player, so its user id is passed;
            // the client replay needs only the file.
            foreach (var replay in new[] { new[] { "ServerReplay_Event", serverReplay, userId.ToString() }, new[] { "ClientReplay", clientReplay } })
            {
                // The arguments follow the director name as they would on the player's command
                // line.
                Player.Boot("BattleRootDirector", null, replay);
                Assert.True(Player.RunUntil(() => Shown("InBattleWindow", "GameOver/Title") != null, LoadingSeconds), replay[0]);
                // Each playback must end with exactly the score panel recorded in the live battle.
                Assert.Equal(recorded, ScorePanel());
            }
        }
    }
}

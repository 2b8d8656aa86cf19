/*
 * Drives one battle client from setup to game over. A single Initialize call fixes the mode, user
 * and scene settings. Network modes then run the Connect coroutine and Login or DevLogin, whose
 * acks arrive through ReceiveMessages in Update, and StartSimulator builds the simulator once
 * SceneSettings is known. Each Update then receives messages, turns frame time into whole
 * milliseconds, feeds replay frames, closes the recorded frame, simulates, and sends the command
 * frame and a heartbeat. InputCommand, ReceiveSyncFrame and RecordStep share m_recordFrame, while
 * FeedReplay and RecordStep both advance m_replayTime.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using Brivabex.Network;
using Brivabex.Protocol;
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.Messages;
using Dvm;
using ProtoSharp;
using UnityEngine;

using CharacterRole = Brivabex.Protocol.Characters.CharacterRole;
using Component = Brivabex.Protocol.Battle.Component;

namespace Brivabex.Battle
{
    /// <summary>
    /// The local side of a battle, on the BattleRootDirector prefab: it connects and logs in to the
    /// battle server, runs the simulator (client, standalone or replay) one step per frame, sends the
    /// local commands and feeds the server's sync frames, and keeps the connection statistics.
    /// </summary>
    class BattleUser : CmBehaviour
    {
        /// <summary>
        /// Seconds between heartbeats; a heartbeat unanswered for 5 s is sent again.
        /// </summary>
        const float HeartbeatInterval = 1f;
        const float HeartbeatTimeout = 5f;

        /// <summary>
        /// Created by StartSimulator and initialized only after Simulator.Start has returned the
        /// scene.
        /// </summary>
        SimulatorContext m_context;
        string m_token;
        string m_userDisplayName;
        bool m_isCat;
        /// <summary>
        /// Seeds StandaloneSimulator; ClientSimulator is built without a seed.
        /// </summary>
        int m_randomSeed;
        ClientReplay m_clientReplay;
        ServerReplay m_serverReplay;
        /// <summary>
        /// Index of the next replay frame not yet handed to the simulator, for whichever replay is
        /// loaded.
        /// </summary>
        int m_replayFrameIndex;
        /// <summary>
        /// Milliseconds from the first step. FeedReplay advances it through a client replay and
        /// RecordStep through a recording, so a step that ran both would count its time twice.
        /// </summary>
        uint m_replayTime;
        /// <summary>
        /// Null when nothing is recorded, and again after WriteRecord, which ends the recording.
        /// </summary>
        ClientReplay m_record;
        /// <summary>
        /// Collects the commands and sync frames taken since the last step; RecordStep closes it
        /// and starts a new one.
        /// </summary>
        ClientReplay.Frame m_recordFrame;
        /// <summary>
        /// Fraction of a millisecond carried over to the next frame, because the simulator steps in
        /// whole milliseconds.
        /// </summary>
        float m_remainingMilliseconds;
        /// <summary>
        /// Sync frames that arrive before StartSimulator, kept in arrival order.
        /// </summary>
        readonly List<Message> m_pendingSyncFrames = new List<Message>();
        /// <summary>
        /// Measures heartbeat round trips in milliseconds, apart from Unity's frame time.
        /// </summary>
        readonly Stopwatch m_clock = Stopwatch.StartNew();
        /// <summary>
        /// Clock reading when the unanswered heartbeat was sent; -1 while none is outstanding.
        /// </summary>
        long m_heartbeatSentAt = -1;
        /// <summary>
        /// float.MinValue lets the first heartbeat go out as soon as the stream is connected.
        /// </summary>
        float m_lastHeartbeatTime = float.MinValue;
        Player m_localPlayer;

        public BattleMode Mode { get; private set; }
        public IPEndPoint ServerAddress { get; private set; }
        public ulong UserId { get; private set; }
        public INetStream NetStream { get; private set; }
        public BattleSceneSettings SceneSettings { get; private set; }
        public Simulator Simulator { get; private set; }
        public BattleScene Scene { get; private set; }
        public CommandManager CommandManager { get; private set; }
        public CharacterRole CharacterRole { get; private set; }

        public bool IsLoginOk { get; private set; }
        public LoginBattleUserAck LoginAck { get; private set; }
        public LoginDevBattleUserAck DevLoginAck { get; private set; }

        /// <summary>
        /// One-way delay in ms, half the round trip.
        /// </summary>
        public uint Ping { get { return RoundTripTime / 2; } }
        /// <summary>
        /// Round trip of the last answered heartbeat in ms.
        /// </summary>
        public uint RoundTripTime { get; private set; }
        public uint TotalReceivedBytes { get; private set; }
        public uint TotalSentBytes { get; private set; }

        /// <summary>
        /// The scene's player with this user's id; null until the scene holds it.
        /// </summary>
        public Player LocalPlayer
        {
            get
            {
                // The lookup is retried while nothing is found, and a player once found is kept
                // without being looked up again.
                if (m_localPlayer == null && Scene != null)
                    m_localPlayer = Scene.Players.FirstOrDefault(p => p.UserId == UserId);
                return m_localPlayer;
            }
        }

        public Character LocalCharacter
        {
            get { return LocalPlayer == null ? null : LocalPlayer.CharacterManager.CurrentCharacter; }
        }

        public void InitializeStandalone(ulong userId, int randomSeed, BattleSceneSettings sceneSettings)
        {
            Mode = BattleMode.Standalone;
            UserId = userId;
            m_randomSeed = randomSeed;
            SceneSettings = sceneSettings;
            CharacterRole = sceneSettings.FindPlayerSettings(userId).GetAvailableCharacterRole();
            // No server is involved, so login counts as done at once.
            IsLoginOk = true;
        }

        public void InitializeNetwork(string serverAddress, ulong userId, string loginToken)
        {
            Mode = BattleMode.Network;
            ServerAddress = IPEndPoint.Parse(serverAddress);
            UserId = userId;
            // SceneSettings and CharacterRole stay unset until the Login ack reaches OnLoggedIn.
            m_token = loginToken;
        }

        public void InitializeNetworkDev(string serverAddress, string userDisplayName, bool isCat)
        {
            Mode = BattleMode.Network_Dev;
            ServerAddress = IPEndPoint.Parse(serverAddress);
            m_userDisplayName = userDisplayName;
            m_isCat = isCat;
            // UserId stays unknown until the dev login ack supplies one; the role is fixed here
            // from isCat.
            CharacterRole = isCat ? CharacterRole.Cat : CharacterRole.Mouse;
        }

        public void InitializeClientReplay(ClientReplay replay)
        {
            Mode = BattleMode.ClientReplay;
            m_clientReplay = replay;
            UserId = replay.UserId;
            // A recording of a network battle stores no seed, so 0 is used; the client simulator
            // it replays with takes no seed.
            m_randomSeed = replay.RandomSeed ?? 0;
            SceneSettings = replay.SceneSettings;
            var player = SceneSettings.FindPlayerSettings(UserId);
            // A recorded side wins over the side in the scene settings.
            CharacterRole = replay.IsCat.HasValue
                ? (replay.IsCat.Value ? CharacterRole.Cat : CharacterRole.Mouse)
                : player.GetAvailableCharacterRole();
            IsLoginOk = true;
        }

        /// <summary>
        /// By command, the recorded commands are run again from the recorded seed; by event, the
        /// recorded sync frames are applied as a client of the given user sees them.
        /// </summary>
        public void InitializeServerReplay(ServerReplay replay, bool byCommand, ulong userId)
        {
            Mode = byCommand ? BattleMode.ServerReplay_Command : BattleMode.ServerReplay_Event;
            m_serverReplay = replay;
            UserId = userId;
            m_randomSeed = replay.RandomSeed;
            SceneSettings = replay.SceneSettings;
            CharacterRole = SceneSettings.FindPlayerSettings(userId).GetAvailableCharacterRole();
            IsLoginOk = true;
        }

        /// <summary>
        /// Connects to ServerAddress; NetStream stays null when the connection fails.
        /// </summary>
        public IEnumerator Connect()
        {
            var stream = new UdpNetStream(ServerAddress);
            // FetchConnection is polled once a frame until it reports the attempt as finished;
            // Connected then tells whether it succeeded.
            while (!stream.FetchConnection())
                yield return null;

            if (stream.Connected)
            {
                NetStream = stream;
            }
            else
            {
                this.LogWarning("Failed to connect to {0}", ServerAddress);
                stream.Dispose();
            }
        }

        public IEnumerator Login()
        {
            // Cleared first so that an ack from an earlier attempt is not taken for this one;
            // ReceiveMessages sets it when the answer arrives. This needs a NetStream, so Connect
            // must have succeeded.
            LoginAck = null;
            NetStream.Send(new LoginBattleUser { UserId = UserId, Token = m_token });
            while (LoginAck == null && NetStream.Connected)
                yield return null;

            // A dropped connection becomes a ConnectionFailed ack, so callers always find LoginAck
            // set after the coroutine; only an Ok result goes on to OnLoggedIn.
            if (LoginAck == null)
                LoginAck = new LoginBattleUserAck { R = LoginBattleUserAck.Result.ConnectionFailed };
            else if (LoginAck.R == LoginBattleUserAck.Result.Ok)
                OnLoggedIn(LoginAck.SceneSettings);
        }

        public IEnumerator DevLogin()
        {
            DevLoginAck = null;
            NetStream.Send(new LoginDevBattleUser { UserDisplayName = m_userDisplayName, IsCat = m_isCat });
            while (DevLoginAck == null && NetStream.Connected)
                yield return null;

            if (DevLoginAck == null)
            {
                DevLoginAck = new LoginDevBattleUserAck { R = LoginDevBattleUserAck.Result.ConnectionFailed };
            }
            else if (DevLoginAck.R == LoginDevBattleUserAck.Result.Ok)
            {
                // Without an id in the ack, the previous UserId stays.
                if (DevLoginAck.UserId.HasValue)
                    UserId = DevLoginAck.UserId.Value;
                OnLoggedIn(DevLoginAck.SceneSettings);
            }
        }

        void OnLoggedIn(BattleSceneSettings sceneSettings)
        {
            SceneSettings = sceneSettings;
            IsLoginOk = true;
            // Only the normal network login takes the role from the server's settings. A dev login
            // keeps the role chosen from isCat, and a missing player entry leaves the role as it
            // was.
            if (Mode == BattleMode.Network && sceneSettings != null && sceneSettings.Players != null)
            {
                var player = sceneSettings.FindPlayerSettings(UserId);
                if (player != null)
                    CharacterRole = player.GetAvailableCharacterRole();
            }
        }

        /// <summary>
        /// Builds the simulator for the mode, starts the scene from SceneSettings and creates its
        /// pawns.
        /// </summary>
        public void StartSimulator()
        {
            // One simulator per user: a second call throws.
            if (Simulator != null)
                throw new InvalidOperationException("The simulator has been started");

            m_context = new SimulatorContext();
            switch (Mode)
            {
                case BattleMode.Standalone:
                case BattleMode.ServerReplay_Command:
                    // Both run from the seed with locally fed commands, so a server replay by
                    // command recomputes the battle.
                    Simulator = new StandaloneSimulator(m_context, m_randomSeed, UserId);
                    break;
                case BattleMode.ClientReplay:
                    // A client replay is rebuilt with the simulator of the mode it was recorded
                    // in.
                    if (m_clientReplay.Mode == ClientReplay.BattleMode.Standalone)
                        Simulator = new StandaloneSimulator(m_context, m_randomSeed, UserId);
                    else
                        Simulator = new ClientSimulator(m_context, UserId);
                    break;
                default:
                    // Network, dev network and server replay by event take sync frames from the
                    // server or the replay.
                    Simulator = new ClientSimulator(m_context, UserId);
                    break;
            }

            Scene = Simulator.Start<BattleScene>(SceneSettings);
            // The context is initialized only now, because it needs the scene that Start returns.
            m_context.Initialize(this, Scene);
            CommandManager = new CommandManager(Simulator);

            // Every mode but the replays records what it feeds the simulator, one frame a step.
            // The modes it records have the numbers of ClientReplay.BattleMode.
            if (Mode <= BattleMode.Network_Dev)
            {
                // Only standalone records the seed, because only StandaloneSimulator uses it;
                // IsCat keeps the side for InitializeClientReplay.
                m_record = new ClientReplay
                {
                    Mode = (ClientReplay.BattleMode)Mode,
                    UserId = UserId,
                    SceneSettings = SceneSettings,
                    RandomSeed = Mode == BattleMode.Standalone ? m_randomSeed : (int?)null,
                    IsCat = CharacterRole == CharacterRole.Cat,
                };
                // Created before the pending sync frames below are fed, so they land in this first
                // frame.
                m_recordFrame = new ClientReplay.Frame();
            }

            // Sync frames that arrived before the simulator existed.
            foreach (var frame in m_pendingSyncFrames)
                ReceiveSyncFrame(frame);
            m_pendingSyncFrames.Clear();
        }

        public void InputCommand(Component component, Command.IArgs commandArgs)
        {
            var command = Simulator.InputCommand(component, commandArgs);
            // The list is created on first use, so frames without commands carry no list.
            if (m_recordFrame != null)
                (m_recordFrame.Commands = m_recordFrame.Commands ?? new List<Command>()).Add(command);
        }

        void Update()
        {
            // Messages come first so that acks and sync frames already received are taken before
            // this step.
            ReceiveMessages();

            if (Simulator != null)
            {
                // Example: two frames of 16.6 ms give steps of 16 and 17 ms, carrying 0.6 and then
                // 0.2.
                m_remainingMilliseconds += Time.deltaTime * 1000f;
                var deltaTime = (uint)m_remainingMilliseconds;
                m_remainingMilliseconds -= deltaTime;

                // Replay input must reach the simulator before the step it falls in. RecordStep
                // then closes the frame with this frame's input before Simulate, stamping it with
                // the step's end.
                FeedReplay(deltaTime);
                RecordStep(deltaTime);
                Simulator.Simulate(deltaTime);
                // WriteRecord nulls m_record, so the recording is written once.
                if (m_record != null && Scene.GameManager != null && Scene.GameManager.ProcessController.IsGameOver)
                    WriteRecord();

                var clientSimulator = Simulator as ClientSimulator;
                if (clientSimulator != null)
                {
                    // The command frame is built after the step and dropped when there is no
                    // connected stream.
                    var commandFrame = clientSimulator.CreateCommandFrame();
                    if (commandFrame != null && NetStream != null && NetStream.Connected)
                        NetStream.Send(commandFrame);
                }
            }

            SendHeartbeat();
            if (NetStream != null)
            {
                TotalReceivedBytes = (uint)NetStream.ReceivedBytes;
                TotalSentBytes = (uint)NetStream.SentBytes;
            }
        }

        void ReceiveMessages()
        {
            if (NetStream == null)
                return;

            var messages = NetStream.FetchMessages();
            // Null stands for no messages.
            if (messages == null)
                return;

            foreach (var basicMessage in messages)
            {
                var message = ProtocolMessages.Serializers.Deserialize(basicMessage);
                if (message is LoginBattleUserAck)
                {
                    LoginAck = (LoginBattleUserAck)message;
                }
                else if (message is LoginDevBattleUserAck)
                {
                    DevLoginAck = (LoginDevBattleUserAck)message;
                }
                else if (message is HeartbeatAck)
                {
                    // An ack while nothing is outstanding leaves RoundTripTime as it was. Either
                    // way the mark is cleared so SendHeartbeat may send again.
                    if (m_heartbeatSentAt >= 0)
                        RoundTripTime = (uint)(m_clock.ElapsedMilliseconds - m_heartbeatSentAt);
                    m_heartbeatSentAt = -1;
                }
                else if (message is FullSyncFrame || message is DeltaSyncFrame)
                {
                    // Before StartSimulator there is no simulator to take them, so they wait.
                    if (Simulator == null)
                        m_pendingSyncFrames.Add(message);
                    else
                        ReceiveSyncFrame(message);
                }
                else
                {
                    this.LogWarning("Unexpected message {0}", message);
                }
            }
        }

        void ReceiveSyncFrame(Message frame)
        {
            var clientSimulator = Simulator as ClientSimulator;
            // A StandaloneSimulator takes no sync frames, so they are neither applied nor
            // recorded.
            if (clientSimulator == null)
                return;
            // A copy is recorded: the simulator takes the frame's snapshots and events as the
            // scene's live state.
            var copy = m_recordFrame == null ? null : ProtocolMessages.Serializers.Deserialize(frame.BasicMessage);
            // Each recorded frame keeps one full sync, with a later one in the same step replacing
            // it, and every delta sync in order.
            if (copy is FullSyncFrame)
                m_recordFrame.FullSyncFrame = (FullSyncFrame)copy;
            else if (copy != null)
                (m_recordFrame.DeltaSyncFrames = m_recordFrame.DeltaSyncFrames ?? new List<DeltaSyncFrame>()).Add((DeltaSyncFrame)copy);

            if (frame is FullSyncFrame)
                clientSimulator.ReceiveFullSync((FullSyncFrame)frame);
            else
                clientSimulator.ReceiveDeltaSync((DeltaSyncFrame)frame);
        }

        /// <summary>
        /// Closes the recorded frame with the coming step: its end in seconds from the first step,
        /// as FeedReplay reads it back.
        /// </summary>
        void RecordStep(uint deltaTime)
        {
            if (m_recordFrame == null)
                return;
            // Example: steps of 16 and 17 ms give frame times of 0.016 and 0.033 s; DeltaTime
            // keeps Unity's unrounded frame time.
            m_replayTime += deltaTime;
            m_recordFrame.Time = m_replayTime / 1000f;
            m_recordFrame.DeltaTime = Time.deltaTime;
            m_record.Frames.Add(m_recordFrame);
            m_recordFrame = new ClientReplay.Frame();
        }

        /// <summary>
        /// At game over: ClientReplay-&lt;date&gt;-&lt;time&gt;.bytes in Application.persistentDataPath.
        /// </summary>
        void WriteRecord()
        {
            // The name uses local time to the second.
            var path = Path.Combine(Application.persistentDataPath, string.Format("ClientReplay-{0:yyyyMMdd-HHmmss}.bytes", DateTime.Now));
            File.WriteAllBytes(path, ProtoSerializer<ClientReplay>.Serialize(m_record));
            this.Log("Client replay written to {0}", path);
            // Nulling both ends the recording; RecordStep and InputCommand then skip it.
            m_record = null;
            m_recordFrame = null;
        }

        void SendHeartbeat()
        {
            if (NetStream == null || !NetStream.Connected)
                return;
            // waiting is true while a heartbeat is unanswered and less than HeartbeatTimeout has
            // passed since it went out.
            var waiting = m_heartbeatSentAt >= 0 && Time.time - m_lastHeartbeatTime < HeartbeatTimeout;
            // Example: a heartbeat sent at 10 s and answered at 10.2 s means the next goes at 11
            // s; if unanswered, it is sent again at 15 s.
            if (waiting || Time.time - m_lastHeartbeatTime < HeartbeatInterval)
                return;
            m_lastHeartbeatTime = Time.time;
            m_heartbeatSentAt = m_clock.ElapsedMilliseconds;
            NetStream.Send(new Heartbeat());
        }

        /// <summary>
        /// Hands the simulator the recorded frames that fall within the coming step.
        /// </summary>
        void FeedReplay(uint deltaTime)
        {
            if (m_clientReplay != null)
            {
                var frames = m_clientReplay.Frames;
                // Example: at 1000 ms with a 16 ms step, every frame stamped up to 1.016 s is fed.
                var endTime = m_replayTime + deltaTime;
                // Compared in seconds, as recorded: a time in seconds times 1000 may round past
                // the end of its step.
                while (m_replayFrameIndex < frames.Count && frames[m_replayFrameIndex].Time <= endTime / 1000f)
                {
                    var frame = frames[m_replayFrameIndex++];
                    if (frame.FullSyncFrame != null)
                        ReceiveSyncFrame(frame.FullSyncFrame);
                    if (frame.DeltaSyncFrames != null)
                        frame.DeltaSyncFrames.ForEach(ReceiveSyncFrame);
                    // Commands are fed only to a standalone simulator. Sync frames go through
                    // ReceiveSyncFrame, which applies them only to a client simulator.
                    if (frame.Commands != null && Simulator is StandaloneSimulator)
                        frame.Commands.ForEach(InputRecordedCommand);
                }
                // Advanced even when no frame was due, so replay time follows the steps.
                m_replayTime = endTime;
            }
            else if (m_serverReplay != null)
            {
                var frames = m_serverReplay.Frames;
                // Server frames are stamped in the simulator's own time, so they are matched
                // against Simulator.Time plus the step.
                var endTime = Simulator.Time + deltaTime;
                while (m_replayFrameIndex < frames.Count && frames[m_replayFrameIndex].Time <= endTime)
                {
                    var frame = frames[m_replayFrameIndex++];
                    // By command, only command frames are used; by event, only sync frames.
                    if (Mode == BattleMode.ServerReplay_Command)
                    {
                        if (frame.CommandFrames != null)
                            frame.CommandFrames.ForEach(f => f.Commands.ForEach(InputRecordedCommand));
                    }
                    else
                    {
                        if (frame.FullSyncFrame != null)
                            ReceiveSyncFrame(frame.FullSyncFrame);
                        if (frame.DeltaSyncFrame != null)
                            ReceiveSyncFrame(frame.DeltaSyncFrame);
                    }
                }
            }
        }

        void InputRecordedCommand(Command command)
        {
            // The entity is found from the parent id held within the component id, then the
            // component within that entity.
            var entity = Scene.FindEntity(InstanceId.GetParentInstanceId(command.ComponentId));
            var component = entity == null ? null : entity.FindComponent(command.ComponentId);
            // A missing component is logged and its command skipped, so the replay goes on.
            if (component == null)
                this.LogWarning("No component to replay command {0}", command);
            else
                Simulator.InputCommand(component, command.Args);
        }

        protected override void OnDispose()
        {
            var netStream = NetStream;
            // The property is cleared before disposal so that later code in this object finds no
            // stream.
            NetStream = null;
            DisposableObject.SafeDispose(ref netStream);
            base.OnDispose();
        }
    }
}

// Stand-in for the game's server, which is not in the repository: one battle, a ServerSimulator
// with the peers of its human players. Commands come in; a full sync frame goes to a player who
// joins, delta sync frames go out every step. Each step up to game over is recorded in Replay.
using System;
using System.Collections.Generic;
using System.Linq;
using Brivabex.Protocol;
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.Messages;
using Dvm;
using LiteNetLib;

namespace Brivabex.Servers
{
    public class BattleRoom
    {
        private readonly Dictionary<ulong, NetPeer> m_peers = new Dictionary<ulong, NetPeer>();
        private readonly HashSet<ulong> m_needFullSync = new HashSet<ulong>();
        private readonly List<ulong> m_connecting = new List<ulong>();
        private readonly List<ulong> m_disconnecting = new List<ulong>();
        private readonly List<CommandFrame> m_receivedCommandFrames = new List<CommandFrame>();
        private uint? m_fullSyncSavedAt;

        public BattleRoom(string id, string token, bool isDev, BattleSceneSettings settings, string dataDirectory, int randomSeed)
        {
            Id = id;
            Token = token;
            IsDev = isDev;
            Settings = settings;
            Simulator = new ServerSimulator(new ServerSimulatorContext(dataDirectory, id), randomSeed);
            Scene = Simulator.Start<BattleScene>(settings);
            Replay = new ServerReplay { FileName = string.Format("ServerReplay-{0}-{1:yyyyMMdd-HHmmss}.bytes", id, DateTime.Now), SceneSettings = settings, RandomSeed = randomSeed };
        }

        public string Id { get; private set; }

        public string Token { get; private set; }

        public bool IsDev { get; private set; }

        public BattleSceneSettings Settings { get; private set; }

        public ServerSimulator Simulator { get; private set; }

        public BattleScene Scene { get; private set; }

        public ServerReplay Replay { get; private set; }

        /// <summary>
        /// Set once, at the step the game is over.
        /// </summary>
        public GameResult GameResult { get; private set; }

        public long GameOverTime { get; private set; }

        public bool IsGameOver
        {
            get { return Scene.GameManager != null && Scene.GameManager.ProcessController.IsGameOver; }
        }

        public int PeerCount
        {
            get { return m_peers.Count; }
        }

        public bool HasHumanPlayer(ulong userId)
        {
            return Settings.Players.Any(p => p.UserId == userId && !p.IsAI);
        }

        /// <summary>
        /// The player gets a full sync frame at the next step and is connected in the scene as soon
        /// as its Player entity exists; a second login replaces the first peer.
        /// </summary>
        public void Join(ulong userId, NetPeer peer)
        {
            m_peers[userId] = peer;
            m_needFullSync.Add(userId);
            m_disconnecting.Remove(userId);
            m_connecting.Add(userId);
        }

        public void Leave(ulong userId, NetPeer peer)
        {
            NetPeer current;
            if (!m_peers.TryGetValue(userId, out current) || current != peer)
                return;
            m_peers.Remove(userId);
            m_needFullSync.Remove(userId);
            m_connecting.Remove(userId);
            m_disconnecting.Add(userId);
        }

        public void ReceiveCommands(ulong userId, CommandFrame frame)
        {
            Simulator.OnCommandReceived(userId, frame);
            m_receivedCommandFrames.Add(frame);
        }

        public void Tick(uint deltaTime, long now)
        {
            DispatchConnections(m_connecting, () => new PlayerConnectCommand());
            DispatchConnections(m_disconnecting, () => new PlayerDisconnectCommand());

            Simulator.Simulate(deltaTime);

            // Built every step, so each delta frame holds only its own step's events.
            var deltaMessage = Simulator.CreateDeltaSyncFrame().BasicMessage;
            byte[] delta = deltaMessage.ToBytes();
            foreach (var pair in m_peers)
            {
                if (m_needFullSync.Remove(pair.Key))
                    pair.Value.Send(Simulator.CreateFullSyncFrame().BasicMessage.ToBytes(), DeliveryMethod.ReliableOrdered);
                else
                    pair.Value.Send(delta, DeliveryMethod.ReliableOrdered);
            }

            if (GameResult == null)
                Record(deltaMessage);
            if (GameResult == null && IsGameOver)
            {
                GameResult = Scene.GameManager.ProcessController.CreateGameResult();
                GameOverTime = now;
            }
        }

        /// <summary>
        /// The step's command frames, events and sync frame: a full one at the first step and
        /// every ServerReplayFullSyncFrameSaveInterval, else the delta one. Sync frames are copied
        /// from their bytes, since their snapshots and events are the scene's live state.
        /// </summary>
        private void Record(BasicMessage deltaMessage)
        {
            var frame = Replay.EnsureFrame(Simulator.Time);
            var deltaFrame = (DeltaSyncFrame)ProtocolMessages.Serializers.Deserialize(deltaMessage);
            m_receivedCommandFrames.ForEach(frame.AddCommandFrame);
            m_receivedCommandFrames.Clear();
            foreach (var e in deltaFrame.Events)
                frame.AddEvent(e);
            if (m_fullSyncSavedAt == null || Simulator.Time - m_fullSyncSavedAt >= DataConfig.Battle.ServerReplayFullSyncFrameSaveInterval)
            {
                frame.FullSyncFrame = (FullSyncFrame)ProtocolMessages.Serializers.Deserialize(Simulator.CreateFullSyncFrame().BasicMessage);
                m_fullSyncSavedAt = Simulator.Time;
            }
            else
            {
                frame.DeltaSyncFrame = deltaFrame;
            }
        }

        private void DispatchConnections(List<ulong> userIds, System.Func<Command.IArgs> createCommand)
        {
            for (int i = userIds.Count - 1; i >= 0; --i)
            {
                var player = Scene.Players.FirstOrDefault(p => p.UserId == userIds[i]);
                if (player == null)
                    continue;
                Simulator.DispatchCommand(player.ConnectionManager, createCommand());
                userIds.RemoveAt(i);
            }
        }
    }
}

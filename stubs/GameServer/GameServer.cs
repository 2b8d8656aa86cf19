// Stand-in for the game's server, which is not in the repository: the lobby (TCP) and the battle
// server (UDP) on one loopback address, run by one thread that polls both.
using System;
using System.Net;
using System.Threading;
using Brivabex.Protocol;
using Brivabex.Protocol.Messages;

namespace Brivabex.Servers
{
    public class GameServer : IDisposable
    {
        private readonly IPAddress m_address;
        private readonly int m_lobbyPort;
        private readonly int m_battlePort;
        private Thread m_thread;
        private volatile bool m_running;

        /// <summary>
        /// Port 0 takes a free port; LobbyPort and BattlePort tell which once started. The game data
        /// must be loaded first (LoadData).
        /// </summary>
        public GameServer(string host, int lobbyPort, int battlePort, string dataDirectory)
        {
            m_address = IPAddress.Parse(host);
            if (!IPAddress.IsLoopback(m_address))
                throw new ArgumentException("The stand-in server listens on a loopback address only.", "host");
            m_lobbyPort = lobbyPort;
            m_battlePort = battlePort;
            Battle = new BattleServer(host, dataDirectory);
            Lobby = new LobbyServer(Battle);
        }

        public LobbyServer Lobby { get; private set; }

        public BattleServer Battle { get; private set; }

        public int LobbyPort
        {
            get { return Lobby.Port; }
        }

        public int BattlePort
        {
            get { return Battle.Port; }
        }

        /// <summary>
        /// The shipped game data (XML tables, ForbiddenKeywords.txt, RandomAINames) and the message
        /// serializers. Data already loaded in this process is kept unless it lacks RandomAINames
        /// (the client loads none), which the AI players need.
        /// </summary>
        public static void LoadData(string dataDirectory)
        {
            if (!DataConfig.IsInitialized || DataConfig.RandomAINames == null)
                DataConfig.Initialize(new DataConfigXmlLoader(dataDirectory), new KeywordsTxtLoader(dataDirectory), true, true);
            ProtocolMessages.InitializeSerializers();
        }

        public void Start()
        {
            Battle.Start(m_address, m_battlePort);
            Lobby.Start(m_address, m_lobbyPort);
            m_running = true;
            m_thread = new Thread(Run) { IsBackground = true, Name = "GameServer" };
            m_thread.Start();
        }

        public void Stop()
        {
            if (m_thread == null)
                return;
            m_running = false;
            m_thread.Join();
            m_thread = null;
            Lobby.Stop();
            Battle.Stop();
        }

        public void Dispose()
        {
            Stop();
        }

        private void Run()
        {
            while (m_running)
            {
                Lobby.Poll();
                Battle.Poll();
                Thread.Sleep(1);
            }
        }
    }
}

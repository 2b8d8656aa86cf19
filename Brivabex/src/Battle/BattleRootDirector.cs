/*
 * Runs one battle from start to end as a director procedure. Factories or inspector fields choose
 * the mode, and Proc sets up the BattleUser for that mode. Proc then hides the windows of the
 * other directors, loads and locks the scene bundle, and runs the pre-, in- and post-battle
 * directors in order. The scene bundle lock lives until the director is disposed.
 */
using System;
using System.Collections.Generic;
using Brivabex.Protocol.Battle;
using Dvm;
using ProtoSharp;
using UnityEngine;

using IEnumerator = System.Collections.IEnumerator;

namespace Brivabex.Battle
{
    using App;
    using Bundles;

    [EntryDirector]
    class BattleRootDirector : ProcDirector
    {
        [Serializable]
        public class Player
        {
            public string Name = "Player";
            public string Skill = "Dash";
            public string Character = "BoMao";
        }

        /// <summary>
        /// Picks which set-up path Proc takes; the Network modes are set up by the Create
        /// factories, not by Proc.
        /// </summary>
        [SerializeField] BattleMode m_mode;
        [SerializeField] string m_sceneName = "StreetsDoubleRooms";
        [Header("Standalone Mode")]
        [SerializeField] bool m_testSkills = true;
        [SerializeField] bool m_testCharacters = true;
        [SerializeField] bool m_testAI = true;
        [SerializeField] int m_randomSeed = 1;
        [SerializeField] int m_playerIndex;
        [SerializeField] Player[] m_players;
        [Header("Client / Server Replay Mode")]
        [SerializeField] TextAsset m_replay;
        [SerializeField] ulong m_replayUserId;

        /// <summary>
        /// Filled in by Awake from this GameObject's BattleUser component and used by every set-up
        /// path.
        /// </summary>
        BattleUser m_user;
        IDisposable m_sceneBundleLocker;

        public static BattleRootDirector CreateNetwork(string serverAddress, ulong userId, string loginToken, string sceneName)
        {
            var director = GameDirector.Create<BattleRootDirector>();
            // A null or empty name keeps the serialized default scene.
            if (!string.IsNullOrEmpty(sceneName))
                director.m_sceneName = sceneName;
            director.m_mode = BattleMode.Network;
            director.m_user.InitializeNetwork(serverAddress, userId, loginToken);
            return director;
        }

        public static BattleRootDirector CreateNetworkDev(string serverAddress, string userDisplayName, bool isCat)
        {
            var director = GameDirector.Create<BattleRootDirector>();
            director.m_mode = BattleMode.Network_Dev;
            director.m_user.InitializeNetworkDev(serverAddress, userDisplayName, isCat);
            return director;
        }

        protected override void Awake()
        {
            base.Awake();
            m_user = GetComponent<BattleUser>();
        }

        protected override void OnDispose()
        {
            DisposableObject.SafeDispose(ref m_sceneBundleLocker);
            base.OnDispose();
        }

        protected override IEnumerable<GameDirector> Proc()
        {
            // Modes with no case here, such as Network and Network_Dev, rely on the factory having
            // already set up m_user.
            switch (m_mode)
            {
                case BattleMode.Standalone:
                    InitializeBattleUser_Standalone();
                    break;
                case BattleMode.ClientReplay:
                    InitializeBattleUser_ClientReplay();
                    break;
                case BattleMode.ServerReplay_Event:
                case BattleMode.ServerReplay_Command:
                    InitializeBattleUser_ServerReplay();
                    break;
            }
            {
                GameApp.Instance.ReleaseMemory();

                // The finally block shows the windows again even if a sub-director throws or the
                // procedure is disposed early.
                EnableDirectors(false, this);
                try
                {
                    // Uses the scene name after the replay set-up may have replaced it with the
                    // recorded one.
                    var sceneBundleLoad = AppRuntime.AssetDepot.LockBundleByAssetPathAsync(string.Format("Maps/Scenes/{0}.unity", m_sceneName));
                    yield return PreBattleDirector.Create(m_user, sceneBundleLoad, m_sceneName);
                    // Kept so the scene bundle stays loaded until OnDispose releases it.
                    m_sceneBundleLocker = sceneBundleLoad.BundleLocker;
                    // The in-battle phase is skipped when there is no simulator or the game ended
                    // during pre-battle; post-battle always runs.
                    if (m_user.Simulator != null && !m_user.Scene.GameManager.ProcessController.IsGameOver)
                        yield return InBattleDirector.Create(m_user);
                    yield return PostBattleDirector.Create(m_user);
                }
                finally
                {
                    EnableDirectors(true, this);
                }
                
                GameApp.Instance.ReleaseMemory();
            }
        }

        private void InitializeBattleUser_Standalone()
        {
            // Counter captured by the lambda; user IDs follow array order starting at 1.
            uint playerIndex = 0;

            var players = Array.ConvertAll(m_players, p =>
            {
                // With m_testAI, every player but the local one is AI-driven. Example: three
                // players and m_playerIndex 1 give IDs 1, 2, 3, with players 0 and 2 as AI.
                var value = PlayerSettings.CreateWithAllCharacters(playerIndex + 1, p.Name, p.Character, p.Skill, m_testAI && m_playerIndex != playerIndex, null);
                playerIndex += 1;
                return value;
            });
            var sceneSettings = new BattleSceneSettings
            {
                SceneName = m_sceneName,
                Players = players,
                TestSkills = m_testSkills,
                TestCharacters = m_testCharacters,
                TestAI = m_testAI,
            };
            // m_playerIndex must index m_players, or this throws.
            m_user.InitializeStandalone(sceneSettings.Players[m_playerIndex].UserId, m_randomSeed, sceneSettings);
        }

        private void InitializeBattleUser_ClientReplay()
        {
            var clientReplay = ProtoSerializer<ClientReplay>.Instance.Deserialize(m_replay.bytes);
            // The recorded scene name overrides the inspector value.
            m_sceneName = clientReplay.SceneSettings.SceneName;
            m_user.InitializeClientReplay(clientReplay);
        }

        private void InitializeBattleUser_ServerReplay()
        {
            var serverReplay = ProtoSerializer<ServerReplay>.Instance.Deserialize(m_replay.bytes);
            m_sceneName = serverReplay.SceneSettings.SceneName;
            // Command mode is passed as a flag along with the user ID whose view is replayed.
            m_user.InitializeServerReplay(serverReplay, m_mode == BattleMode.ServerReplay_Command, m_replayUserId);
        }

        /// <summary>
        /// Shows or hides the windows of directors enumerated before untilDirector and stops at it,
        /// so this director's own window is left alone; directors without a window are skipped.
        /// </summary>
        private static void EnableDirectors(bool enabled, GameDirector untilDirector)
        {
            foreach (var director in GameApp.Instance.DirectorStack)
            {
                if (director == untilDirector)
                    break;
                var w = director.Window;
                if (w)
                    w.Visible = enabled;
            }
        }
    }
}

/*
 * Drives the loading screen before a battle. In networked modes, login runs as its own coroutine
 * alongside five loading tasks: the characters bundle, the given bundle, the scene, scene
 * initialization and the wait for other players. Scene initialization waits for the
 * m_loginCompleted flag, so the simulator starts only after login has finished. After loading, it
 * reports a timeout or a finished game, or opens character selection.
 */
namespace Brivabex.Battle
{
	using System.Collections;
    using System.Linq;
    using Brivabex.App;
    using Brivabex.Bundles;
    using Brivabex.UI;
    using UnityEngine;
    using UnityEngine.SceneManagement;

    internal class PreBattleDirector : CoroutineDirector
    {
        private BattleUser m_user;
        private IBundleLoading m_bundleLoading;
        private string m_sceneName;
        private bool m_loginCompleted;

        public static PreBattleDirector Create(BattleUser user, IBundleLoading bundleLoading, string sceneName)
        {
            var director = Brivabex.App.GameDirector.Create<PreBattleDirector>();
            director.m_user = user;
            director.m_bundleLoading = bundleLoading;
            director.m_sceneName = sceneName;
            director.CreateMainCoroutine(director.CoMain());
            return director;
        }

        private IEnumerator CoMain()
        {
            // Offline and replay modes need no login, so the flag is set at once and scene
            // initialization can go ahead immediately.
            if (m_user.Mode == BattleMode.Standalone || m_user.Mode == BattleMode.ClientReplay || m_user.Mode == BattleMode.ServerReplay_Command || m_user.Mode == BattleMode.ServerReplay_Event)
                m_loginCompleted = true;
            else
                CreateCoroutine(CoLogin());

            var charactersBundleLoading = AppRuntime.AssetDepot.LockBundleAsync("characters");
            var tasks = new LoadingTask[]
            {
                new AsyncLoadingTask(charactersBundleLoading, 1.0f, AppRuntime.StringTable["Loading.Resource"]),
                new AsyncLoadingTask(m_bundleLoading, 1.0f, AppRuntime.StringTable["Loading.Resource"]),
                AsyncOperationTask.LoadScene(m_sceneName, 1.0f, AppRuntime.StringTable["Loading.Scene"]),
                new InitializeSceneTask(this, m_user, 1.0f, AppRuntime.StringTable["Loading.SceneElements"]),
                new WaitForPlayerConnectionTask(m_user, 0.1f, AppRuntime.StringTable["Loading.Connections"])
            };

            // The finally block releases the characters bundle lock whether loading completes or
            // the coroutine is stopped early; the using also disposes the loading window.
            try
            {
                using (var window = (LoadingWindow)Window)
                {
                    window.Initialize(tasks);
                    bool charactersAtlasSet = false;
                    // The characters sprite atlas is requested only once, on the first frame in
                    // which the bundle lock exists, while the loop waits for progress to reach
                    // exactly 1.0.
                    while (window.Progress != 1.0f)
                    {
                        if (!charactersAtlasSet && charactersBundleLoading.BundleLocker != null)
                        {
                            GameApp.Instance.AppDirector.OnRequestSpriteAtlas("Characters", null);
                            charactersAtlasSet = true;
                        }
                        yield return null;
                    }
                }
            }
            finally { charactersBundleLoading.BundleLocker?.Dispose(); }

            // The checks apply only after a successful login and run in this order: timeout, then
            // game over, then selection.
            if (m_user.IsLoginOk)
            {
                if (m_user.Scene.GameManager.ProcessController.IsConnectionTimeout)
                    yield return MessageBox.Show(AppRuntime.StringTable["PreBattleDirector.ConnectionTimeout"], MessageBox.Button.Ok);
                else if (m_user.Scene.GameManager.ProcessController.IsGameOver)
                    yield return MessageBox.Show(AppRuntime.StringTable["PreBattleDirector.GameOver"], MessageBox.Button.Ok);
                else if (m_user.LocalPlayer.CharacterManager.CurrentCharacter == null || !m_user.Scene.GameManager.ProcessController.IsGameStarted)
                {
                    // Selection opens when no character is chosen yet or the game has not started,
                    // and this director waits until it completes.
                    CharacterSelectionDirector selection = Brivabex.App.GameDirector.Create<CharacterSelectionDirector>();
                    selection.Initialize(m_user);
                    yield return selection;
                }
            }
        }

        private IEnumerator CoLogin()
        {
            // Connect must finish first; a null NetStream afterwards is treated as a failed
            // connection.
            yield return CreateCoroutine(m_user.Connect());
            if (m_user.NetStream == null)
            {
                yield return MessageBox.Show(AppRuntime.StringTable["LoginBattleUserAck.Result.ConnectionFailed"], MessageBox.Button.Ok);
                // Setting the flag on failure still lets InitializeSceneTask leave its wait.
                m_loginCompleted = true;
            }
            else if (m_user.Mode == BattleMode.Network)
            {
                yield return CreateCoroutine(m_user.Login());
                // The result enum's name is appended to a fixed prefix to pick the message text
                // from the string table.
                if (m_user.LoginAck.R != Brivabex.Protocol.Battle.LoginBattleUserAck.Result.Ok)
                    yield return MessageBox.Show(AppRuntime.StringTable[$"LoginBattleUserAck.Result.{m_user.LoginAck.R}"], MessageBox.Button.Ok);
                m_loginCompleted = true;
            }
            else if (m_user.Mode == BattleMode.Network_Dev)
            {
                yield return CreateCoroutine(m_user.DevLogin());
                if (m_user.DevLoginAck.R != Brivabex.Protocol.Battle.LoginDevBattleUserAck.Result.Ok)
                    yield return MessageBox.Show(AppRuntime.StringTable[$"LoginDevBattleUserAck.Result.{m_user.DevLoginAck.R}"], MessageBox.Button.Ok);
                m_loginCompleted = true;
            }
        }

        private class InitializeSceneTask : LoadingTask
        {
            private PreBattleDirector m_director;
            private BattleUser m_user;
            private float m_progress;

            public InitializeSceneTask(PreBattleDirector director, BattleUser user, float cost, string description) : base(cost, description)
            {
                m_director = director;
                m_user = user;
            }

            /// <summary>
            /// Progress steps by 0.05 before StartSimulator, after it, and once GameManager exists,
            /// reaching 0.15. Pawn spawning then fills the range up to 0.9, and the end sets 1.0.
            /// Without scene settings, progress jumps straight to 1.0.
            /// </summary>
            public override IEnumerator AsyncRun()
            {
                while (!m_director.m_loginCompleted)
                    yield return null;

                if (m_user.SceneSettings != null)
                {
                    m_progress += 0.05f;
                    m_user.StartSimulator();
                    m_progress += 0.05f;

                    while (m_user.Scene.GameManager == null)
                        yield return null;
                    m_progress += 0.05f;

                    // Wait until all of avatar pawns are created.
                    float startProgress = m_progress;
                    var scenePawn = (ScenePawn)m_user.Scene.Context;
                    int totalCount = m_user.Scene.Entities.Count(ScenePawn.HasEntityPawn);
                    while (scenePawn.SpawnEntityPawnQueue > 0)
                    {
                        int spawnedCount = totalCount - scenePawn.SpawnEntityPawnQueue;
                        // For example, with startProgress 0.15, 20 pawns in total and 10 still
                        // queued, progress is 0.15 + 0.75 × 10 / 20 = 0.525. The clamp keeps it
                        // from dropping below its current value or rising above 0.9.
                        m_progress = Mathf.Clamp(startProgress + (0.9f - startProgress) * spawnedCount / totalCount, m_progress, 0.9f);
                        yield return null;
                    }
                }
                m_progress = 1.0f;
            }

            public override float Progress { get { return m_progress; } }
        }

        private class WaitForPlayerConnectionTask : LoadingTask
        {
            private BattleUser m_user;
            private float m_progress;

            public WaitForPlayerConnectionTask(BattleUser user, float cost, string description) : base(cost, description)
            {
                m_user = user;
            }

            public override IEnumerator AsyncRun()
            {
                // A null Scene or GameManager ends the wait at once, so the task still finishes when
                // no simulator was started.
                while (m_user.Scene != null && m_user.Scene.GameManager != null && m_user.Scene.GameManager.ProcessController.IsWaitingForConnections)
                    yield return null;
                m_progress = 1.0f;
            }

            public override float Progress { get { return m_progress; } }
        }
    }
}

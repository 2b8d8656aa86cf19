/*
 * Runs after a battle ends. In a connected network battle that is over, it reports completion to
 * the server, then either shows the result message or refreshes the world ranking. Every path ends
 * by loading the Launcher scene.
 */
namespace Brivabex.Battle
{
    using System.Collections;
    using Brivabex.App;
    using Brivabex.Protocol.Messages;
    using Brivabex.UI;
    using UnityEngine;
    using UnityEngine.SceneManagement;

    internal class PostBattleDirector : CoroutineDirector
    {
        private BattleUser m_user;

        public static PostBattleDirector Create(BattleUser user)
        {
            var director = GameDirector.CreateDefault<PostBattleDirector>();
            director.m_user = user;
            director.CreateMainCoroutine(director.CoMainCoroutine());
            return director;
        }

        private IEnumerator CoMainCoroutine()
        {
            var waitForRequest = new WaitForSeconds(1);
            // Any failed condition, such as standalone mode, a closed stream or an unfinished
            // game, skips straight to loading the Launcher.
            if (m_user.Mode == BattleMode.Network && m_user.NetStream != null && m_user.NetStream.Connected && m_user.Simulator != null && m_user.Scene.GameManager.ProcessController.IsGameOver)
            {
                QuickBattleCompletedEvent e;
                while (true)
                {
                    var request = AppRuntime.User.CompleteQuickBattle();
                    yield return request;

                    e = (QuickBattleCompletedEvent)request.ResponseMessage;
                    // NoGameResult means no result is ready yet, so the request is repeated after
                    // a one-second wait with no retry limit; any other result ends the loop.
                    if (e.R != QuickBattleCompletedEvent.Result.NoGameResult)
                        break;

                    yield return waitForRequest;
                }
                if (e.R != QuickBattleCompletedEvent.Result.Ok)
                    yield return MessageBox.Show(AppRuntime.StringTable[$"QuickBattleCompletedEvent.Result.{e.R}"], MessageBox.Button.Ok);
                else
                {
                    var request = AppRuntime.User.UpdateWorldRanking();
                    yield return request;
                }
            }
            var load = SceneManager.LoadSceneAsync("Launcher");
            while (!load.isDone) yield return null;
        }
    }
}

/*
 * Drives the quick-battle flow once Initialize hands it a gameplay object: a main coroutine opens
 * the start window and waits until that window is destroyed. A start request from the window turns
 * the chosen camp and room size into protocol preferences and sends ApplyQuickBattle. It closes
 * the window only on an Ok result, which in turn ends the main coroutine. The queue coroutines
 * poll StartQuickBattle at a fixed interval, write the outcome, battle server address, token and
 * scene name into shared fields, then close the queue window. Before each request they wait until
 * no other user request is in flight.
 */
using System;
using System.Collections;
using System.Linq;
using Brivabex.App;
using Brivabex.Main;
using Brivabex.Protocol;
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.BattleLobbies;
using Brivabex.Protocol.Messages;
using Brivabex.UI;
using Brivabex.Users;
using UnityEngine;
using Window = Brivabex.UI.Window;

namespace Brivabex.Telbebex
{
    internal class TelbebexGameplayDirector : CoroutineDirector
    {
        /// <summary>
        /// m_queueResult stays null until a queue coroutine records one of these outcomes.
        /// </summary>
        private enum QueueResult { Ok, Abort, Error }

        /// <summary>
        /// Seconds between StartQuickBattle polls.
        /// </summary>
        [SerializeField] private float m_refreshStatusInterval = 1f;
        private BattleGameplay m_gameplay;
        private QueueResult? m_queueResult;
        private string m_queueErrorMessage;
        private string m_battleServerAddress;
        private string m_battleServerToken;
        private string m_battleSceneName;

        #region public

        public void Initialize(BattleGameplay gameplay)
        {
            m_gameplay = gameplay;
            // m_gameplay is set first because every apply request built later passes it along.
            CreateMainCoroutine(MainCoroutine());
        }

        #endregion

        #region private

        private IEnumerator MainCoroutine()
        {
            var isTrainingMode = false;
            using (var startup = TelbebexBattleStartupWindow.Create())
            {
                startup.Version = AppRuntime.VersionText;
                // Training mode shows a tip first and applies only after it is dismissed, using
                // Fast AI substitution; normal mode applies at once with Default. Both ask for a
                // small room.
                startup.OnStart += (camp, trainingMode) =>
                {
                    isTrainingMode = trainingMode;
                    if (trainingMode)
                    {
                        MessageBox.Show(AppRuntime.StringTable["TelbebexBattleStartupWindow.TrainTips"],
                            MessageBox.Button.Ok, index =>
                            {
                                CreateCoroutine(OnBattleStartup(startup, camp,
                                    BattleStartupWindow.Players.Small,
                                    ApplyQuickBattle.AISubtitutionMode.Fast));
                            });
                    }
                    else
                    {
                        CreateCoroutine(OnBattleStartup(startup, camp,
                            BattleStartupWindow.Players.Small,
                            ApplyQuickBattle.AISubtitutionMode.Default));
                    }
                };

                startup.OnSwitchUser += () => { AppRuntime.Platform.Channel.SwitchUser(); };

                startup.OnCustomBattleLayout += () => { GameDirector.Create<CustomBattleLayoutDirector>(); };

                // A destroyed Unity object compares as false, so the loop ends once the window is
                // disposed after a successful apply; the using block still calls Dispose on exit.
                while (startup)
                {
                    yield return null;
                }
            }
        }

        private IEnumerator OnBattleStartup(Window window,
            BattleStartupWindow.Camp camp,
            BattleStartupWindow.Players players,
            ApplyQuickBattle.AISubtitutionMode mode)
        {
            var cp = AsCp(camp);
            var brsp = AsBrsp(players);
            var request = AppRuntime.User.ApplyQuickBattle(m_gameplay, brsp, cp, mode);
            yield return request;

            // The response is cast to QuickBattleAppliedEvent, so any other message type throws
            // here.
            var r = ((QuickBattleAppliedEvent)request.ResponseMessage).R;
            if (r == QuickBattleAppliedEvent.Result.Ok)
            {
                window.Dispose();
            }
            else
            {
                // On failure the window stays open so the player can start again, and the raw
                // result name is shown rather than a string-table entry.
                MessageBox.Show(r.ToString(), MessageBox.Button.Ok, null);
            }
        }

        private static ApplyQuickBattle.BattleRoomSizePreference AsBrsp(BattleStartupWindow.Players players)
        {
            switch (players)
            {
                case BattleStartupWindow.Players.Small:
                    return ApplyQuickBattle.BattleRoomSizePreference.Small;

                case BattleStartupWindow.Players.Medium:
                    return ApplyQuickBattle.BattleRoomSizePreference.Medium;

                case BattleStartupWindow.Players.Large:
                    return ApplyQuickBattle.BattleRoomSizePreference.Large;

                case BattleStartupWindow.Players.Whatever:
                    return ApplyQuickBattle.BattleRoomSizePreference.Random;
            }

            // Reached only for a value outside the four handled members, such as an integer cast
            // to the enum.
            throw new ArgumentException("Unknown players", "players");
        }

        private static ApplyQuickBattle.CharacterPreference AsCp(BattleStartupWindow.Camp camp)
        {
            switch (camp)
            {
                case BattleStartupWindow.Camp.Cats:
                    return ApplyQuickBattle.CharacterPreference.Cat;

                case BattleStartupWindow.Camp.Mice:
                    return ApplyQuickBattle.CharacterPreference.Mouse;

                case BattleStartupWindow.Camp.Whatever:
                    return ApplyQuickBattle.CharacterPreference.Random;
            }

            // Camp values other than Cats, Mice and Whatever end here; Whatever maps to a Random
            // preference.
            throw new ArgumentException("Unknown camp", "camp");
        }

        private IEnumerator OnAbortQueue(BattleQueueWindow queue)
        {
            queue.Status = AppRuntime.StringTable["BattleQueueWindow.Status.Aborting"];
            // Waits for any in-flight request, then sends the abort and records Abort before
            // closing the queue window.
            while (AppRuntime.User.Requesting)
            {
                yield return null;
            }
            yield return AppRuntime.User.AbortQuickBattle();
            m_queueResult = QueueResult.Abort;
            queue.Dispose();
        }

        private bool m_pause;

        /// <summary>
        /// Unity calls this on pause and resume; RefreshQueueStatus reads the flag before each
        /// poll.
        /// </summary>
        private void OnApplicationPause(bool pause)
        {
            m_pause = pause;
        }

        private IEnumerator RefreshQueueStatus(BattleQueueWindow queue)
        {
            // Created once and reused for every wait in the loop.
            var waitForRefreshStatus = new WaitForSeconds(m_refreshStatusInterval);
            // The estimate is fixed once at the start for a small room, whatever size was
            // asked for.
            var waitEndTime = Time.time +
                              DataConfig.Battle.Lobby.CalculateEstimatedWaitTime(BattleRoomSize.Small);
            while (true)
            {
                // While paused no request is sent, but the loop still waits one interval before
                // checking again.
                if (!m_pause)
                {
                    // Only one user request may be in flight, so this waits for the current one
                    // before sending the next poll.
                    while (AppRuntime.User.Requesting)
                    {
                        yield return null;
                    }
                    var request = AppRuntime.User.StartQuickBattle();
                    yield return request;
                    var ack = (QuickBattleStartedEvent)request.ResponseMessage;
                    switch (ack.R)
                    {
                        case QuickBattleStartedEvent.Result.Ok:
                        {
                            // The address is kept as host:port; for example host h and port 7000
                            // give h:7000.
                            m_battleServerAddress = $"{ack.ServerHost}:{ack.ServerPort}";
                            m_battleServerToken = ack.LoginToken;
                            m_battleSceneName = ack.SceneName;
                            // The result and server details are stored before the window closes
                            // and the coroutine ends.
                            m_queueResult = QueueResult.Ok;
                            queue.Dispose();
                            yield break;
                        }

                        case QuickBattleStartedEvent.Result.RoomPreparing:
                        {
                            // Once a room is being prepared the abort button is hidden, and
                            // polling goes on until a final result.
                            queue.VisibleAbort = false;
                            queue.Status = AppRuntime.StringTable["BattleQueueWindow.Status.RoomPreparing"];
                            break;
                        }

                        case QuickBattleStartedEvent.Result.InQueue:
                        {
                            if (ack.IsLobbyFull == true)
                            {
                                queue.Status = AppRuntime.StringTable["BattleQueueWindow.Status.LobbyFull"];
                            }
                            else
                            {
                                string lackOfMsg;
                                // Each count is nullable and counts only when set and nonzero:
                                // LackOfCats 2 with LackOfMice null or 0 picks the cats-only text,
                                // and both nonzero pick the combined text.
                                if (ack.LackOfCats != null && ack.LackOfCats != 0 && ack.LackOfMice != null &&
                                    ack.LackOfMice != 0)
                                {
                                    lackOfMsg = string.Format(
                                        AppRuntime.StringTable["BattleQueueWindow.LackOfCatsAndMice"], ack.LackOfCats,
                                        ack.LackOfMice);
                                }
                                else if (ack.LackOfCats != null && ack.LackOfCats != 0)
                                {
                                    lackOfMsg = string.Format(AppRuntime.StringTable["BattleQueueWindow.LackOfCats"],
                                        ack.LackOfCats);
                                }
                                else if (ack.LackOfMice != null && ack.LackOfMice != 0)
                                {
                                    lackOfMsg = string.Format(AppRuntime.StringTable["BattleQueueWindow.LackOfMice"],
                                        ack.LackOfMice);
                                }
                                else
                                {
                                    lackOfMsg = string.Empty;
                                }
                                // The wait estimate is appended to the shortage text, which may be
                                // empty.
                                var estSeconds = GetWaitTime(waitEndTime);
                                var waitMsg =
                                    string.Format(AppRuntime.StringTable["BattleQueueWindow.WaitTime"], estSeconds);
                                queue.Status = lackOfMsg + waitMsg;
                            }
                            break;
                        }

                        default:
                        {
                            // Other results look up a string-table key built from the result name
                            // and fall back to the name itself.
                            var key = $"QuickBattleStartedEvent.Result.{ack.R}";
                            m_queueErrorMessage = AppRuntime.StringTable.Exists(key)
                                ? AppRuntime.StringTable[key]
                                : ack.R.ToString();
                            m_queueResult = QueueResult.Error;
                            queue.Dispose();
                            yield break;
                        }
                    }
                }
                yield return waitForRefreshStatus;
            }
        }

        private static int GetWaitTime(float waitEndTime)
        {
            // Remaining seconds, at least 5, rounded up to a multiple of 5: 12.3 left gives
            // ceil(2.46) = 3, so 15; an end time already passed gives 5.
            var estSeconds = Mathf.Max(waitEndTime - Time.time, 5);
            return (int)Mathf.Ceil(estSeconds / 5) * 5;
        }

        #endregion
    }
}

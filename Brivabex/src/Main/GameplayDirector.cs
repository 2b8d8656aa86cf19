using Brivabex.App;
using Brivabex.Protocol;
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.Messages;
using Brivabex.UI;
using Brivabex.Users;
using System;
using System.Collections;
using UnityEngine;

namespace Brivabex.Main
{
	/// <summary>
	/// A director that used in the main game app.
	/// </summary>
	internal class GameplayDirector : CoroutineDirector
	{
		[SerializeField]
		private float m_refreshStatusInterval = 1.0f; // in seconds

		private BattleGameplay m_gameplay;
		private bool m_applied = false;
		private Coroutine m_refreshQueueStatus;
		private string m_battleServerAddress;
		private string m_battleServerToken;
		private string m_battleSceneName;

		public void Initialize(BattleGameplay gameplay)
		{
			m_gameplay = gameplay;
			CreateMainCoroutine(MainCoroutine());
		}

		/// <summary>
		/// Both windows are disposed when their using blocks exit, so the battle director is pushed
		/// only after the queue window was closed (by the polling, or by an abort once it is sent
		/// and answered) and the startup and queue windows are gone.
		/// </summary>
		private IEnumerator MainCoroutine()
		{
			using (var startup = BattleStartupWindow.Create())
			{
				startup.OnStart += (camp, players) => CreateCoroutine(OnBattleStartup(startup, camp, players));
				// The queue opens once the application is accepted; closing the startup window
				// first ends the director.
				while (startup && !m_applied)
					yield return null;
				if (!m_applied)
					yield break;

				using (var queue = BattleQueueWindow.Create())
				{
					queue.OnAbort += () => CreateCoroutine(OnAbortQueue(queue));

					m_refreshQueueStatus = CreateCoroutine(RefreshQueueStatus(queue));
					while (queue)
						yield return null;
				}
			}

			// The scene name is set only when the server reports a started battle, so an aborted
			// or failed queue leaves it null and no battle director is pushed. Yielded, it is
			// pushed and waited on: the end of this coroutine would end the director first.
			if (m_battleSceneName != null)
			{
				yield return Brivabex.Battle.BattleRootDirector.CreateNetwork(m_battleServerAddress, AppRuntime.User.Entity.UserId, m_battleServerToken, m_battleSceneName);
			}
		}

		/// <summary>
		/// Disposes the startup window only on success; any other result shows its name in a
		/// message box and leaves the window open so the player can retry.
		/// </summary>
		private IEnumerator OnBattleStartup(Brivabex.UI.Window window, BattleStartupWindow.Camp camp, BattleStartupWindow.Players players)
		{
			var cp = AsCp(camp);
			var brsp = AsBrsp(players);
			var request = AppRuntime.User.ApplyQuickBattle(m_gameplay, brsp, cp, ApplyQuickBattle.AISubtitutionMode.Default);
			yield return request;

			var ack = (QuickBattleAppliedEvent)request.ResponseMessage;
			switch (ack.R)
			{
				case QuickBattleAppliedEvent.Result.Ok:
					m_applied = true;
					window.Dispose();
					break;

				default:
					MessageBox.Show(ack.R.ToString(), MessageBox.Button.Ok, null);
					break;
			}
		}

		/// <summary>
		/// Whatever maps to the Maximum room size, not to any random choice; an unmapped value
		/// throws.
		/// </summary>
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
					return ApplyQuickBattle.BattleRoomSizePreference.Large;

				default: throw new ArgumentException("Unknown players", "players");
			}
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

				default: throw new ArgumentException("Unknown camp", "camp");
			}
		}

		/// <summary>
		/// The status polling is stopped before the abort request is sent, so no further start
		/// request goes out while aborting; a start request still waiting for its reply is let
		/// finish first.
		/// </summary>
		private IEnumerator OnAbortQueue(BattleQueueWindow queue)
		{
			queue.Status = AppRuntime.StringTable["BattleQueueWindow.Status.Aborting"];
			StopCoroutine(m_refreshQueueStatus);
			while (AppRuntime.User.Requesting)
				yield return null;
			yield return AppRuntime.User.AbortQuickBattle();
			queue.Dispose();
		}

		/// <summary>
		/// Polls the server once per refresh interval until the battle starts or fails. The wait
		/// object is created once and reused, so a change to the interval takes effect only on the
		/// next call.
		/// </summary>
		private IEnumerator RefreshQueueStatus(BattleQueueWindow queue)
		{
			var waitForRefreshStatus = new WaitForSeconds(m_refreshStatusInterval);
			while (true)
			{
				var request = AppRuntime.User.StartQuickBattle();
				yield return request;

				var ack = (QuickBattleStartedEvent)request.ResponseMessage;
				switch (ack.R)
				{
					case QuickBattleStartedEvent.Result.Ok:
						// Address is formed as host:port, for example a host and port 7777 give
						// "host:7777".
						m_battleServerAddress = string.Format("{0}:{1}", ack.ServerHost, ack.ServerPort);
						m_battleServerToken = ack.LoginToken;
						m_battleSceneName = ack.SceneName;
						queue.Dispose();
						yield break;

					case QuickBattleStartedEvent.Result.RoomPreparing:
						// The room is being prepared, so the abort button is hidden from this
						// point.
						queue.VisibleAbort = false;
						queue.Status = AppRuntime.StringTable["BattleQueueWindow.Status.RoomPreparing"];
						break;

					case QuickBattleStartedEvent.Result.InQueue:
                        string lackOfPlayers;
                        // A null or zero count means no player of that side is missing; when both
                        // are missing, only the generic waiting text is shown.
                        if (ack.LackOfCats != null && ack.LackOfCats != 0 && ack.LackOfMice != null && ack.LackOfMice != 0)
                            lackOfPlayers = string.Format(AppRuntime.StringTable["BattleQueueWindow.LackOfCatsAndMice"], ack.LackOfCats, ack.LackOfMice);
                        else if (ack.LackOfCats != null && ack.LackOfCats != 0)
                            lackOfPlayers = string.Format(AppRuntime.StringTable["BattleQueueWindow.LackOfCats"], ack.LackOfCats);
                        else if (ack.LackOfMice != null && ack.LackOfMice != 0)
                            lackOfPlayers = string.Format(AppRuntime.StringTable["BattleQueueWindow.LackOfMice"], ack.LackOfMice);
                        else
                            lackOfPlayers = string.Empty;

						queue.Status = AppRuntime.StringTable["BattleQueueWindow.Status.WaitForOtherPlayers"] + lackOfPlayers;
						break;

					default:
						queue.Dispose();
						MessageBox.Show(ack.R.ToString(), MessageBox.Button.Ok, null);
						yield break;
				}

				yield return waitForRefreshStatus;
			}
		}
	}
}

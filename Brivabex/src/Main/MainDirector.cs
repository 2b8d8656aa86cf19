/*
 * Sets up the main window when the director wakes: it fills the status bar with fixed starting
 * values and answers a battle page gameplay choice by pushing a new GameplayDirector.
 */
using Brivabex.App;
using Brivabex.Protocol;
using Brivabex.Protocol.Battle;
using Brivabex.UI;
using UnityEngine;

namespace Brivabex.Main
{
	/// <summary>
	/// A director that used in the main game app.
	/// </summary>
	internal class MainDirector : CoroutineDirector
	{
		private MainWindow m_wnd;

		protected override void Awake()
		{
			base.Awake();

			m_wnd = (MainWindow)Window;
            m_wnd.Status.InitialSet(100, 99, 1000, 666, 333333);
			m_wnd.BattlePage.OnGameplay += OnBattleGameplay;

			// Test is invoked by name, first after one second and then every three seconds, each
			// time adding one diamond.
			InvokeRepeating("Test", 1.0f, 3.0f);
		}

		private void OnBattleGameplay(GameObject gameplay)
		{
			switch (gameplay.name)
			{
				case "CheeseGrabbing":
					var dir = GameDirector.CreateDefault<GameplayDirector>();
					dir.Initialize(BattleGameplay.Cheese);
					PushDirector = dir;
					break;

				default:
					MessageBox.Show("Not implemented", MessageBox.Button.Ok, null);
					break;
			}
		}

		private void Test()
		{
			m_wnd.Status.Diamonds++;
		}
	}
}

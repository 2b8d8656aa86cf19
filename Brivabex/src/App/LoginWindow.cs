/*
 * Login screen view that finds its input fields and toggle by child path and fills them from
 * PlayerPrefs on Awake. Its public handlers raise the three click events. Start and login clicks
 * write the current field values back to PlayerPrefs after the listener returns, while direct
 * enter saves nothing. A click with no subscriber does nothing, not even saving.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Brivabex.UI;

namespace Brivabex.App {
	class LoginWindow : Window {
		public event Action OnClickStart;
		public event Action OnClickLogin;
		public event Action OnClickDirectEnter;

		public InputField BattleServer { get; private set; }
		public InputField PlayerName { get; private set; }
		public Toggle IsCat { get; private set; }

		public InputField LoginServer { get; private set; }
		public InputField LoginName { get; private set; }

		void Awake() {
			Bind();
			LoadPrefs();
		}

		/// <summary>
		/// Child paths such as 'Battle/Server' and 'Login/Name' are fixed; if a child is missing,
		/// Find returns null and the GetComponent call throws.
		/// </summary>
		void Bind() {
			var battle = transform.Find("Battle");
			BattleServer = battle.Find("Server").GetComponent<InputField>();
			PlayerName = battle.Find("PlayerName").GetComponent<InputField>();
			IsCat = battle.Find("IsCat").GetComponent<Toggle>();

			var login = transform.Find("Login");
			LoginServer = login.Find("Server").GetComponent<InputField>();
			LoginName = login.Find("Name").GetComponent<InputField>();
		}

		void LoadPrefs() {
			BattleServer.text = PlayerPrefs.GetString("Login.BattleServer", "192.168.92.144:5000");
			PlayerName.text = PlayerPrefs.GetString("Login.PlayerName", string.Empty);
			// IsCat is stored as an int, 1 for on and 0 for off; with no saved value it defaults
			// to on.
			IsCat.isOn = PlayerPrefs.GetInt("Login.IsCat", 1) != 0;

			LoginServer.text = PlayerPrefs.GetString("Login.Server", "192.168.92.144:6000");
			LoginName.text = PlayerPrefs.GetString("Login.Name", string.Empty);
		}

		void SavePrefs() {
			PlayerPrefs.SetString("Login.BattleServer", BattleServer.text);
			PlayerPrefs.SetString("Login.PlayerName", PlayerName.text);
			PlayerPrefs.SetInt("Login.IsCat", IsCat.isOn ? 1 : 0);

			PlayerPrefs.SetString("Login.Server", LoginServer.text);
			PlayerPrefs.SetString("Login.Name", LoginName.text);

			// PlayerPrefs.Save writes the values to disk now rather than waiting for the
			// application to quit.
			PlayerPrefs.Save();
		}

		public void Event_OnClickStart() {
			if (OnClickStart != null) {
				OnClickStart();
				// Saving runs after the listener returns, so the values are stored even when the
				// handler only logged an input error.
				SavePrefs();
			}
		}

		public void Event_OnClickLogin() {
			if (OnClickLogin != null) {
				OnClickLogin();
				SavePrefs();
			}
		}

		public void Event_OnClickDirectEnter() {
			if (OnClickDirectEnter != null) {
				OnClickDirectEnter();
			}
		}

		public void Event_OnTestMessageBox() {
			UI.MessageBox.Show("Hello", UI.MessageBox.Button.Ok, null);
		}
	}
}

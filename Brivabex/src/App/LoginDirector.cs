/*
 * Drives the login screen by wiring the window's three button events to handlers, each of which
 * ends this director by choosing the director that follows. The battle button builds a network
 * battle director from the typed server, player name and toggle. The login button runs the server
 * login coroutine and moves to the main director only if that login stored a user in AppRuntime.
 * The direct-enter button moves to the main director at once. NextDirector accepts one value, and
 * setting it calls End().
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Brivabex.App;
using Brivabex.Users;
using Brivabex.Protocol;
using Brivabex.Protocol.Messages;
using Dvm;

namespace Brivabex.App {
	class LoginDirector : CoroutineDirector {
		LoginWindow m_wnd;
		GameDirector m_nextDirector;

		protected override void Awake() {
			base.Awake();

			// Window is cast, so this director needs a LoginWindow; any other window type throws
			// InvalidCastException here.
			m_wnd = (LoginWindow)Window;
			m_wnd.OnClickStart += OnBattle;
			m_wnd.OnClickLogin += () => CreateCoroutine(OnLogin());
			m_wnd.OnClickDirectEnter += OnDirectEnter;
		}

		void OnBattle() {
			try {
				string server = m_wnd.BattleServer.text;
				if (string.IsNullOrEmpty(server)) throw new ArgumentException("empty", "server");

				string playerName = m_wnd.PlayerName.text;
				bool isCat = m_wnd.IsCat.isOn;

				if (string.IsNullOrEmpty(playerName)) {
					throw new ArgumentException("empty", "playerName");
				}

				NextDirector = Battle.BattleRootDirector.CreateNetworkDev(server, playerName, isCat);
			}
			catch (Exception ex) {
				// Errors, including the empty-field checks above, are only logged, so bad input
				// leaves the director running and NextDirector unset.
				this.LogException(ex);
			}
		}

		IEnumerator OnLogin() {
			var login = LoginServer(m_wnd.LoginServer.text, m_wnd.LoginName.text, m_wnd.LoginName.text);
			yield return CreateCoroutine(login);

			// LoginServer sets AppRuntime.User only on an Ok result, so a failed login leaves the
			// window open.
			if (AppRuntime.User != null) {
				NextDirector = GameDirector.Create<Brivabex.Main.MainDirector>();
			}
		}

		/// <summary>
		/// Creates a user for the parsed server address, sends the login request and waits on it.
		/// On an Ok ack the user is handed to AppRuntime.User. On any other result a localized
		/// message is shown, keyed by the result name, so a result named X reads
		/// 'LoginUserAck.Result.X'. If the response is not a LoginUserAck, nothing is shown.
		/// </summary>
		public static IEnumerator LoginServer(string serverAddress, string uid, string token) {
			var user = User.Create(Server.Parse(serverAddress));

			try {
				var credentials = new LoginCredentials() {
					Platform = AppRuntime.Platform.Id,
					Channel = AppRuntime.Platform.Channel.Id,
					Uid = uid,
					Token = token,
				};

				var deviceId = SystemInfo.deviceUniqueIdentifier;
				var request = user.Login(credentials, deviceId, Application.version);
				yield return request;

				var ack = request.ResponseMessage as LoginUserAck;
				if (ack != null) {
					if (ack.R != LoginUserAck.Result.Ok) {
						yield return UI.MessageBox.Show(
							AppRuntime.StringTable[string.Format("LoginUserAck.Result.{0}", ack.R)],
							UI.MessageBox.Button.Ok, null);
					}
					else {
						AppRuntime.User = user;
						// Clearing the local hands ownership to AppRuntime, so the finally block
						// below does not dispose the stored user.
						user = null;
						BuglyAgent.SetUserId(AppRuntime.User.Entity.UserId.ToString());
					}
				}
			}
			finally {
				// Disposes the user on every path that did not store it, including exceptions
				// thrown while waiting on the request.
				if (user != null) user.Dispose();
			}
		}

		void OnDirectEnter() {
			NextDirector = GameDirector.Create<Brivabex.Main.MainDirector>();
		}

		public GameDirector NextDirector {
			get { return m_nextDirector; }
			// Null or a second assignment throws, so a handler firing after the first choice fails
			// instead of replacing it.
			private set {
				if (value == null) {
					throw new ArgumentNullException();
				}
				if (m_nextDirector != null) {
					throw new System.InvalidOperationException("NextDirector has been set");
				}

				m_nextDirector = value;
				End();
			}
		}
	}
}

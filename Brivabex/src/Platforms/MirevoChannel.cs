/*
 * Logs in through the SolvoRio SDK and caches the JSON token it returns. An instance created while
 * the static flag is still false starts SDK initialisation; once init reports success, the flag
 * keeps later instances from initialising again, and an SDK logout resets the game app. Login
 * reuses the cached token while the SDK still reports a login, and otherwise starts an SDK login
 * that answers through OnLoginComplete. A non-zero SDK return code throws
 * InvalidOperationException.
 */
using Brivabex.App;
using System;
using SolvoRio.Parent;

namespace Brivabex.Platforms
{
	internal class MirevoChannel : IChannel
	{
		private static bool s_initialized = false;
		private string m_jsonToken;
		private Action<string, string> m_onLogin;

		public MirevoChannel()
		{
			if (!s_initialized)
			{
				SolvoRioEngine.OnInitComplete += OnInitComplete;
				SDK.InitGASDK(AppRuntime.ClientConfig.MirevoChannelGameId, AppRuntime.ClientConfig.MirevoChannelGameName, true);
			}
		}

		private void OnInitComplete(int retCode)
		{
			SolvoRioEngine.OnInitComplete -= OnInitComplete;
			CheckReturnCode(retCode, "Init");
			s_initialized = true;
			SolvoRioEngine.OnLogoutComplete += code => GameApp.Instance.Reset();
		}

		private static void CheckReturnCode(int code, string operation)
		{
			if (code != 0)
				throw new InvalidOperationException(string.Format("SDK {0} failed: {1}", operation, code));
		}

		public void Login(Action<string, string> onLogin)
		{
			if (string.IsNullOrEmpty(m_jsonToken) || !SDK.IsLogined())
			{
				// Store the onLogin since callback is called later,
				// and have to do the cleanup at that time too.
				m_onLogin = onLogin;
				// Removing before adding keeps a single subscription if Login is called again
				// before completion; only the latest onLogin is then answered.
				SolvoRioEngine.OnLoginComplete -= OnLoginComplete;
				SolvoRioEngine.OnLoginComplete += OnLoginComplete;
				SDK.Login(true);
			}
			else
			{
				onLogin(null, m_jsonToken);
			}
		}

		private void OnLoginComplete(int retCode, string json)
		{
			// The callback and subscription are cleared before the return code is checked, so a
			// failed login still unhooks and leaves no stale callback.
			var onLogin = m_onLogin;
			m_onLogin = null;
			SolvoRioEngine.OnLoginComplete -= OnLoginComplete;
			CheckReturnCode(retCode, "Login");
			m_jsonToken = json;
			onLogin(null, json);
		}

		public bool CanSwitchUser()
		{
			return SDK.HasSwitchUser() || SDK.HasUserCenter();
		}

		public void SwitchUser()
		{
			if (SDK.HasSwitchUser())
				SDK.SwitchUser();
			else if (SDK.HasUserCenter())
				SDK.UserCenter();
			else
				throw new NotSupportedException("No SwitchUser nor UserCenter in the current channel");
		}

		public string Id
		{
			get { return "Mirevo"; }
		}

		private ISolvoRio SDK
		{
			get { return SolvoRioEngine.Instance; }
		}
	}
}

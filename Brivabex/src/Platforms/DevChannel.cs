using System;
using UnityEngine;

namespace Brivabex.Platforms
{
	internal class DevChannel : IChannel
	{
		public DevChannel()
		{
		}

		public void Login(Action<string, string> onLogin)
		{
			// We use deviceUniqueIdentifier to be the uid and json token for the devlopment channel.
			var duid = SystemInfo.deviceUniqueIdentifier;
			onLogin(duid + App.AppRuntime.ClientConfig.DevChannelUidPostfix, duid);
		}

		public bool CanSwitchUser()
		{
			return false;
		}

		public void SwitchUser()
		{
			throw new NotSupportedException("No SwitchUser supported");
		}

		public string Id
		{
			get { return "Development"; }
		}
	}
}

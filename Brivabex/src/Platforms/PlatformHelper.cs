/*
 * Maps the running Unity platform to the protocol's PlatformId: Android, iPhone player and Windows
 * player each get their own id. Any other platform, including the editor, throws
 * NotSupportedException.
 */
using System;
using Brivabex.Protocol;
using Brivabex.Protocol.Messages;
using UnityEngine;

namespace Brivabex.Platforms
{
    public static class PlatformHelper
    {
        public static PlatformId Current
        {
            get
            {
                switch (Application.platform)
                {
                    case RuntimePlatform.Android:
                        return PlatformId.Android;

                    case RuntimePlatform.IPhonePlayer:
                        return PlatformId.Ios;

                    case RuntimePlatform.WindowsPlayer:
                        return PlatformId.Windows;

                    default:
                        throw new NotSupportedException(string.Format("Not supported platform: {0}", Application.platform));
                }
            }
        }
    }
}

/*
 * A JSON-serialized version record holding an app version, an asset-bundle version and app
 * download sources for each of Android, iOS and Windows. The accessors pick the field for a
 * PlatformId and throw ArgumentException for any other value. GetAppSourceUrl picks the source
 * whose channel matches and falls back to one without a channel.
 */
using Brivabex.Protocol.Messages;
using System;
using System.Linq;
using UnityEngine;


namespace Brivabex.Assets
{
    [Serializable]
    public class RootVersions
    {
        [Serializable]
        public class AppSource
        {
            public string Channel;
            public string Url;
            public bool Indirect;
        }

        public string AndroidAppVersion;
        public string IosAppVersion;
        public string WindowsAppVersion;
        public uint AndroidAbVersion;
        public uint IosAbVersion;
        public uint WindowsAbVersion;
        public AppSource[] AndroidAppSources;
        public AppSource[] IosAppSources;
        public AppSource[] WindowsAppSources;

        public static RootVersions Load(string json)
        {
            // Fields missing from the JSON keep their defaults, such as null strings and zero
            // versions.
            return JsonUtility.FromJson<RootVersions>(json);
        }

        public string ToJson()
        {
            return JsonUtility.ToJson(this, true);
        }

        /// <summary>
        /// App versions are stored as strings, unlike the unsigned bundle versions.
        /// </summary>
        public string GetAppVersion(PlatformId platform)
        {
            switch (platform)
            {
                case PlatformId.Android: return AndroidAppVersion;
                case PlatformId.Ios: return IosAppVersion;
                case PlatformId.Windows: return WindowsAppVersion;
                default: throw new ArgumentException("Unknown platform id", "platform");
            }
        }

        public uint GetAbVersion(PlatformId platform)
        {
            switch (platform)
            {
                case PlatformId.Android: return AndroidAbVersion;
                case PlatformId.Ios: return IosAbVersion;
                case PlatformId.Windows: return WindowsAbVersion;
                default: throw new ArgumentException("Unknown platform id", "platform");
            }
        }

        /// <summary>
        /// The only setter here; a caller can then write the updated record with ToJson.
        /// </summary>
        public void SetAbVersion(PlatformId platform, uint version)
        {
            switch (platform)
            {
                case PlatformId.Android: AndroidAbVersion = version; break;
                case PlatformId.Ios: IosAbVersion = version; break;
                case PlatformId.Windows: WindowsAbVersion = version; break;
                default: throw new ArgumentException("Unknown platform id", "platform");
            }
        }

        /// <summary>
        /// An exact channel match wins, otherwise the first source whose Channel is null or empty,
        /// otherwise null. E.g. with sources ("", u1) and ("beta", u2), channel "beta" gives u2's
        /// source and "alpha" gives u1's.
        /// </summary>
        public AppSource GetAppSourceUrl(PlatformId platform, string channel)
        {
            AppSource[] appSources;
            switch (platform)
            {
                case PlatformId.Android: appSources = AndroidAppSources; break;
                case PlatformId.Ios: appSources = IosAppSources; break;
                case PlatformId.Windows: appSources = WindowsAppSources; break;
                default: throw new ArgumentException("Unknown platform id", "platform");
            }

            AppSource source = appSources.FirstOrDefault(s => s.Channel == channel);
            if (source == null)
            {
                source = appSources.FirstOrDefault(s => string.IsNullOrEmpty(s.Channel));
            }
            return source;
        }
    }
}

/*
 * Static shortcuts that forward each read to the AppDirector held by GameApp.Instance. The
 * services are read on every call, so they stay null until CoLoading assigns them.
 */
using Brivabex.Bundles;
using Brivabex.Localization;
using Brivabex.Platforms;
using Brivabex.Users;
using UnityEngine;

namespace Brivabex.App
{
    class AppRuntime
    {
        public static IAssetDepot AssetDepot { get { return GameApp.Instance.AppDirector.AssetDepot; } }

        public static StringTable StringTable { get { return GameApp.Instance.AppDirector.StringTable; } }

        public static ClientConfig ClientConfig { get { return GameApp.Instance.AppDirector.ClientConfig; } }

        public static IPlatform Platform { get { return GameApp.Instance.AppDirector.Platform; } }

        /// <summary>
        /// The setter goes through AppDirector.User, so it follows the same replace-after-release
        /// rule.
        /// </summary>
        public static User User { get { return GameApp.Instance.AppDirector.User; } set { GameApp.Instance.AppDirector.User = value; } }

        public static string VersionText { get { return GameApp.Instance.AppDirector.VersionText; } }
    }
}

/*
 * Starts the app and owns its shared services. Initialize hooks sprite atlas requests and starts
 * CoMain, which can first clone a version director, then runs CoLoading, then clones the entry
 * director prefab. CoLoading splits the work with a background thread through a
 * LoadingThreadControl. The main thread opens the asset depot, copies the data config bytes into
 * the control's dictionary and then sets its event, while the thread sets up protocol serializers,
 * waits on that event and deserializes the data. The main thread meanwhile loads the string table,
 * config, platform and manifest, and polls until the thread ends.
 */
using Brivabex.Assets;
using Brivabex.Bundles;
using Brivabex.Localization;
using Brivabex.Platforms;
using Brivabex.Protocol;
using Brivabex.Protocol.Messages;
using Brivabex.UI;
using Brivabex.Users;
using Brivabex.Utils;
using Dvm;
using ProtoSharp;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.U2D;
using Object = UnityEngine.Object;

namespace Brivabex.App
{
    public class AppDirector : CoroutineDirector
    {
        /// <summary>
        /// Cloned before loading, but only when UpdateVersion is set and VersionDirector.Scheduled
        /// is true.
        /// </summary>
        [SerializeField] VersionDirector m_versionDirectorPrefab;

        /// <summary>
        /// Also decides whether CoLoading starts the update task.
        /// </summary>
        public bool UpdateVersion;
        /// <summary>
        /// When set, CreatePlatform uses DevChannel instead of MirevoChannel.
        /// </summary>
        public bool AlwaysDevChannel;

        /// <summary>
        /// Set by Initialize and used by CoMain to build the prefab path.
        /// </summary>
        string m_entryDirectorType;

        IAssetDepot m_assetDepot;
        StringTable m_stringTable;
        ClientConfig m_clientConfig;
        IPlatform m_platform;
        Manifest m_localManifest;
        User m_user;
        /// <summary>
        /// Atlases loaded on demand by OnRequestSpriteAtlas and kept until OnDispose.
        /// </summary>
        List<AssetRef<SpriteAtlas>> m_spriteAtlasRefs = new List<AssetRef<SpriteAtlas>>();
        /// <summary>
        /// Lock on the bundle that holds the string table, held until OnDispose.
        /// </summary>
        IDisposable m_mainAbLocker;

        public void Initialize(string entryDirectorType)
        {
            m_entryDirectorType = entryDirectorType;
            // OnRequestSpriteAtlas throws while m_assetDepot is null, so an atlas request before
            // CoLoading creates the depot fails.
            SpriteAtlasManager.atlasRequested += OnRequestSpriteAtlas;
            CreateMainCoroutine(CoMain());
        }

        protected override void OnDispose()
        {
            // Stops the repeating unload that CoLoading starts once loading ends.
            CancelInvoke(nameof(UnloadDisposedBundles));

            DisposableObject.SafeDispose(ref m_user);
            SpriteAtlasManager.atlasRequested -= OnRequestSpriteAtlas;
            foreach (var sar in m_spriteAtlasRefs)
            {
                sar.Dispose();
            }

            // The lock and the atlas refs come from the depot, so they are released before the
            // depot is disposed.
            DisposableObject.SafeDispose(ref m_mainAbLocker);
            if (m_assetDepot != null)
            {
                m_assetDepot.Dispose();
            }
            base.OnDispose();
        }

        IEnumerator CoMain()
        {
            if (UpdateVersion && VersionDirector.Scheduled)
            {
                yield return CreateClone(m_versionDirectorPrefab);
            }

            yield return CreateCoroutine(CoLoading());
            // For example, an entry type "Lobby" gives "Prefabs/Directors/Lobby.prefab".
            var assetPath = string.Format("Prefabs/Directors/{0}.prefab", m_entryDirectorType);
            using (var ar = AppRuntime.AssetDepot.Load<GameDirector>(assetPath))
            {
                yield return CreateClone(ar.Asset);
            }
        }

        IEnumerator CoLoading()
        {
            using (new ProfileScope("CoLoading Total"))
            {
                LoadingThreadControl threadControl;
                Thread loadingThread;
                using (new ProfileScope("Create loading thread"))
                {
                    // The thread starts first, so its serializer setup runs while the main thread
                    // builds the depot and reads bytes.
                    threadControl = new LoadingThreadControl();
                    loadingThread = new Thread(LoadingThread);
                    loadingThread.Start(threadControl);
                }

                using (new ProfileScope("Asset depot"))
                {
                    string abDataDirectory, abStreamingDirectory;
                    GetBundlesDirectories(out abDataDirectory, out abStreamingDirectory);
                    m_assetDepot = new AssetDepot(abDataDirectory, abStreamingDirectory, "ab", "chs");
                }

                using (new ProfileScope("Data config"))
                {
                    // The bundle stays locked for the whole loop of loads.
                    using (m_assetDepot.LockBundle("dataconfig"))
                    {
                        foreach (var fileName in DataConfig.GetFiles())
                        {
                            var assetPath = string.Format("DataConfig/Data/{0}.proto.bytes", fileName);
                            using (var ar = m_assetDepot.Load<TextAsset>(assetPath))
                            {
                                // Add throws if DataConfig.GetFiles yields the same name twice.
                                threadControl.DataConfigBytes.Add(fileName, ar.Asset.bytes);
                            }
                        }

                        // The thread reads the dictionary only after this event is set, so every
                        // Add must come before this call.
                        threadControl.SetDataConfigBytesFilled();
                    }
                }

                GameObject splashWindow;
                using (new ProfileScope("Splash screen"))
                {
                    // The splash comes from Resources because it does not depend on the depot.
                    splashWindow = Instantiate(Resources.Load<GameObject>("SplashWindow"));
                }

                // The finally block removes the splash when loading finishes or an exception
                // escapes.
                try
                {
                    // Gives the splash one frame to show before the loads that follow.
                    yield return null;

                    using (new ProfileScope("String table"))
                    {
                        using (var ar = m_assetDepot.Load<TextAsset>("Localization/*/StringTable.bytes"))
                        {
                            m_stringTable = new StringTable(ar.Asset.bytes);
                            // Locks by the resolved path of the wildcard asset, so its bundle
                            // stays loaded after ar is disposed.
                            m_mainAbLocker = m_assetDepot.LockBundleByAssetPath(ar.AssetPath);
                        }
                    }

                    using (new ProfileScope("Config"))
                    {
                        using (var ar = m_assetDepot.Load<ClientConfig>("DataConfig/ClientConfig.asset"))
                        {
                            m_clientConfig = ar.Asset;
                            m_clientConfig.Initialize();
                        }
                    }

                    using (new ProfileScope("Platform"))
                    {
                        m_platform = CreatePlatform();
                    }

                    // Null when neither PlayerPrefs nor streaming assets hold a manifest.
                    m_localManifest = GetLocalManifest();

                    if (this.UpdateVersion)
                    {
                        var updateTask = VersionDirector.CoCreateUpdateTask(m_clientConfig.UpdateUrl, Application.version, m_platform.Channel.Id, m_clientConfig.DefaultAppSourceUrl, m_localManifest);
                        // Not yielded, so the update runs alongside the rest of loading.
                        CreateCoroutine(updateTask);
                    }

                    using (new ProfileScope("Wait for the loading thread"))
                    {
                        // Polls each frame instead of calling Join, so the main thread keeps
                        // running while it waits.
                        while (loadingThread.IsAlive)
                        {
                            yield return null;
                        }

                        // A loader failure only shows a message box, after which loading goes on
                        // to its end.
                        if (threadControl.Exception != null)
                        {
                            var exception = string.Format("{0}: {1}", threadControl.Exception.GetType().Name, threadControl.Exception.Message);
                            var message = string.Format(m_stringTable["AppDirector.LoadingException"], exception);
                            yield return MessageBox.Show(message, MessageBox.Button.Ok, null);
                        }
                    }
                }
                finally
                {
                    Destroy(splashWindow);
                }
            }

            // The first unload runs 10 seconds after loading and then repeats every 10 seconds.
            InvokeRepeating(nameof(UnloadDisposedBundles), 10f, 10f);
        }

        public static void GetBundlesDirectories(out string pdataDirectory, out string streamingDirectory)
        {
            // Only the persistent directory is created if missing; the streaming path is just
            // combined.
            pdataDirectory = Path.Combine(Application.persistentDataPath, "ab");
            if (!Directory.Exists(pdataDirectory))
            {
                Directory.CreateDirectory(pdataDirectory);
            }

            streamingDirectory = Path.Combine(Application.streamingAssetsPath, "ab");
        }

        void LoadingThread(object p)
        {
            // p is the control object passed to loadingThread.Start.
            var threadControl = (LoadingThreadControl)p;
            try
            {
                using (new ProfileScope("[LoadingThread] Total"))
                {
                    using (new ProfileScope("[LoadingThread] ProtoSharp messages"))
                    {
                        if (!ProtocolMessages.Initialized)
                        {
                            ProtocolMessages.InitializeSerializers();
                        }
                    }

                    using (new ProfileScope("[LoadingThread] Deserialize data config"))
                    {
                        // Blocks this thread until CoLoading calls SetDataConfigBytesFilled.
                        threadControl.WaitForDataConfigBytes();
                        DataConfig.Initialize(new DataConfigAssetBundleLoader(threadControl.DataConfigBytes), new KeywordsAssetBundleLoader(threadControl.DataConfigBytes), true, false);
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
                // CoLoading reads this once the thread is no longer alive.
                threadControl.Exception = ex;
            }
        }

        IPlatform CreatePlatform()
        {
            IChannel channel;
            if (this.AlwaysDevChannel)
            {
                channel = new DevChannel();
            }
            else
            {
                channel = new MirevoChannel();
            }

            return new DefaultPlatform(PlatformHelper.Current, channel);
        }

        static Manifest GetLocalManifest()
        {
            // A manifest in PlayerPrefs wins over the file in streaming assets.
            var content = PlayerPrefs.GetString("Manifest.json", null);
            if (string.IsNullOrEmpty(content))
            {
                string unused, abStreamingDirectory;
                GetBundlesDirectories(out unused, out abStreamingDirectory);
                var jsonPath = Path.Combine(abStreamingDirectory, "Manifest.json");
                if (File.Exists(jsonPath))
                {
                    content = File.ReadAllText(jsonPath);
                }
            }

            if (string.IsNullOrEmpty(content))
            {
                return null;
            }

            return Manifest.Load(content);
        }

        void UnloadDisposedBundles()
        {
            m_assetDepot.UnloadDisposedBundlesInMainThread();
        }

        internal void OnRequestSpriteAtlas(string tag, Action<SpriteAtlas> action)
        {
            if (m_assetDepot == null)
            {
                throw new InvalidOperationException(string.Format("Asset depot is null while requesting sprite atlas '{0}'", tag));
            }

            // Cache lookup: tag "Icons" matches the stored path "SpriteAtlases/Icons.spriteatlas".
            var ar = m_spriteAtlasRefs.FirstOrDefault(sar => Path.GetFileNameWithoutExtension(sar.AssetPath) == tag);
            if (ar == null)
            {
                ar = m_assetDepot.Load<SpriteAtlas>(string.Format("SpriteAtlases/{0}.spriteatlas", tag));

                m_spriteAtlasRefs.Add(ar);
            }

            // With a null action the atlas is still loaded and cached.
            if (action != null)
            {
                action(ar.Asset);
            }
        }

        /// <summary>
        /// Hand-off between CoLoading and LoadingThread: a byte dictionary plus an event that marks
        /// it complete.
        /// </summary>
        class LoadingThreadControl
        {
            /// <summary>
            /// A manual-reset event stays set, so a wait that starts after Set returns at once.
            /// </summary>
            ManualResetEvent m_filled = new ManualResetEvent(false);
            Dictionary<string, byte[]> m_filesBytes = new Dictionary<string, byte[]>();

            public Exception Exception { get; set; }

            public void SetDataConfigBytesFilled()
            {
                m_filled.Set();
            }

            public void WaitForDataConfigBytes()
            {
                m_filled.WaitOne();
            }

            public Dictionary<string, byte[]> DataConfigBytes { get { return m_filesBytes; } }
        }

        internal IAssetDepot AssetDepot { get { return m_assetDepot; } }

        internal StringTable StringTable { get { return m_stringTable; } }

        internal ClientConfig ClientConfig { get { return m_clientConfig; } }

        internal IPlatform Platform { get { return m_platform; } }

        internal User User
        {
            get { return m_user; }
            // Assigning null disposes the current user. A non-null value is accepted only when no
            // user is held and throws otherwise, so replacing a user takes a null assignment
            // first.
            set
            {
                if (value == null)
                {
                    DisposableObject.SafeDispose(ref m_user);
                }
                else
                {
                    if (m_user != null)
                    {
                        throw new InvalidOperationException("Can't set user unless you release it explicitly");
                    }

                    m_user = value;
                }
            }
        }

        internal string VersionText
        {
            // Uses version 0 when there is no local manifest.
            get { return string.Format(m_stringTable["VersionHint.Text"], Application.version, m_localManifest == null ? 0 : m_localManifest.Version); }
        }
    }
}

/*
 * Loads assets by path from Unity's Resources and keeps a reference count for each bundle name.
 * Load resolves the path, takes a lock on its bundle, loads the asset and returns an AssetRef
 * holding the lock. Releasing the last lock of a bundle flags the depot, and
 * UnloadDisposedBundlesInMainThread later drops bundles whose count reached zero. The async
 * variants only wrap the same calls, which run in full on the first step of their Load coroutine.
 * After Dispose, LockBundle, and so Load, throws ObjectDisposedException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Brivabex.Bundles
{
    /// <summary>
    /// 本地资产库。资产从引擎的资源库按路径加载；bundle只做引用计数的登记：
    /// 资产路径的第一级目录（小写）就是bundle名，带语言目录的路径再加上".语言"。
    /// 路径中的"*"代表语言，比如"Localization/*/StringTable.bytes"。
    /// </summary>
    class AssetDepot : IAssetDepot
    {
        class Bundle
        {
            /// <summary>
            /// Number of live lockers for this bundle; at zero it is removed on the next unload
            /// pass.
            /// </summary>
            public int RefCount;
        }

        /// <summary>
        /// Releases one reference of a bundle, once.
        /// </summary>
        class BundleLocker : IDisposable
        {
            AssetDepot m_depot;
            Bundle m_bundle;

            public BundleLocker(AssetDepot depot, Bundle bundle)
            {
                m_depot = depot;
                m_bundle = bundle;
                m_bundle.RefCount++;
            }

            public void Dispose()
            {
                if (m_bundle == null)
                    return;
                m_bundle.RefCount--;
                // The flag stays set until the next unload pass, even if the bundle is locked
                // again in the meantime; that pass then keeps the bundle because its count is
                // above zero.
                m_depot.m_disposedBundles |= m_bundle.RefCount == 0;
                m_bundle = null;
                m_depot = null;
            }
        }

        class AssetLoading<T> : IAssetLoading<T> where T : UnityEngine.Object
        {
            AssetDepot m_depot;
            string m_assetPath;

            public AssetLoading(AssetDepot depot, string assetPath)
            {
                m_depot = depot;
                m_assetPath = assetPath;
            }

            public float Progress { get; private set; }

            public AssetRef<T> AssetRef { get; private set; }

            public IEnumerator Load()
            {
                // A second run keeps the first AssetRef instead of loading and locking again; the
                // coroutine ends on its first step with Progress at 1.
                if (AssetRef == null)
                    AssetRef = m_depot.Load<T>(m_assetPath);
                Progress = 1f;
                yield break;
            }
        }

        class BundleLoading : IBundleLoading
        {
            AssetDepot m_depot;
            string m_bundleName;

            public BundleLoading(AssetDepot depot, string bundleName)
            {
                m_depot = depot;
                m_bundleName = bundleName;
            }

            public float Progress { get; private set; }

            /// <summary>
            /// Null until Load has run.
            /// </summary>
            public IDisposable BundleLocker { get; private set; }

            public IEnumerator Load()
            {
                // The lock is taken only once, however often Load runs.
                if (BundleLocker == null)
                    BundleLocker = m_depot.LockBundle(m_bundleName);
                Progress = 1f;
                yield break;
            }
        }

        string m_language;
        /// <summary>
        /// Keys are lowercase bundle names; Dispose sets the map to null, which marks the depot
        /// disposed.
        /// </summary>
        Dictionary<string, Bundle> m_bundles = new Dictionary<string, Bundle>();
        /// <summary>
        /// Set when some bundle's count has fallen to zero since the last unload pass.
        /// </summary>
        bool m_disposedBundles;

        /// <param name="dataDirectory">下载的bundle目录（资产从引擎的资源库加载，不读它）</param>
        /// <param name="streamingDirectory">包内的bundle目录（同上）</param>
        /// <param name="extension">bundle文件扩展名（同上）</param>
        /// <param name="language">替换路径中"*"的语言</param>
        public AssetDepot(string dataDirectory, string streamingDirectory, string extension, string language)
        {
            m_language = language;
        }

        public AssetRef<T> Load<T>(string assetPath) where T : UnityEngine.Object
        {
            assetPath = ResolvePath(assetPath);
            // The lock is taken before loading, so the bundle is counted while the asset is in
            // use.
            var locker = LockBundle(GetBundleName(assetPath));
            try
            {
                var asset = Resources.Load<T>(assetPath);
                if (asset == null)
                    throw new FileNotFoundException(string.Format("Asset '{0}' of type {1} not found", assetPath, typeof(T).Name), assetPath);
                return new AssetRef<T>(asset, assetPath, locker);
            }
            catch
            {
                // On a missing asset or any other failure the lock is released before the
                // exception goes on, so the count returns to its earlier value.
                locker.Dispose();
                throw;
            }
        }

        public IAssetLoading<T> LoadAsync<T>(string assetPath) where T : UnityEngine.Object
        {
            return new AssetLoading<T>(this, assetPath);
        }

        public IDisposable LockBundle(string bundleName)
        {
            if (m_bundles == null)
                throw new ObjectDisposedException(GetType().Name);
            // The name is resolved and lowercased again, so "UI" and "ui" share one count.
            bundleName = ResolvePath(bundleName).ToLowerInvariant();
            Bundle bundle;
            // An unknown name gets a new entry at count 0, which the locker raises to 1.
            if (!m_bundles.TryGetValue(bundleName, out bundle))
            {
                bundle = new Bundle();
                m_bundles.Add(bundleName, bundle);
            }
            return new BundleLocker(this, bundle);
        }

        public IBundleLoading LockBundleAsync(string bundleName)
        {
            return new BundleLoading(this, bundleName);
        }

        public IDisposable LockBundleByAssetPath(string assetPath)
        {
            return LockBundle(GetBundleName(ResolvePath(assetPath)));
        }

        public IBundleLoading LockBundleByAssetPathAsync(string assetPath)
        {
            return new BundleLoading(this, GetBundleName(ResolvePath(assetPath)));
        }

        public void UnloadDisposedBundlesInMainThread()
        {
            if (m_bundles == null || !m_disposedBundles)
                return;
            m_disposedBundles = false;
            // Names are collected first because a Dictionary can't be changed while it is
            // enumerated.
            var names = new List<string>();
            foreach (var pair in m_bundles)
            {
                if (pair.Value.RefCount <= 0)
                    names.Add(pair.Key);
            }
            foreach (var name in names)
            {
                m_bundles.Remove(name);
            }
        }

        public void Dispose()
        {
            m_bundles = null;
        }

        string ResolvePath(string path)
        {
            // Example: with language "en", "Localization\*\StringTable.bytes" becomes
            // "Localization/en/StringTable.bytes".
            return path.Replace('\\', '/').Replace("*", m_language);
        }

        string GetBundleName(string assetPath)
        {
            var segments = assetPath.Split('/');
            // A path without a directory is its own bundle: "Intro.bytes" gives "intro".
            var name = segments.Length > 1 ? segments[0] : Path.GetFileNameWithoutExtension(assetPath);
            // Example: "Localization/en/StringTable.bytes" gives "localization.en"; the language
            // as the first segment, at index 0, adds nothing.
            if (Array.IndexOf(segments, m_language) > 0)
                name += "." + m_language;
            return name.ToLowerInvariant();
        }
    }
}

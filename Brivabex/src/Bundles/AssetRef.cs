/*
 * Holds a loaded asset together with the lock that keeps its bundle counted in AssetDepot. Only
 * AssetDepot builds it, and Dispose hands the lock to SafeDispose, so the bundle becomes removable
 * once every reference to it is gone.
 */
using System;

namespace Brivabex.Bundles
{
    /// <summary>
    /// 资产引用：持有资产和其所在bundle的锁，Dispose时释放锁（只释放一次）。
    /// </summary>
    /// <typeparam name="T">资产类型</typeparam>
    public sealed class AssetRef<T> : IDisposable where T : UnityEngine.Object
    {
        IDisposable m_bundleLocker;

        internal AssetRef(T asset, string assetPath, IDisposable bundleLocker)
        {
            Asset = asset;
            AssetPath = assetPath;
            m_bundleLocker = bundleLocker;
        }

        /// <summary>
        /// 资产。
        /// </summary>
        public T Asset { get; private set; }

        /// <summary>
        /// 资产路径（语言通配符"*"已替换）。
        /// </summary>
        public string AssetPath { get; private set; }

        public void Dispose()
        {
            Dvm.DisposableObject.SafeDispose(ref m_bundleLocker);
        }
    }
}

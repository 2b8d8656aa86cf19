using System;

namespace Brivabex.Bundles
{
    /// <summary>
    /// 异步Bundle加载。
    /// </summary>
    interface IBundleLoading : IAsyncLoading
    {
        /// <summary>
        /// Bundle的锁。
        /// </summary>
        IDisposable BundleLocker { get; }
    }
}

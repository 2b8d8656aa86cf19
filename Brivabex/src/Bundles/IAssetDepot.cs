using System;
using UnityEngine;

namespace Brivabex.Bundles
{
    /// <summary>
    /// 本地资产库。
    /// </summary>
    interface IAssetDepot : IDisposable
    {
        /// <summary>
        /// 锁上包含指定资产的bundle（引用加1），并加载资产。
        /// </summary>
        /// <typeparam name="T">资产类型</typeparam>
        /// <param name="assetPath">资产路径/名称</param>
        /// <returns>资产引用</returns>
        AssetRef<T> Load<T>(string assetPath) where T : UnityEngine.Object;

        /// <summary>
        /// 锁上Bundle（引用加1）并且异步加载资产。
        /// </summary>
        /// <typeparam name="T">资产类型</typeparam>
        /// <param name="assetPath">资产路径/名称</param>
        /// <returns>异步加载token</returns>
        IAssetLoading<T> LoadAsync<T>(string assetPath) where T : UnityEngine.Object;

        /// <summary>
        /// 锁上指定名称的Bundle（引用加1），使其不被自动Unload。
        /// </summary>
        /// <param name="bundleName">Bundle名称</param>
        /// <returns></returns>
        IDisposable LockBundle(string bundleName);

        /// <summary>
        /// 异步锁上指定名称的Bundle（引用加1），使其不被自动Unload。
        /// </summary>
        /// <param name="bundleName">Bundle名称</param>
        /// <returns></returns>
        IBundleLoading LockBundleAsync(string bundleName);

        /// <summary>
        /// 锁上指定资产路径对应的Bundle（引用加1），使其不被自动Unload。
        /// </summary>
        /// <param name="assetPath">资产路径</param>
        /// <returns></returns>
        IDisposable LockBundleByAssetPath(string assetPath);

        /// <summary>
        /// 异步锁上指定资产路径对应的Bundle（引用加1），使其不被自动Unload。
        /// </summary>
        /// <param name="assetPath">资产路径</param>
        /// <returns></returns>
        IBundleLoading LockBundleByAssetPathAsync(string assetPath);

        /// <summary>
        /// 在主线程卸载已Dispose的bundle。
        /// </summary>
        void UnloadDisposedBundlesInMainThread();
    }
}

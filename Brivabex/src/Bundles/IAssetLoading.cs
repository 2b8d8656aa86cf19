using UnityEngine;

namespace Brivabex.Bundles
{
    /// <summary>
    /// 异步资产加载。
    /// </summary>
    /// <typeparam name="T">资产类型</typeparam>
    interface IAssetLoading<T> : IAsyncLoading where T : Object
    {
        /// <summary>
        /// 资产引用。
        /// </summary>
        AssetRef<T> AssetRef { get; }
    }
}

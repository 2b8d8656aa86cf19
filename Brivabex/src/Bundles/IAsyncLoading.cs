using System.Collections;
using UnityEngine;

namespace Brivabex.Bundles
{
    /// <summary>
    /// 异步加载。
    /// </summary>
    interface IAsyncLoading
    {
        /// <summary>
        /// 加载进度。
        /// </summary>
        float Progress { get; }

        /// <summary>
        /// 协程加载方法。
        /// </summary>
        /// <returns></returns>
        IEnumerator Load();
    }
}

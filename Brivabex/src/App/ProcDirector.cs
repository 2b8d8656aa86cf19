/*
 * A director whose Tick advances an iterator from Proc by one step per call, returning each
 * yielded director for the stack to push, and ends the director when Proc runs out.
 */
using System.Collections.Generic;
using UnityEngine;


namespace Brivabex.App
{
    /// <summary>
    /// 基于迭代器协程的游戏导演。主要代码应该写在协程中，
    /// 协程每次返回需要推入导演栈的游戏导演。
    /// </summary>
    abstract class ProcDirector : GameDirector
    {
        IEnumerator<GameDirector> m_coroutine;

        /// <summary>
        /// 协程主体方法
        /// </summary>
        /// <returns>需要推入的游戏导演</returns>
        protected abstract IEnumerable<GameDirector> Proc();

        protected override void OnDispose()
        {
            Dvm.DisposableObject.SafeDispose(ref m_coroutine);
            base.OnDispose();
        }

        public override GameDirector Tick()
        {
            // Proc runs lazily from the first Tick, not when the director is created.
            if (m_coroutine == null)
                m_coroutine = Proc().GetEnumerator();
            // Running out returns null, which ends this director; yielding null from Proc ends it
            // the same way, while yielding this keeps it running.
            if (!m_coroutine.MoveNext())
            {
                m_coroutine.Dispose();
                return null;
            }

            return m_coroutine.Current;
        }
    }
}

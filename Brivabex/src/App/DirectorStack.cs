using System;
using System.Collections;
using System.Collections.Generic;


namespace Brivabex.App
{
    /// <summary>
    /// 游戏导演栈：每帧只驱动栈顶的导演。
    /// </summary>
    /// <remarks>
    /// <para>Tick返回null时弹出栈顶导演；返回自身时保持；返回另一个导演时将其推入。
    /// 已被销毁的导演（比如自己Dispose了）会被直接移出栈。枚举顺序从根导演开始。</para>
    /// </remarks>
    public class DirectorStack : IEnumerable<GameDirector>, IDisposable
    {
        readonly List<GameDirector> m_directors = new List<GameDirector>();
        bool m_disposed;

        public DirectorStack(GameDirector root)
        {
            if (root == null)
                throw new ArgumentNullException("root");
            m_directors.Add(root);
        }

        /// <summary>
        /// Ticks the top director. Returns false when no director is left, but true when the stack
        /// was disposed (a reset from a director's Tick), which is not an empty stack.
        /// </summary>
        public bool Tick()
        {
            RemoveDestroyed();
            if (m_directors.Count == 0)
                return false;

            GameDirector top = m_directors[m_directors.Count - 1];
            GameDirector next = top.Tick();
            if (next == null)
            {
                // The director may have removed itself during Tick; it leaves the stack either way.
                m_directors.Remove(top);
                if (top)
                    top.Pop();
            }
            else if (next != top && !m_directors.Contains(next))
            {
                m_directors.Add(next);
            }

            RemoveDestroyed();
            return m_disposed || m_directors.Count > 0;
        }

        void RemoveDestroyed()
        {
            // A destroyed director compares equal to null.
            m_directors.RemoveAll(d => d == null);
        }

        public IEnumerator<GameDirector> GetEnumerator()
        {
            // A copy, so directors may be pushed or popped while enumerating.
            return new List<GameDirector>(m_directors).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Disposes the directors from the top down to the root.
        /// </summary>
        public void Dispose()
        {
            for (int i = m_directors.Count - 1; i >= 0; i--)
            {
                if (m_directors[i])
                    m_directors[i].Dispose();
            }
            m_directors.Clear();
            m_disposed = true;
        }
    }
}

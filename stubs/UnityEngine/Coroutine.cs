// Stand-in for the Unity engine (not in the repository): coroutines and what they can wait on.
// A yielded IEnumerator runs nested; null waits a frame.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_owner;
        internal readonly IEnumerator m_routine;
        readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        object m_wait;
        int m_waitFrame;
        float m_waitUntil;
        internal bool m_done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_owner = owner;
            m_routine = routine;
            m_stack.Push(routine);
        }

        internal void Stop()
        {
            m_done = true;
            m_owner.m_coroutines.Remove(this);
        }

        // True when the thing yielded last lets the coroutine go on now.
        internal bool Ready(bool endOfFrame)
        {
            if (m_done) return false;
            if (m_wait is WaitForEndOfFrame) return endOfFrame && PlayerLoop.endOfFrameCount > m_waitFrame;
            if (endOfFrame || Time.frameCount <= m_waitFrame) return false;
            if (m_wait == null) return true;
            if (m_wait is WaitForSeconds) return Time.time >= m_waitUntil;
            if (m_wait is Coroutine c) return c.m_done;
            if (m_wait is AsyncOperation op) return op.isDone;
            return true;
        }

        // Runs to the next yield; a finished routine returns to the one that yielded it.
        internal void Step()
        {
            while (!m_done)
            {
                IEnumerator top = m_stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (System.Exception e)
                {
                    Debug.LogException(e, m_owner);
                    Stop();
                    return;
                }
                if (m_done) return;
                if (!more)
                {
                    m_stack.Pop();
                    if (m_stack.Count == 0)
                    {
                        Stop();
                        return;
                    }
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator nested)
                {
                    m_stack.Push(nested);
                    continue;
                }
                m_wait = current;
                m_waitFrame = current is WaitForEndOfFrame ? PlayerLoop.endOfFrameCount : Time.frameCount;
                if (current is WaitForSeconds w) m_waitUntil = Time.time + w.m_seconds;
                return;
            }
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_seconds;

        public WaitForSeconds(float seconds)
        {
            m_seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    /// <summary>Waits while keepWaiting is true (an IEnumerator, so it runs nested).</summary>
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current { get { return null; } }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public virtual void Reset()
        {
        }
    }

    /// <summary>
    /// Unity's AsyncOperation also has allowSceneActivation, priority and a completed event; here
    /// there are only isDone and progress, fed by the internal fields that the creating code sets.
    /// </summary>
    public class AsyncOperation : YieldInstruction
    {
        internal bool m_isDone;
        internal float m_progress;

        public bool isDone { get { return m_isDone; } }

        public float progress { get { return m_isDone ? 1f : m_progress; } }
    }
}

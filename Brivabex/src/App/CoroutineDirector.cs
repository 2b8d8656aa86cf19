/*
 * Runs a director's logic as Unity coroutines that may yield directors, components, game objects,
 * requests or Unity yield instructions, and turns them into the director-stack protocol of Tick. A
 * yielded director, or the RequestDirector built for a yielded request, is stored in PushDirector.
 * The next Tick hands it out once and clears it, while the coroutine waits until that director's
 * game object is gone or the request completes. Only one main coroutine is allowed, and when it
 * finishes or throws, End makes Tick return null, which ends this director.
 */
using Brivabex.Users;
using System.Collections;
using UnityEngine;


namespace Brivabex.App
{
    public class CoroutineDirector : GameDirector
    {
        bool m_end;
        GameDirector m_pushDirector;
        bool m_mainCoroutine;

        protected Coroutine CreateCoroutine(IEnumerator co)
        {
            // Runs co without autoEnd, so finishing it leaves this director alive; any number of
            // these may run alongside the main one.
            return StartCoroutine(Coroutine(co, false));
        }

        protected Coroutine CreateMainCoroutine(IEnumerator co)
        {
            // The flag is set in finally, so it is set even if StartCoroutine throws, and any
            // later call throws here before starting anything.
            if (m_mainCoroutine)
                throw new System.InvalidOperationException("Only one main coroutine allowed");
            try
            {
                return StartCoroutine(Coroutine(co, true));
            }
            finally
            {
                m_mainCoroutine = true;
            }
        }

        /// <summary>
        /// Drives co one step per resumption and translates each yielded value; null waits one
        /// frame. Types are tested in order, so a GameDirector is pushed before the Component
        /// branch, which it would also match. Any other type throws NotSupportedException, which
        /// still runs the finally block.
        /// </summary>
        IEnumerator Coroutine(IEnumerator co, bool autoEnd)
        {
            try
            {
                while (co.MoveNext())
                {
                    if (co.Current == null)
                    {
                        yield return null;
                        continue;
                    }

                    GameDirector director = co.Current as GameDirector;
                    if (director != null)
                    {
                        // Setting PushDirector throws if another director was pushed this tick and
                        // Tick has not yet taken it.
                        PushDirector = director;
                        // Waits while the director's game object still exists, using Unity's
                        // object-to-bool conversion, which is false once the object is destroyed.
                        yield return StartCoroutine(WaitForGameObject(director.gameObject));
                        continue;
                    }

                    Component com = co.Current as Component;
                    if (com != null)
                    {
                        yield return StartCoroutine(WaitForGameObject(com.gameObject));
                        continue;
                    }

                    GameObject go = co.Current as GameObject;
                    if (go != null)
                    {
                        yield return StartCoroutine(WaitForGameObject(go));
                        continue;
                    }

                    IRequest request = co.Current as IRequest;
                    if (request != null)
                    {
                        yield return StartCoroutine(WaitForRequest(request));
                        continue;
                    }

                    YieldInstruction yi = co.Current as YieldInstruction;
                    if (yi != null)
                    {
                        yield return yi;
                        continue;
                    }

                    CustomYieldInstruction cyi = co.Current as CustomYieldInstruction;
                    if (cyi != null)
                    {
                        yield return cyi;
                        continue;
                    }

                    throw new System.NotSupportedException(string.Format("Unsupported yield type '{0}'", co.Current.GetType()));
                }
            }
            finally
            {
                // With autoEnd, End runs whether co completes or throws, so Tick returns null from
                // then on.
                if (autoEnd)
                    End();
            }
        }

        /// <summary>
        /// Polls once per frame; a null or already destroyed go ends the wait at once.
        /// </summary>
        IEnumerator WaitForGameObject(GameObject go)
        {
            while (go)
            {
                yield return null;
            }
        }

        /// <summary>
        /// Pushes a RequestDirector for the request, then polls IsCompleted each frame; it throws
        /// like PushDirector if another push is still pending this tick.
        /// </summary>
        IEnumerator WaitForRequest(IRequest request)
        {
            PushDirector = RequestDirector.Create(request);
            while (!request.IsCompleted)
                yield return null;
        }

        /// <summary>
        /// Waits on the request in its own coroutine and then calls onResponse with the same
        /// request object.
        /// </summary>
        void Request(IRequest request, System.Action<IRequest> onResponse)
        {
            StartCoroutine(RequestCoroutine(request, onResponse));
        }

        IEnumerator RequestCoroutine(IRequest request, System.Action<IRequest> onResponse)
        {
            yield return StartCoroutine(WaitForRequest(request));
            onResponse(request);
        }

        /// <summary>
        /// Returns null after End, otherwise the pending pushed director exactly once, clearing it
        /// in finally so the following ticks return this again.
        /// </summary>
        public override GameDirector Tick()
        {
            if (m_end)
                return null;
            if (m_pushDirector == null)
                return this;
            try
            {
                return m_pushDirector;
            }
            finally
            {
                m_pushDirector = null;
            }
        }

        protected void End()
        {
            m_end = true;
        }

        protected GameDirector PushDirector
        {
            get
            {
                return m_pushDirector;
            }
            set
            {
                // Assigning null is always allowed; only a second non-null push before Tick
                // consumes the first one throws.
                if (value != null && m_pushDirector != null)
                {
                    string msg = string.Format("PushDirector has been set to {0}. You can't set it again in the current tick", m_pushDirector);
                    throw new System.InvalidOperationException(msg);
                }
                m_pushDirector = value;
            }
        }
    }
}

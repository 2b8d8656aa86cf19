// Stand-in for the Unity engine (not in the repository): components, behaviours and
// MonoBehaviour with its messages (Awake, Start, Update...), coroutines and Invoke by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_gameObject;

        public GameObject gameObject { get { return m_gameObject; } }

        public Transform transform { get { return m_gameObject.transform; } }

        public override string name
        {
            get { return m_gameObject != null ? m_gameObject.name : base.name; }
            set { if (m_gameObject != null) m_gameObject.name = value; else base.name = value; }
        }

        public T GetComponent<T>() { return m_gameObject.GetComponent<T>(); }

        public T[] GetComponents<T>() { return m_gameObject.GetComponents<T>(); }

        public T GetComponentInChildren<T>(bool includeInactive = false) { return m_gameObject.GetComponentInChildren<T>(includeInactive); }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return m_gameObject.GetComponentsInChildren<T>(includeInactive); }

        internal override void DestroyNow()
        {
            if (m_destroyed || m_destroying) return;
            m_destroying = true;
            // Destroying a Transform here destroys its whole GameObject, whereas Unity refuses to
            // destroy a Transform component, logs an error and leaves the object in place.
            if (this is Transform)
            {
                m_gameObject.DestroyNow();
                return;
            }
            if (this is Behaviour b)
            {
                if (b.m_onEnableSent)
                {
                    b.m_onEnableSent = false;
                    b.SendMessageInternal("OnDisable");
                }
                if (this is MonoBehaviour mb) mb.StopAllCoroutines();
                if (b.m_awoken) b.SendMessageInternal("OnDestroy");
            }
            m_destroyed = true;
            m_gameObject.m_components.Remove(this);
        }

        static readonly Dictionary<(Type, string), MethodInfo> s_messages = new Dictionary<(Type, string), MethodInfo>();

        // The most derived parameterless instance method of that name, public or not.
        internal static MethodInfo FindMessage(Type type, string name)
        {
            MethodInfo method;
            if (s_messages.TryGetValue((type, name), out method)) return method;
            for (Type t = type; t != null && t != typeof(Behaviour); t = t.BaseType)
            {
                method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null) break;
            }
            s_messages[(type, name)] = method;
            return method;
        }

        // Calls a message; an exception is logged, as Unity does, and the frame goes on.
        internal object SendMessageInternal(string message)
        {
            MethodInfo method = FindMessage(GetType(), message);
            if (method == null) return null;
            try
            {
                return method.Invoke(this, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e, this);
                return null;
            }
        }
    }

    public class Behaviour : Component
    {
        internal bool m_enabled = true;
        internal bool m_awoken;
        internal bool m_onEnableSent;
        internal bool m_started;

        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                if (!m_awoken || m_destroyed || !gameObject.activeInHierarchy) return;
                if (value && !m_onEnableSent)
                {
                    m_onEnableSent = true;
                    SendMessageInternal("OnEnable");
                }
                else if (!value && m_onEnableSent)
                {
                    m_onEnableSent = false;
                    SendMessageInternal("OnDisable");
                }
            }
        }

        public bool isActiveAndEnabled { get { return m_enabled && m_awoken && !m_destroyed && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Coroutine> m_coroutines = new List<Coroutine>();
        internal readonly List<PlayerLoop.Invocation> m_invokes = new List<PlayerLoop.Invocation>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!", this);
                return null;
            }
            var coroutine = new Coroutine(this, routine);
            m_coroutines.Add(coroutine);
            PlayerLoop.AddCoroutine(coroutine);
            coroutine.Step();
            return coroutine;
        }

        /// <summary>
        /// Only a Coroutine handle stops a coroutine here; Unity also has StopCoroutine overloads
        /// taking the IEnumerator or a method name, which this stub lacks.
        /// </summary>
        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null && routine.m_owner == this) routine.Stop();
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in m_coroutines.ToArray())
                c.Stop();
        }

        public void Invoke(string methodName, float time)
        {
            InvokeRepeating(methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            var method = FindMessage(GetType(), methodName);
            if (method == null)
            {
                Debug.LogError("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.", this);
                return;
            }
            var invocation = new PlayerLoop.Invocation { owner = this, method = methodName, due = Time.time + time, rate = repeatRate };
            m_invokes.Add(invocation);
            PlayerLoop.AddInvoke(invocation);
        }

        /// <summary>
        /// Unity also has a parameterless CancelInvoke and IsInvoking that cover every pending call
        /// of the behaviour; this stub has only the overloads taking a method name.
        /// </summary>
        public void CancelInvoke(string methodName)
        {
            foreach (var i in m_invokes)
                if (i.method == methodName) i.cancelled = true;
            m_invokes.RemoveAll(i => i.method == methodName);
        }

        public bool IsInvoking(string methodName)
        {
            return m_invokes.Exists(i => i.method == methodName);
        }
    }
}

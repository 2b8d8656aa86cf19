// Stand-in for the Unity engine (not in the repository): the host's hook into the engine's frame
// loop. The Unity player runs it itself; here the host program calls PlayerLoop.RunFrame(dt) once
// per frame. A frame: Time advances; Start for components that have not started; Update; Invoke
// calls that are due; coroutines; LateUpdate; coroutines waiting for the end of the frame; a
// pending scene load; then the destroys that are due.
// Optional host hooks: missingChild (Transform.Find of a child that does not exist) and
// missingComponent (GetComponent of a component the object lacks); both unset by default, as in
// Unity, where the lookups give null.
// The host's other hooks: SceneManager.sceneBuilder (builds a scene's objects), AssetRegistry
// (prefabs and files), Input.PressKey/SetAxis, Application.persistentDataPath/streamingAssetsPath
// and Application.isQuitRequested. A component's Awake runs as soon as it is added to an active
// object in the scene: build an object whose Awake reads its fields as a prefab (or inactive), set
// the fields, then Instantiate it (or SetActive(true)).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal sealed class Invocation
        {
            internal MonoBehaviour owner;
            internal string method;
            internal float due;
            internal float rate;
            internal bool cancelled;
        }

        static readonly List<GameObject> s_roots = new List<GameObject>();
        static readonly List<Behaviour> s_behaviours = new List<Behaviour>();
        static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        static readonly List<Invocation> s_invokes = new List<Invocation>();
        static readonly List<KeyValuePair<Object, float>> s_destroys = new List<KeyValuePair<Object, float>>();
        internal static int s_cloning;
        internal static int endOfFrameCount;

        /// <summary>Called by Transform.Find when no child matches a name; may build and return one.</summary>
        public static Func<Transform, string, Transform> missingChild;

        /// <summary>Called by GetComponent when the object has no such component; may add and return one.</summary>
        public static Func<GameObject, Type, Component> missingComponent;

        internal static void AddRoot(GameObject go)
        {
            if (!s_roots.Contains(go)) s_roots.Add(go);
        }

        internal static void RemoveRoot(GameObject go)
        {
            s_roots.Remove(go);
        }

        /// <summary>The root objects of the scene (and of the objects kept across loads).</summary>
        public static GameObject[] Roots()
        {
            s_roots.RemoveAll(r => r.m_destroyed);
            return s_roots.ToArray();
        }

        internal static void AddBehaviour(Behaviour b) { s_behaviours.Add(b); }

        internal static void AddCoroutine(Coroutine c) { s_coroutines.Add(c); }

        internal static void AddInvoke(Invocation i) { s_invokes.Add(i); }

        internal static void ScheduleDestroy(Object obj, float time)
        {
            foreach (var pair in s_destroys)
                if (ReferenceEquals(pair.Key, obj) && pair.Value <= time) return;
            s_destroys.Add(new KeyValuePair<Object, float>(obj, time));
        }

        /// <summary>Advances the engine by one frame of <paramref name="deltaTime"/> seconds.</summary>
        public static void RunFrame(float deltaTime)
        {
            Time.Advance(deltaTime);
            s_behaviours.RemoveAll(b => b.m_destroyed);
            Behaviour[] behaviours = s_behaviours.ToArray();

            foreach (Behaviour b in behaviours)
            {
                if (b.m_started || !b.isActiveAndEnabled) continue;
                b.m_started = true;
                object result = b.SendMessageInternal("Start");
                if (result is System.Collections.IEnumerator routine && b is MonoBehaviour mb && !mb.m_destroyed)
                    mb.StartCoroutine(routine);
            }
            Send(behaviours, "Update");

            foreach (Invocation i in s_invokes.ToArray())
            {
                if (i.cancelled || i.owner.m_destroyed)
                {
                    s_invokes.Remove(i);
                    i.owner.m_invokes.Remove(i);
                    continue;
                }
                if (Time.time < i.due || !i.owner.gameObject.activeInHierarchy) continue;
                if (i.rate < 0f)
                {
                    i.cancelled = true;
                    i.owner.m_invokes.Remove(i);
                }
                else
                {
                    i.due += Math.Max(i.rate, 0.0001f);
                }
                i.owner.SendMessageInternal(i.method);
            }
            s_invokes.RemoveAll(i => i.cancelled);

            StepCoroutines(false);
            Send(behaviours, "LateUpdate");
            endOfFrameCount++;
            StepCoroutines(true);

            SceneManagement.SceneManager.RunPendingLoad();

            var due = s_destroys.FindAll(pair => pair.Value <= Time.time);
            s_destroys.RemoveAll(pair => pair.Value <= Time.time);
            foreach (var pair in due)
                if (pair.Key) pair.Key.DestroyNow();
        }

        static void Send(Behaviour[] behaviours, string message)
        {
            foreach (Behaviour b in behaviours)
                if (b.m_started && b.isActiveAndEnabled) b.SendMessageInternal(message);
        }

        static void StepCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in s_coroutines.ToArray())
            {
                if (!c.m_done && (c.m_owner.m_destroyed || !c.m_owner.gameObject.activeInHierarchy)) c.Stop();
                if (c.Ready(endOfFrame)) c.Step();
            }
            s_coroutines.RemoveAll(c => c.m_done);
        }

        // Destroys every root not kept across loads (a scene change).
        internal static void DestroySceneRoots()
        {
            foreach (GameObject root in Roots())
                if (!root.m_dontDestroyOnLoad) root.DestroyNow();
        }
    }

    public static class Time
    {
        public static float time { get; private set; }

        public static float deltaTime { get; private set; }

        public static int frameCount { get; private set; }

        internal static void Advance(float dt)
        {
            frameCount++;
            deltaTime = dt;
            time += dt;
        }
    }
}

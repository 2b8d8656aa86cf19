// Stand-in for the Unity engine (not in the repository): scenes. The engine's scenes are not in
// the repository: a load drops the roots not kept across loads, then the host's sceneBuilder
// builds the new scene's objects in code.
using System;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single
    }

    public struct Scene
    {
        internal int m_handle;

        public string name { get; internal set; }

        public bool isLoaded { get { return m_handle != 0 && m_handle == SceneManager.s_loadedHandle; } }

        public bool IsValid()
        {
            return m_handle != 0;
        }
    }

    public static class SceneManager
    {
        static Scene s_active;
        static string s_pending;
        static int s_pendingFrame;
        static AsyncOperation s_pendingOperation;
        static int s_nextHandle;
        internal static int s_loadedHandle;

        /// <summary>
        /// Host hook: builds the objects of the named scene and returns true, or returns false when
        /// there is no such scene. It runs after the old scene's objects are gone. Unset: every
        /// scene is empty.
        /// </summary>
        public static Func<string, bool> sceneBuilder;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        /// <summary>The loaded scene of that name, or an invalid scene.</summary>
        public static Scene GetSceneByName(string name)
        {
            return s_active.IsValid() && s_active.name == name ? s_active : new Scene();
        }

        /// <summary>Loads at the end of the next frame, as the engine loads a scene in a later frame
        /// than the call.</summary>
        public static void LoadScene(string sceneName)
        {
            LoadSceneAsync(sceneName);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            s_pendingFrame = Time.frameCount;
            s_pending = sceneName;
            s_pendingOperation = new AsyncOperation();
            return s_pendingOperation;
        }

        internal static void RunPendingLoad()
        {
            if (s_pending == null || s_pendingFrame == Time.frameCount) return;
            string name = s_pending;
            AsyncOperation operation = s_pendingOperation;
            s_pending = null;
            s_pendingOperation = null;

            PlayerLoop.DestroySceneRoots();
            s_active = new Scene { name = name, m_handle = ++s_nextHandle };
            if (sceneBuilder != null && !sceneBuilder(name))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                s_active = new Scene();
                return;
            }
            s_loadedHandle = s_active.m_handle;
            operation.m_isDone = true;
            sceneLoaded?.Invoke(s_active, LoadSceneMode.Single);
        }
    }
}

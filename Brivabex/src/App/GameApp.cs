/*
 * A singleton behaviour that survives scene loads and owns the director stack, ticking it every
 * frame and quitting the application when Tick reports that no director is left. At startup or on
 * Reset it finds the entry director's default scene and loads it if needed. After the load
 * callback it clones the AppDirector prefab, initializes it with the entry type and wraps it in a
 * new DirectorStack. Only one scene load may be pending at a time; its callback is held in
 * m_onLevelLoaded and run once from the sceneLoaded event.
 */
using Brivabex.Assets;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;


namespace Brivabex.App
{
    public class GameApp : CmBehaviour
    {
        /// <summary>
        /// Prefab cloned anew by CreateStack each time the stack is rebuilt.
        /// </summary>
        public AppDirector m_appDirectorPrefab;

        [SerializeField]
        string m_entryDirectorType;

        DirectorStack m_directorStack;
        Action m_onLevelLoaded;
        AppDirector m_appDirector;

        public static GameApp Instance { get; private set; }

        public Camera DefaultCamera { get; private set; }

        void Awake()
        {
            // A second GameApp throws here, leaving Instance pointing at the first.
            if (Instance != null)
                throw new InvalidOperationException("The GameApp object must be a singleton");
            
            Instance = this;
            
            Setup();
            
            // Requires a child named DefaultCamera with a Camera component.
            DefaultCamera = transform.Find("DefaultCamera").GetComponent<Camera>();
            
            if (!string.IsNullOrEmpty(m_entryDirectorType))
            {
                try
                {
                    // Throws for an unknown or non-entry type, which the catch below only logs,
                    // leaving no stack, so Update does nothing.
                    string defaultScene = GameDirector.GetDefaultScene(m_entryDirectorType);

                    Scene scene = SceneManager.GetSceneByName(defaultScene);
                    // If the entry scene is already loaded, for example when play starts in it,
                    // the stack is built now. Otherwise Reset loads the scene first. A scene that
                    // is not loaded is reported invalid, so Reset loads it as well.
                    if (scene.IsValid())
                    {
                        if (scene.isLoaded)
                        {
                            CreateStack(m_entryDirectorType);
                        }
                        else
                        {
                            Reset(m_entryDirectorType);
                        }
                    }
                    else
                    {
                        Reset(m_entryDirectorType);
                    }
                }
                catch (Exception exception)
                {
                    this.LogException(exception);
                }
            }
        }

        void Setup()
        {
            BuglyAgent.InitWithAppId("YOUR_BUGLY_APP_ID");
            BuglyAgent.EnableExceptionHandler();

            Input.multiTouchEnabled = true;
            // Keeps the screen from dimming for as long as the app runs.
            Screen.sleepTimeout = SleepTimeout.NeverSleep;

            // Subscribed once for the app's life; LevelWasLoaded runs the pending LoadScene or
            // Reset callback.
            SceneManager.sceneLoaded += LevelWasLoaded;
            
            // Keeps this object, and every director cloned under its transform, alive across scene
            // loads.
            DontDestroyOnLoad(gameObject);
        }

        void CreateStack(string entryDirectorType)
        {
            m_appDirector = GameDirector.CreateClone(m_appDirectorPrefab);
            m_appDirector.Initialize(entryDirectorType);
            m_directorStack = new DirectorStack(m_appDirector);
        }

        public void Reset()
        {
            if (string.IsNullOrEmpty(m_entryDirectorType))
                throw new InvalidOperationException("No default entry director set");
            Reset(m_entryDirectorType);
        }

        public void Reset(string entryDirectorType)
        {
            this.Log("Reset entry director to {0}", entryDirectorType);
            
            // The old stack is disposed before the load; the new one is only built in the load
            // callback.
            Dvm.DisposableObject.SafeDispose(ref m_directorStack);
            m_appDirector = null;
            LoadScene(GameDirector.GetDefaultScene(entryDirectorType), () =>
            {
                // ReleaseMemory only starts a coroutine, so CreateStack runs before the unused
                // assets are unloaded.
                ReleaseMemory();
                CreateStack(entryDirectorType);
            });
        }

        void Update()
        {
            // Tick returning false means the stack has emptied.
            if (m_directorStack != null && !m_directorStack.Tick())
            {
                this.Log("Application ends because no more game director");
                Application.Quit();
            }
        }

        public void LoadScene(string name, Action onLoaded = null)
        {
            // A second load while a callback is still pending throws, because there is only one
            // callback slot. A LoadScene without a callback leaves the slot null and blocks
            // nothing.
            if (m_onLevelLoaded != null)
                throw new InvalidOperationException("Loading levels at the same time is not allowed");

            m_onLevelLoaded = onLoaded;
            // Loads in single mode; the callback waits for the sceneLoaded event.
            SceneManager.LoadScene(name);
        }

        void LevelWasLoaded(Scene sc, LoadSceneMode ls)
        {
            // Scene loads started outside LoadScene also raise this event and are ignored when no
            // callback is pending.
            if (m_onLevelLoaded != null)
            {
                m_onLevelLoaded();
                // Cleared only after the callback returns, so a LoadScene issued from inside the
                // callback still finds the slot taken and throws.
                m_onLevelLoaded = null;
            }
        }

        public void ReleaseMemory()
        {
            StartCoroutine(ReleaseMemoryCoroutine());
        }

        /// <summary>
        /// Bundles are unloaded only while an AppDirector exists, and the forced GC waits until
        /// Resources.UnloadUnusedAssets has finished.
        /// </summary>
        IEnumerator ReleaseMemoryCoroutine()
        {
            if (m_appDirector)
            {
                AppRuntime.AssetDepot.UnloadDisposedBundlesInMainThread();
            }

            yield return Resources.UnloadUnusedAssets();
            GC.Collect();
        }

        internal DirectorStack DirectorStack
        {
            get { return m_directorStack; }
        }

        internal AppDirector AppDirector
        {
            get { return m_appDirector; }
        }
    }
}

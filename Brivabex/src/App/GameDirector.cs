/*
 * Base class for directors. It loads director prefabs by type name from Prefabs/Directors through
 * the asset depot, clones them as children of the GameApp object and resolves an entry director's
 * default scene through EntryDirectorAttribute. A director may own a window cloned from its prefab
 * in Awake and disposed with the director, and WindowScope swaps Window for the life of a using
 * block. Pop raises OnPop for listeners and then disposes the director.
 */
using Brivabex.Bundles;
using System;
using System.Linq;
using UnityEngine;


namespace Brivabex.App
{
    /// <summary>
    /// 游戏导演是掌控一切的幕后导演。
    /// </summary>
    /// <remarks>
    /// <para>每个游戏导演担当一个单独的场景流程，比如：登录，聊天，战斗等等。
    /// 它们进一步由游戏导演组织起来，形成一个游戏导演栈。</para>
    /// </remarks>
    public abstract class GameDirector : CmBehaviour
    {
        [SerializeField]
        Brivabex.UI.Window m_windowPrefab;

        public Brivabex.UI.Window Window { get; private set; }

        /// <summary>
        /// Raised by Pop before disposal, with the popping director as the argument.
        /// </summary>
        public event Action<GameDirector> OnPop;

        public static GameDirector LoadPrefab<T>() where T : GameDirector
        {
            return LoadPrefab(typeof(T).Name);
        }

        public static GameDirector LoadPrefab(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
                throw new ArgumentNullException("typeName");
            // E.g. LoginDirector maps to Prefabs/Directors/LoginDirector.prefab, so each prefab's
            // file name must match its class name.
            string path = "Prefabs/Directors/" + typeName + ".prefab";
            AssetRef<GameDirector> assetRef = AppRuntime.AssetDepot.Load<GameDirector>(path);
            return assetRef.Asset;
        }

        public static T Create<T>() where T : GameDirector
        {
            GameDirector prefab = LoadPrefab<T>();
            // The cast throws if the prefab found under T's name holds a different GameDirector
            // type.
            return (T)CreateClone(prefab);
        }

        public static GameDirector Create(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
                throw new ArgumentNullException("typeName");
            GameDirector prefab = LoadPrefab(typeName);
            return CreateClone<GameDirector>(prefab);
        }

        public static T CreateClone<T>(T prefab) where T : GameDirector
        {
            if (prefab == null)
                throw new ArgumentNullException("prefab");
            // Parented to the GameApp transform so the clone survives scene loads with it;
            // GameApp.Instance must already exist.
            T result = Instantiate(prefab, GameApp.Instance.transform);
            // Instantiate appends "(Clone)" to the name; this keeps the prefab's name instead.
            result.name = prefab.name;
            return result;
        }

        public static T CreateDefault<T>() where T : GameDirector
        {
            // A bare object holding only T, for directors without a prefab; such a director gets
            // no window because m_windowPrefab is unset.
            GameObject go = new GameObject(typeof(T).Name);
            go.transform.parent = GameApp.Instance.transform;
            return go.AddComponent<T>();
        }

        /// <summary>
        /// <see cref="Tick"/>会在每个"Update"里被执行。
        /// 大部分的游戏逻辑都在这个方法里编写。
        /// </summary>
        /// <returns>
        /// 返回null表示当前导演结束；返回自身表示继续执行；返回另一个导演表示将其推入导演栈。
        /// </returns>
        public abstract GameDirector Tick();

        /// <summary>
        /// Subclasses that override Awake must call this to get their window.
        /// </summary>
        protected virtual void Awake()
        {
            if (m_windowPrefab)
            {
                // The window is a separate root object, not a child of the director.
                Window = Instantiate(m_windowPrefab);
                Window.name = m_windowPrefab.name;
            }
        }

        protected override void OnDispose()
        {
            // Disposes whatever Window points to at disposal time, including a window set by
            // WindowScope.
            if (Window)
            {
                Window.Dispose();
            }
            base.OnDispose();
        }

        public void Pop()
        {
            // Listeners run before Dispose, so they still see the director intact.
            if (OnPop != null)
            {
                OnPop(this);
            }
            Dispose();
        }

        public static string GetDefaultScene(string directorType)
        {
            var baseType = typeof(GameDirector);
            // Matches by simple name among GameDirector subclasses in this assembly; if two share
            // a name, whichever GetTypes returns first wins.
            var proc = baseType.Assembly.GetTypes().FirstOrDefault(t => t.IsSubclassOf(baseType) && t.Name == directorType);
            if (proc == null)
                throw new ArgumentException(string.Format("Invalid director type '{0}'", directorType), "directorType");

            // Inheritance is not followed, so a subclass of an entry director is not itself an
            // entry director.
            var attrs = proc.GetCustomAttributes(typeof(EntryDirectorAttribute), false);
            if (attrs.Length == 0)
                throw new InvalidOperationException(string.Format("{0} is not an entry director", proc.Name));

            return ((EntryDirectorAttribute)attrs[0]).DefaultScene;
        }

        protected IDisposable WindowScope(Brivabex.UI.Window window)
        {
            // Window points to the given window until the returned object is disposed, e.g. using
            // (WindowScope(w)) { ... }.
            return new ScopedWindow(this, window);
        }

        class ScopedWindow : IDisposable
        {
            GameDirector m_director;
            Brivabex.UI.Window m_window;

            public ScopedWindow(GameDirector director, Brivabex.UI.Window window)
            {
                m_director = director;
                m_window = window;
                m_director.Window = window;
            }

            /// <summary>
            /// The finalizer covers scopes that are never disposed; it only clears the director's
            /// Window.
            /// </summary>
            ~ScopedWindow()
            {
                DisposeHelper();
            }

            public void Dispose()
            {
                DisposeHelper();
                GC.SuppressFinalize(this);
            }

            void DisposeHelper()
            {
                if (m_director)
                {
                    // Clears Window only if it still holds this scope's window, so a later
                    // assignment is kept. The earlier window is not restored, and Window becomes
                    // null.
                    if (m_director.Window == m_window)
                        m_director.Window = null;
                    m_director = null;
                }
            }
        }
    }
}

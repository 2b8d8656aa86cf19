// Stand-in for the Unity engine (not in the repository): a GameObject holds a Transform and other
// components; Awake and OnEnable run when a component first becomes active in a scene.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal bool m_activeSelf = true;
        internal int m_layer;
        internal bool m_dontDestroyOnLoad;
        // An asset (a prefab the host builds, or a placeholder) is in no scene: its components
        // never wake.
        internal bool m_isAsset;
        Transform m_transform;

        /// <summary>
        /// Unity also has a parameterless constructor that names the object "New Game Object"; this
        /// stub always needs a name.
        /// </summary>
        public GameObject(string name) : this(name, false)
        {
            AttachToScene();
        }

        public GameObject(string name, params Type[] components) : this(name, Array.IndexOf(components, typeof(RectTransform)) >= 0)
        {
            AttachToScene();
            foreach (Type type in components)
                if (type != typeof(RectTransform)) AddComponent(type);
        }

        internal GameObject(string name, bool rect)
        {
            this.name = name;
            m_transform = rect ? new RectTransform() : new Transform();
            Attach(m_transform);
        }

        internal void Attach(Component c)
        {
            c.m_gameObject = this;
            m_components.Add(c);
        }

        // Registers a new root with the scene (an asset root stays out).
        internal void AttachToScene()
        {
            if (m_transform.parent == null && !m_isAsset) PlayerLoop.AddRoot(this);
            WakeComponents();
        }

        public Transform transform { get { return m_transform; } }

        public GameObject gameObject { get { return this; } }

        /// <summary>
        /// Any string is accepted as a tag here, whereas Unity throws when the tag is not defined
        /// in its tag manager; this stub also has no CompareTag.
        /// </summary>
        public string tag { get; set; } = "Untagged";

        public int layer
        {
            get { return m_layer; }
            // Any int is stored here; Unity accepts only layers 0 to 31 and logs an error
            // otherwise.
            set { m_layer = value; }
        }

        public bool activeSelf { get { return m_activeSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_transform; t != null; t = t.parent)
                {
                    if (!t.gameObject.m_activeSelf) return false;
                    if (t.parent == null) return !t.gameObject.m_isAsset;
                }
                return true;
            }
        }

        internal bool IsAsset { get { return m_transform.root.gameObject.m_isAsset; } }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value) return;
            if (value)
            {
                m_activeSelf = true;
                WakeComponents();
            }
            else
            {
                bool wasActive = activeInHierarchy;
                m_activeSelf = false;
                if (wasActive) DisableComponents(this);
            }
        }

        // Awake and OnEnable for the components of this active subtree that have not woken yet.
        internal void WakeComponents()
        {
            if (PlayerLoop.s_cloning > 0 || !activeInHierarchy) return;
            foreach (Component c in m_components.ToArray())
            {
                if (c.m_destroyed || !(c is Behaviour b)) continue;
                if (!b.m_awoken)
                {
                    b.m_awoken = true;
                    PlayerLoop.AddBehaviour(b);
                    b.SendMessageInternal("Awake");
                    if (c.m_destroyed || !activeInHierarchy) continue;
                }
                if (b.m_enabled && !b.m_onEnableSent)
                {
                    b.m_onEnableSent = true;
                    b.SendMessageInternal("OnEnable");
                }
            }
            foreach (Transform child in m_transform.Children())
                child.gameObject.WakeComponents();
        }

        static void DisableComponents(GameObject go)
        {
            foreach (Component c in go.m_components.ToArray())
            {
                if (c is Behaviour b && b.m_onEnableSent)
                {
                    b.m_onEnableSent = false;
                    b.SendMessageInternal("OnDisable");
                }
                if (c is MonoBehaviour mb) mb.StopAllCoroutines();
            }
            foreach (Transform child in go.m_transform.Children())
                if (child.gameObject.m_activeSelf) DisableComponents(child.gameObject);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(RectTransform) || componentType == typeof(Transform))
            {
                if (!(m_transform is RectTransform) && componentType == typeof(RectTransform))
                {
                    var rect = new RectTransform();
                    rect.CopyValuesFrom(m_transform);
                    m_transform.ReplaceWith(rect);
                    m_components[m_components.IndexOf(m_transform)] = rect;
                    rect.m_gameObject = this;
                    m_transform = rect;
                }
                return m_transform;
            }
            foreach (RequireComponent required in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                if (FindComponent(required.m_Type0) == null) AddComponent(required.m_Type0);
            var c = (Component)Activator.CreateInstance(componentType, true);
            Attach(c);
            if (c is Behaviour b && activeInHierarchy)
            {
                b.m_awoken = true;
                PlayerLoop.AddBehaviour(b);
                b.SendMessageInternal("Awake");
                if (!c.m_destroyed && b.m_enabled && activeInHierarchy)
                {
                    b.m_onEnableSent = true;
                    b.SendMessageInternal("OnEnable");
                }
            }
            return c;
        }

        /// <summary>
        /// Unity also offers GetComponentInParent, TryGetComponent and GetComponent by type name,
        /// none of which this stub has.
        /// </summary>
        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            Component c = FindComponent(type);
            if (c == null && PlayerLoop.missingComponent != null) c = PlayerLoop.missingComponent(this, type);
            return c;
        }

        Component FindComponent(Type type)
        {
            foreach (Component c in m_components)
                if (!c.m_destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (Component c in m_components)
                if (!c.m_destroyed && c is T t) list.Add(t);
            return list.ToArray();
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            Collect(this, list, includeInactive, true);
            return list.Count > 0 ? list[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            Collect(this, list, includeInactive, false);
            return list.ToArray();
        }

        static void Collect<T>(GameObject go, List<T> list, bool includeInactive, bool firstOnly)
        {
            if (!includeInactive && !go.activeInHierarchy && !go.IsAsset) return;
            foreach (Component c in go.m_components)
            {
                if (!c.m_destroyed && c is T t)
                {
                    list.Add(t);
                    if (firstOnly) return;
                }
            }
            foreach (Transform child in go.m_transform.Children())
            {
                Collect(child.gameObject, list, includeInactive, firstOnly);
                if (firstOnly && list.Count > 0) return;
            }
        }

        /// <summary>The first active object with this name, or a path of names separated by '/'.</summary>
        public static GameObject Find(string name)
        {
            string[] path = name.TrimStart('/').Split('/');
            foreach (GameObject root in PlayerLoop.Roots())
            {
                if (root.name != path[0] || !root.activeInHierarchy) continue;
                if (path.Length == 1) return root;
                Transform t = root.transform.Find(string.Join("/", path, 1, path.Length - 1));
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            if (path.Length > 1) return null;
            foreach (GameObject root in PlayerLoop.Roots())
            {
                GameObject found = FindDeep(root.transform, name);
                if (found != null) return found;
            }
            return null;
        }

        static GameObject FindDeep(Transform t, string name)
        {
            if (!t.gameObject.activeInHierarchy) return null;
            if (t.name == name) return t.gameObject;
            foreach (Transform child in t.Children())
            {
                GameObject found = FindDeep(child, name);
                if (found != null) return found;
            }
            return null;
        }

        internal override void DestroyNow()
        {
            if (m_destroyed || m_destroying) return;
            m_destroying = true;
            if (activeInHierarchy) DisableComponents(this);
            // OnDestroy runs (children first) while the objects still compare non-null.
            var tree = new List<GameObject>();
            CollectTree(this, tree);
            foreach (GameObject go in tree)
            {
                go.m_destroying = true;
                foreach (Component c in go.m_components)
                    c.m_destroying = true;
            }
            foreach (GameObject go in tree)
                foreach (Component c in go.m_components.ToArray())
                    if (c is Behaviour b && b.m_awoken && !c.m_destroyed) b.SendMessageInternal("OnDestroy");
            foreach (GameObject go in tree)
            {
                foreach (Component c in go.m_components)
                    c.m_destroyed = true;
                go.m_destroyed = true;
            }
            m_transform.SetParent(null, false);
            PlayerLoop.RemoveRoot(this);
        }

        static void CollectTree(GameObject go, List<GameObject> tree)
        {
            foreach (Transform child in go.m_transform.Children())
                CollectTree(child.gameObject, tree);
            tree.Add(go);
        }
    }
}

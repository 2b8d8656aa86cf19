// Stand-in for the Unity engine (not in the repository): cameras, renderers, meshes, materials,
// textures, sprites, particles, animators and debug drawing. Nothing is drawn or animated: each
// keeps the values set on it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        [SerializeField] float m_orthographicSize = 5f;
        [SerializeField] float m_nearClipPlane = 0.3f;
        [SerializeField] float m_farClipPlane = 1000f;
        [SerializeField] int m_cullingMask = -1;
        [SerializeField] RenderTexture m_targetTexture;

        /// <summary>The first enabled camera tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                foreach (Camera c in AllCameras())
                    if (c.gameObject.tag == "MainCamera") return c;
                return null;
            }
        }

        public static int allCamerasCount { get { return AllCameras().Count; } }

        static List<Camera> AllCameras()
        {
            var list = new List<Camera>();
            foreach (GameObject root in PlayerLoop.Roots())
                foreach (Camera c in root.GetComponentsInChildren<Camera>())
                    if (c.isActiveAndEnabled) list.Add(c);
            return list;
        }

        public float orthographicSize { get { return m_orthographicSize; } set { m_orthographicSize = value; } }
        public float nearClipPlane { get { return m_nearClipPlane; } set { m_nearClipPlane = value; } }
        public float farClipPlane { get { return m_farClipPlane; } set { m_farClipPlane = value; } }
        public int cullingMask { get { return m_cullingMask; } set { m_cullingMask = value; } }
        public RenderTexture targetTexture { get { return m_targetTexture; } set { m_targetTexture = value; } }

        float aspect { get { return PixelHeight > 0 ? PixelWidth / PixelHeight : 1f; } }

        float PixelWidth { get { return m_targetTexture != null ? m_targetTexture.width : Screen.width; } }
        float PixelHeight { get { return m_targetTexture != null ? m_targetTexture.height : Screen.height; } }

        /// <summary>Orthographic: screen pixels to world, at z distance from the camera.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            // Only an orthographic projection is computed, whatever the camera is meant to be.
            // Unity also handles perspective cameras, which are its default.
            float x = (position.x / PixelWidth * 2f - 1f) * m_orthographicSize * aspect;
            float y = (position.y / PixelHeight * 2f - 1f) * m_orthographicSize;
            return transform.TransformPoint(new Vector3(x / transform.lossyScale.x, y / transform.lossyScale.y, position.z));
        }

        /// <summary>Orthographic: world to (0..1, 0..1, distance).</summary>
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            return new Vector3(local.x / (m_orthographicSize * aspect) * 0.5f + 0.5f, local.y / m_orthographicSize * 0.5f + 0.5f, local.z);
        }
    }

    public class Renderer : Component
    {
        [SerializeField] bool m_enabled = true;
        [SerializeField] Material[] m_materials = new Material[0];
        [SerializeField] int m_sortingOrder;

        public bool enabled { get { return m_enabled; } set { m_enabled = value; } }
        public int sortingOrder { get { return m_sortingOrder; } set { m_sortingOrder = value; } }

        public Material sharedMaterial
        {
            get { return m_materials.Length > 0 ? m_materials[0] : null; }
            set { m_materials = new[] { value }; }
        }

        /// <summary>This renderer's own copy of its first material.</summary>
        public Material material
        {
            get
            {
                if (m_materials.Length == 0) m_materials = new[] { new Material((Shader)null) };
                else if (m_materials[0] != null && !m_materials[0].m_instance) m_materials[0] = new Material(m_materials[0]) { m_instance = true };
                return m_materials[0];
            }
            set { sharedMaterial = value; }
        }

        public Material[] materials
        {
            get
            {
                for (int i = 0; i < m_materials.Length; i++)
                    if (m_materials[i] != null && !m_materials[i].m_instance) m_materials[i] = new Material(m_materials[i]) { m_instance = true };
                return (Material[])m_materials.Clone();
            }
            set { m_materials = (Material[])value.Clone(); }
        }
    }

    public class SpriteRenderer : Renderer
    {
        [SerializeField] Sprite m_sprite;
        [SerializeField] Color m_color = Color.white;

        public Sprite sprite { get { return m_sprite; } set { m_sprite = value; } }
        public Color color { get { return m_color; } set { m_color = value; } }
    }

    public class LineRenderer : Renderer
    {
        [SerializeField] Vector3[] m_positions = new Vector3[2];
        [SerializeField] float m_startWidth = 1f;
        [SerializeField] float m_endWidth = 1f;

        public float startWidth { get { return m_startWidth; } set { m_startWidth = value; } }
        public float endWidth { get { return m_endWidth; } set { m_endWidth = value; } }

        public void SetPosition(int index, Vector3 position)
        {
            // An index past the end grows the position array here. Unity does not grow it from
            // SetPosition: it reports the index as out of bounds.
            if (index >= m_positions.Length) Array.Resize(ref m_positions, index + 1);
            m_positions[index] = position;
        }
    }

    public class TrailRenderer : Renderer
    {
        [SerializeField] float m_time = 5f;
        [SerializeField] Color m_startColor = Color.white;

        public float time { get { return m_time; } set { m_time = value; } }
        public Color startColor { get { return m_startColor; } set { m_startColor = value; } }

        public void Clear()
        {
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class MeshFilter : Component
    {
        [SerializeField] Mesh m_mesh;

        public Mesh mesh
        {
            get
            {
                // This returns the stored mesh object itself and builds an empty one when none is
                // set. Unity gives the filter its own copy of a shared mesh the first time mesh is
                // read.
                if (m_mesh == null) m_mesh = new Mesh();
                return m_mesh;
            }
            set { m_mesh = value; }
        }
    }

    public sealed class Mesh : Object
    {
        Vector3[] m_vertices = new Vector3[0];

        public Vector3[] vertices
        {
            get { return (Vector3[])m_vertices.Clone(); }
            set { m_vertices = (Vector3[])value.Clone(); }
        }

        /// <summary>
        /// This returns and stores the array itself. Unity's triangles getter returns a copy, and
        /// its setter checks the indices against the vertex count.
        /// </summary>
        public int[] triangles { get; set; } = new int[0];

        public Vector2[] uv { get; set; } = new Vector2[0];

        public Bounds bounds { get; set; }

        public void Clear()
        {
            m_vertices = new Vector3[0];
            triangles = new int[0];
            uv = new Vector2[0];
        }

        public void RecalculateBounds()
        {
            if (m_vertices.Length == 0)
            {
                bounds = new Bounds();
                return;
            }
            var b = new Bounds(m_vertices[0], Vector3.zero);
            foreach (Vector3 v in m_vertices) b.Encapsulate(v);
            bounds = b;
        }
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();

        /// <summary>A shader object per name (there is no shader code here).</summary>
        public static Shader Find(string name)
        {
            Shader shader;
            // Any name gets a shader, even one that names no shader. Unity's Shader.Find returns
            // null for an unknown name.
            if (!s_shaders.TryGetValue(name, out shader))
                s_shaders[name] = shader = new Shader { name = name };
            return shader;
        }
    }

    public class Material : Object
    {
        [SerializeField] Shader m_shader;
        [SerializeField] Color m_color = Color.white;
        [SerializeField] Vector2 m_mainTextureOffset;
        readonly Dictionary<string, Texture> m_textures = new Dictionary<string, Texture>();
        internal bool m_instance;

        public Material(Shader shader)
        {
            m_shader = shader;
            name = shader != null ? shader.name : "";
        }

        public Material(Material source)
        {
            m_shader = source.m_shader;
            m_color = source.m_color;
            m_mainTextureOffset = source.m_mainTextureOffset;
            foreach (var pair in source.m_textures) m_textures[pair.Key] = pair.Value;
            name = source.name;
        }

        Material() : this((Shader)null)
        {
        }

        public Color color { get { return m_color; } set { m_color = value; } }
        public Vector2 mainTextureOffset { get { return m_mainTextureOffset; } set { m_mainTextureOffset = value; } }

        public void SetTexture(string name, Texture value)
        {
            m_textures[name] = value;
        }
    }

    public class Texture : Object
    {
        [SerializeField] internal int m_width;
        [SerializeField] internal int m_height;

        public virtual int width { get { return m_width; } set { m_width = value; } }
        public virtual int height { get { return m_height; } set { m_height = value; } }
    }

    public sealed class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            m_width = width;
            m_height = height;
        }

        Texture2D()
        {
        }
    }

    public enum RenderTextureFormat
    {
        ARGB32 = 0
    }

    public sealed class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth)
        {
            m_width = width;
            m_height = height;
        }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth)
        {
        }

        RenderTexture()
        {
        }
    }

    public sealed class Sprite : Object
    {
        [SerializeField] Texture2D m_texture;
        [SerializeField] Rect m_rect;
        [SerializeField] float m_pixelsPerUnit = 100f;

        public Texture2D texture { get { return m_texture; } }

        /// <summary>Centred on the pivot, in world units.</summary>
        public Bounds bounds { get { return new Bounds(Vector3.zero, new Vector3(m_rect.width / m_pixelsPerUnit, m_rect.height / m_pixelsPerUnit, 0f)); } }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f)
        {
            // The pivot argument is ignored, so bounds is always centred on the origin. Unity
            // offsets a sprite's bounds by its pivot.
            return new Sprite { m_texture = texture, m_rect = rect, m_pixelsPerUnit = pixelsPerUnit };
        }
    }

    public sealed class ParticleSystem : Component
    {
        [SerializeField] float m_duration = 5f;

        public MainModule main { get { return new MainModule(this); } }

        public struct MainModule
        {
            readonly ParticleSystem m_system;

            internal MainModule(ParticleSystem system)
            {
                m_system = system;
            }

            public float duration { get { return m_system.m_duration; } }
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> m_floats = new Dictionary<string, float>();
        readonly Dictionary<string, int> m_integers = new Dictionary<string, int>();
        readonly HashSet<string> m_triggers = new HashSet<string>();

        public void SetTrigger(string name) { m_triggers.Add(name); }
        public void SetFloat(string name, float value) { m_floats[name] = value; }
        public void SetInteger(string name, int value) { m_integers[name] = value; }

        public float GetFloat(string name)
        {
            float value;
            return m_floats.TryGetValue(name, out value) ? value : 0f;
        }

        public int GetInteger(string name)
        {
            int value;
            return m_integers.TryGetValue(name, out value) ? value : 0;
        }
    }

    public struct AnimatorStateInfo
    {
        internal string m_name;

        public bool IsName(string name)
        {
            return m_name != null && m_name == name;
        }
    }

    /// <summary>Receives state callbacks from an Animator (no states run here).</summary>
    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
    }

    public static class GL
    {
        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor) { }
    }

    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;

        public static void DrawWireSphere(Vector3 center, float radius) { }
    }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode
    {
        Off,
        On,
        TwoSided,
        ShadowsOnly
    }
}

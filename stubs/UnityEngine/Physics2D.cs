// Stand-in for the Unity engine (not in the repository): 2D colliders and physics queries. No
// physics runs here: colliders keep their values and queries find nothing.
using System;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        [SerializeField] Vector2 m_offset;

        public Vector2 offset { get { return m_offset; } set { m_offset = value; } }
    }

    public class BoxCollider2D : Collider2D
    {
        [SerializeField] Vector2 m_size = Vector2.one;

        public Vector2 size { get { return m_size; } set { m_size = value; } }
    }

    public class CircleCollider2D : Collider2D
    {
        [SerializeField] float m_radius = 0.5f;

        public float radius { get { return m_radius; } set { m_radius = value; } }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Vector2 point { get; internal set; }
        public float distance { get; internal set; }
    }

    public static class Physics2D
    {
        /// <summary>
        /// Always returns an empty hit with a null collider, even across a collider; Unity reports
        /// the first collider on the ray.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            return new RaycastHit2D();
        }

        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask)
        {
            return new Collider2D[0];
        }
    }

    /// <summary>Layers 0..31: the built-in names, and any the host names in layerNames.</summary>
    [Serializable]
    public struct LayerMask
    {
        [SerializeField] int m_Mask;

        public static readonly string[] layerNames = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };

        public int value { get { return m_Mask; } set { m_Mask = value; } }

        public static int NameToLayer(string layerName)
        {
            return string.IsNullOrEmpty(layerName) ? -1 : Array.IndexOf(layerNames, layerName);
        }

        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (string name in layerNames)
            {
                int layer = NameToLayer(name);
                if (layer >= 0) mask |= 1 << layer;
            }
            return mask;
        }
    }
}

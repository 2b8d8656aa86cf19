/*
 * Tints character clothing pieces. Each Piece creates its own material with the "Sprites/Default"
 * shader and assigns it as the sharedMaterial of its SpriteRenderers; its Anima2D
 * SpriteMeshInstances receive the color directly. Awake initializes every piece, which ApplyColor
 * needs because it writes to that material. ApplyColor(skin) copies each custom parameter's color
 * onto the piece with the same name, then reapplies all colors. Pieces without a matching
 * parameter keep their current color, and null entries are warned about at initialization and
 * skipped afterwards.
 */
using System;
using System.Linq;
using Anima2D;
using Brivabex.Protocol.Characters;
using UnityEngine;
using Color = UnityEngine.Color;
using Material = UnityEngine.Material;
using Object = UnityEngine.Object;
using Shader = UnityEngine.Shader;
using SpriteRenderer = UnityEngine.SpriteRenderer;

namespace Brivabex.Characters
{
    class ClothShading : CmBehaviour
    {
        [Serializable]
        public class Piece
        {
            [SerializeField]
            private string m_name;

            [SerializeField]
            private SpriteRenderer[] m_spriteRenderers;

            [SerializeField]
            private SpriteMeshInstance[] m_spriteMeshes;

            private Material m_material;

            [SerializeField]
            private Color m_color = Color.white;
            
            public void Initialize(GameObject go)
            {
                // Create material
                m_material = new Material(Shader.Find("Sprites/Default"));
                m_material.color = m_color;

                // Assign material to sprite renderers
                foreach (var r in m_spriteRenderers)
                {
                    if (!r)
                    {
                        Debug.LogWarning("Empty sprite renderer element", go);
                        continue;
                    }

                    r.sharedMaterial = m_material;
                }

                foreach (var m in m_spriteMeshes)
                {
                    if (!m)
                    {
                        Debug.LogWarning("Empty sprite mesh element", go);
                        continue;
                    }

                    // SpriteMeshInstances are not given the material; they are tinted only through
                    // their own color property.
                    m.color = m_color;
                }
            }

            public void ApplyColor()
            {
                // SpriteRenderers pick up the new color through the shared material, so only the
                // mesh instances need updating one by one.
                m_material.color = m_color;

                foreach (var m in m_spriteMeshes)
                {
                    if (!m)
                    {
                        continue;
                    }

                    m.color = m_color;
                }
            }

            public string Name
            {
                get { return m_name; }
            }

            public Color Color
            {
                get { return m_color; }
                set { m_color = value; }
            }
        }

        [SerializeField]
        private Piece[] m_cloth;

        void Awake()
        {
            Initialize();
        }

        private void Initialize()
        {
            foreach (var c in m_cloth)
            {
                if (c == null)
                {
                    this.LogWarning("Empty cloth element");
                    continue;
                }

                c.Initialize(gameObject);
            }
        }

        public void ApplyColor()
        {
            foreach (var c in m_cloth)
            {
                if (c == null)
                {
                    continue;
                }

                c.ApplyColor();
            }
        }

        public void ApplyColor(CharacterProps.Skin skin)
        {
            foreach (var param in skin.CustomParameters)
            {
                // The first piece whose name matches receives the color; pieces with the same name
                // after it are left unchanged.
                var c = Cloth.FirstOrDefault(p => p.Name == param.Name);
                if (c != null)
                {
                    c.Color = new Color(param.Color.R, param.Color.G, param.Color.B, param.Color.A);
                }
                else
                {
                    // Unmatched parameters are logged and skipped; the remaining parameters are
                    // still applied.
                    this.LogWarning("Cloth piece '{0}' not found", param.Name);
                }
            }

            ApplyColor();
        }

        public Piece[] Cloth { get { return m_cloth; } }
    }
}

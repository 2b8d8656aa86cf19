/*
 * Copies a public float onto the sibling SpriteRenderer's integer sorting order every LateUpdate,
 * in edit mode as well as play mode.
 */
using UnityEngine;

namespace Brivabex
{
    [ExecuteInEditMode]
    [RequireComponent(typeof(SpriteRenderer))]
    public class AnimatableSpriteRenderer : MonoBehaviour
    {
        public float m_sortingOrder;
        SpriteRenderer m_renderer;

        void Awake()
        {
            m_renderer = GetComponent<SpriteRenderer>();    
        }

        void LateUpdate()
        {
            // The cast truncates toward zero, so 2.9 gives order 2 and -1.5 gives -1.
            m_renderer.sortingOrder = (int)m_sortingOrder;
        }
    }
}

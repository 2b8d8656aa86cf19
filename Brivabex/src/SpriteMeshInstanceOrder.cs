/*
 * Each frame, including in edit mode, copies a float sorting-order field onto the required
 * SpriteMeshInstance cached in Awake.
 */
using UnityEngine;
using Anima2D;

namespace Brivabex
{
    [RequireComponent(typeof(SpriteMeshInstance))]
    [ExecuteInEditMode]
    public class SpriteMeshInstanceOrder : MonoBehaviour
    {
        [SerializeField]
        float m_sortingOrder = 0.0f;

        SpriteMeshInstance m_smi;

        void Awake()
        {
            m_smi = GetComponent<SpriteMeshInstance>();
        }

        void Update()
        {
            // The cast truncates toward zero, so 2.7 becomes 2 and -1.5 becomes -1.
            m_smi.sortingOrder = (int)m_sortingOrder;
        }
    }
}

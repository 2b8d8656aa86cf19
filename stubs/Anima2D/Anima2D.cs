// Stand-in for the Anima2D plug-in (2D skeletal sprites), not in the repository: a sprite mesh and
// an IK limb. Nothing is drawn or solved here; they keep the values set on them.
using UnityEngine;

namespace Anima2D
{
    public class SpriteMeshInstance : MonoBehaviour
    {
        [SerializeField] Color m_Color = Color.white;
        [SerializeField] int m_SortingOrder;

        public Color color { get { return m_Color; } set { m_Color = value; } }
        public int sortingOrder { get { return m_SortingOrder; } set { m_SortingOrder = value; } }
    }

    public class IkLimb2D : MonoBehaviour
    {
    }
}

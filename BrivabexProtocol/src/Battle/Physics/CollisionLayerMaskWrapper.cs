/*
 * Adapts a physics-engine collision layer mask to ICollisionLayerMask by converting CollisionLayer
 * enum values to ints and forwarding get and set calls for a pair of layers.
 */
using Brivabex.Physics;

namespace Brivabex.Protocol.Battle.Physics
{
    public sealed class CollisionLayerMaskWrapper : ICollisionLayerMask
    {
        private CollisionLayerMask m_layerMask;

        public CollisionLayerMaskWrapper(CollisionLayerMask layerMask)
        {
            m_layerMask = layerMask;
        }

        public bool GetMask(CollisionLayer layer0, CollisionLayer layer1)
        {
            return m_layerMask.GetMask((int)layer0, (int)layer1);
        }

        public void SetMask(CollisionLayer layer0, CollisionLayer layer1,bool value)
        {
            m_layerMask.SetMask((int)layer0, (int)layer1, value);
        }
    }

}

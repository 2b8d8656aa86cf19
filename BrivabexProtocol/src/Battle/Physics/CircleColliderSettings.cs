/*
 * Circle collider settings that add Radius, as proto field 1, to the inherited Center and LayerId.
 */
using ProtoSharp;
using Brivabex.Protocol.Battle.Physics;
namespace Brivabex.Protocol.Battle.Physics
{
    [ProtoMessage]
    public class CircleColliderSettings : ColliderSettings
    {
        [ProtoField(1)]
        public float Radius;
    }
}

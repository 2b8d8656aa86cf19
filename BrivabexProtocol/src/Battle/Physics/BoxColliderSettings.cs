/*
 * Box collider settings that add Size, as proto field 1, to the inherited Center and LayerId.
 */
using ProtoSharp;
using Brivabex.Physics;
using Brivabex.Protocol.Battle.Physics;
namespace Brivabex.Protocol.Battle.Physics
{
    [ProtoMessage]
    public class BoxColliderSettings : ColliderSettings
    {
        [ProtoField(1)]
        public Vector2D Size;
    }
}

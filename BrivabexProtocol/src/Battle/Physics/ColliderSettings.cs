/*
 * Proto settings shared by box and circle colliders: Center (field 1) and the integer LayerId
 * (field 2), both passed to the physics factory.
 */
using ProtoSharp;
using Brivabex.Protocol.Battle;
using Brivabex.Physics;
namespace Brivabex.Protocol.Battle.Physics
{
    [ProtoMessage]
    public class ColliderSettings : SimulatorObject.ISettings
    {
        [ProtoField(1)]
        public Vector2D Center;
        [ProtoField(2)]
        public int LayerId;
    }
}

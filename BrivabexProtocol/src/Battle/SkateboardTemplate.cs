/*
 * A skateboard is a vehicle with no behaviour of its own beyond Vehicle; movement comes from
 * VehicleMotionController.
 */
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class SkateboardTemplate : VehicleTemplate
    {
    }

    public class Skateboard : Vehicle
    {
    }
}

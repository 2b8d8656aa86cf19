/*
 * Declares the serialized states of a vehicle driver. The driver is either not driving or attached
 * to a vehicle by its entity id. An attached driver is in one of two phases,
 * GettingInVehicleSnapshot with a StopTime or DrivingVehicleSnapshot. Every state carries the
 * CanDriveVehicle property.
 */
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class VehicleDriverSnapshot : ComponentSnapshot.IArgs
    {
        [ProtoField(1)]
        public ChangableBooleanProperty CanDriveVehicle;
    }

    [ProtoMessage]
    public class NotDrivingVehicleSnapshot : VehicleDriverSnapshot
    {
    }

    /// <summary>
    /// Because both phases derive from this class, a type check against VehicleAttachedSnapshot
    /// matches either of them.
    /// </summary>
    [ProtoMessage]
    public class VehicleAttachedSnapshot : VehicleDriverSnapshot
    {
        [ProtoField(1)]
        public uint VehicleEntityId;
    }

    [ProtoMessage]
    public class GettingInVehicleSnapshot : VehicleAttachedSnapshot
    {
        [ProtoField(1)]
        public uint StopTime;
    }

    [ProtoMessage]
    public class DrivingVehicleSnapshot : VehicleAttachedSnapshot
    {
    }
}

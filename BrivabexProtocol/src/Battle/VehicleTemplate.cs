/*
 * Tuning for drivable vehicles. The three speeds feed the driver's max-speed calculation, and
 * MomentumAcceleration is scaled by frame milliseconds / 1000 in the motion step, so it is a
 * change in speed per second.
 */
using ProtoSharp;
using Brivabex.Protocol.Utils;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class VehicleTemplate : SceneElementTemplate
    {
        public override void Validate()
        {
            base.Validate();
            ValidationExtensions.ValidateGreaterThanZero(BaseSpeed, "基本速度");
            ValidationExtensions.ValidateGreaterThanZero(MaxSpeed, "最大速度");
            ValidationExtensions.ValidateGreaterThanZero(MinSpeed, "最小速度");
            ValidationExtensions.ValidateGreaterThanZero(MomentumAcceleration, "惯性加速度");
            ValidationExtensions.ValidateNotZero(GettingInVehicleDuration, "上车时间（毫秒）");
            ValidationExtensions.ValidateNotZero(GettingOffVehicleDuration, "下车时间（毫秒）");
        }

        [ProtoField(1)] public float BaseSpeed = 4.5f;
        [ProtoField(2)] public float MaxSpeed = 6.5f;
        [ProtoField(3)] public float MinSpeed = 2.5f;
        /// <summary>
        /// At 24, about a quarter of a second of input brings a vehicle to the default maximum
        /// speed of 6.5.
        /// </summary>
        [ProtoField(4)] public float MomentumAcceleration = 24;
        [ProtoField(5)] public int GettingInVehicleDuration = 500;
        [ProtoField(6)] public int GettingOffVehicleDuration = 500;
    }
}

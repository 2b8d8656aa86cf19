/*
 * Wraps a uint id whose upper bits name a parent instance and whose low five bits name a child
 * under it. Equality, hashing and printing use only the raw value, and implicit conversions let it
 * stand in for a uint and back.
 */
using System;

namespace Brivabex.Protocol.Battle
{
    public struct InstanceId : IEquatable<InstanceId>
    {
        private const int InstanceIdOffset = 5;

        public readonly uint Value;

        public InstanceId(uint value)
        {
            Value = value;
        }

        public static InstanceId CreateInstanceId(uint value)
        {
            // Shifts the value into the parent bits, e.g. 3 becomes 96.
            return new InstanceId(value << InstanceIdOffset);
        }

        public static InstanceId CreateChildInstanceId(InstanceId parentId, uint childId)
        {
            // childId is expected to fit in the low five bits (0 to 31); e.g. parent 96 with child
            // 2 gives 98.
            return new InstanceId(parentId.Value | childId);
        }

        public static uint GetParentInstanceId(InstanceId childId)
        {
            // Clears the low five bits, e.g. 98 gives 96; the result converts implicitly to uint.
            return new InstanceId((childId.Value >> InstanceIdOffset) << InstanceIdOffset);
        }

        public static bool HasChildInstanceId(InstanceId instanceId)
        {
            // True exactly when the low five bits are all zero, e.g. for 96 but not for 98.
            return GetParentInstanceId(instanceId) == instanceId;
        }

        public bool Equals(InstanceId other)
        {
            return Value.Equals(other.Value);
        }

        public override bool Equals(object obj)
        {
            return (obj is InstanceId) ? Equals((InstanceId)obj) : false;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public static bool operator==(InstanceId x, InstanceId y)
        {
            return x.Value == y.Value;
        }

        public static bool operator!=(InstanceId x, InstanceId y)
        {
            return x.Value != y.Value;
        }

        public static implicit operator uint(InstanceId id)
        {
            return id.Value;
        }

        public static implicit operator InstanceId(uint value)
        {
            return new InstanceId(value);
        }

        public static InstanceId Empty
        {
            get { return new InstanceId(0u); }
        }
    }
}

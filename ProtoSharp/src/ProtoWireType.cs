/*
 * Values match the Protocol Buffers wire type numbers 0–5 carried in the low three bits of each
 * field key.
 */
namespace ProtoSharp
{
    public enum ProtoWireType
    {
        Varint = 0,
        Fixed64Bit = 1,
        LengthDelimited = 2,
        StartGroup = 3,
        EndGroup = 4,
        Fixed32Bit = 5,
    }
}

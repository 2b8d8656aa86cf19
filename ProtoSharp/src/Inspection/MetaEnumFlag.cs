/*
 * Bit flags stored in enum meta data; the two non-default bits can be set independently.
 */
using System;

namespace ProtoSharp.Inspection
{
    [Flags]
    internal enum MetaEnumFlag
    {
        /// <summary>
        /// No bits set, meaning unsigned values that are not combinable.
        /// </summary>
        Default = 0x00000000,

        // Enum定数値がサイン付き整数型(Int32とか)か。
        // このビットが立っていない場合、Enum定数値型はunsignedと解釈する(UInt32とかByteとか)。
        EnumValueSigned = 0x00000001,

        // 複数のEnum定数を組み合わせて使えるか。使える場合はこのビットを立てる。
        ValueCombinable = 0x00000002,
    }
}

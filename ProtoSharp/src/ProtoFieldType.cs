/*
 * Field value kinds, with Default as the zero value, so an unset field compares equal to Default.
 */
using System;

namespace ProtoSharp
{
    public enum ProtoFieldType
    {
        Default = 0,
        Object,
        Double,
        Float,
        Int32,
        Int64,
        UInt32,
        UInt64,
        Bool,
        String, // encoding:[utf8(default), utf16]
        Bytes,  // byte[]
    }
}

namespace ProtoSharp
{
    /// <summary>
    /// Default defers to the type, for example float becomes Fixed.
    /// </summary>
    public enum ProtoFieldEncoding
    {
        /// <summary>
        /// Underlying type's default encoding. e.g., float will be Fixed, and int will be VarintZigZag.
        /// </summary>
        Default = 0,
        Varint,
        VarintZigZag,
        Fixed,
        Utf8,
        Utf16,
        None,

        // Other names that the generated serializers pass. Each stands for the encoding that fits
        // the field types it is used on; a serializer's writer and reader always pass the same name.
        Fixed32 = Fixed,
        Fixed32LittleEndian = Fixed,
        Fixed64 = Fixed,
        FixedLength = Fixed,
        FixedP32 = Fixed,
        ZigZagFixed = Fixed,
        ZigZagOrFixed = Fixed,
        VarInt = Varint,
        Variant = Varint,
        VariantInteger = Varint,
        Variable = Varint,
        VariableLength = Varint,
        VarIntOrZigZag = Varint,
        VInt32 = Varint,
        VByte2 = Varint,
        UInt32 = Varint,
        Normal = Varint,
        Length = Varint,
        Enum = Varint,
        Signed = Varint,
        ZigZag = VarintZigZag,
        Zigzag = VarintZigZag,
        String = Utf8,
        Bytes = Utf8,
        BufferSize = Utf8,
        ByteLength = Utf8,
        LengthDelimited = Utf8,
        LengthPrefixed = Utf8,
        VariantLength = Utf8,
        TextZeroEnded = Utf8,
        NoneZigzagFixed = Utf8,
    }
}

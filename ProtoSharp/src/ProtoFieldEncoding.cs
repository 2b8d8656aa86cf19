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
    }
}

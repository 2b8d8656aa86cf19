namespace ProtoSharp
{
    /// <summary>
    /// One shared zero-length byte array. Having no elements, it has no contents that could change
    /// between users.
    /// </summary>
    public static class ProtoZeroLengthByteArray
    {
        public static readonly byte[] Value = new byte[0];
    }
}

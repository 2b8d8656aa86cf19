namespace ProtoSharp
{
    /// <summary>
    /// Default has the value 1, the same as Required, so the two are indistinguishable at run time.
    /// </summary>
    public enum ProtoFieldRule
    {
        Optional = 0,
        Required = 1,
        Default = 1,
        Repeated = 2,
    }
}

namespace ProtoSharp.Inspection
{
    /// <summary>
    /// Kind of each entry in a flattened inspection list; Message and MessageEnd bracket a
    /// message's entries.
    /// </summary>
    enum InspectedItemType
    {
        Message,
        MessageEnd,
        Base,
        Field,
        Error,
        EmptyMessage,
    }

    abstract class InspectedItem
    {
        public abstract InspectedItemType ItemType { get; }
    }
}

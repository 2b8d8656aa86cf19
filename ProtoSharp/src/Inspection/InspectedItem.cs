/*
 * Abstract base whose only member makes each subclass report its InspectedItemType.
 */
namespace ProtoSharp.Inspection
{
    abstract class InspectedItem
    {
        public abstract InspectedItemType ItemType { get; }
    }
}

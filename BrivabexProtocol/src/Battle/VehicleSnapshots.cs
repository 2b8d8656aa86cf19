/*
 * Replicated driving state for Vehicle; the two types are swapped whole on each transition.
 */
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class NotBeingDrivenSnapshot : ComponentSnapshot.IArgs
    {
        /// <summary>
        /// Null means no one is blocked from driving; otherwise it names the driver who must walk
        /// clear before getting back in.
        /// </summary>
        [ProtoField(1, Rule = ProtoFieldRule.Optional)] public uint? LastDriverEntityId;
    }

    [ProtoMessage]
    public class BeingDrivenSnapshot : ComponentSnapshot.IArgs
    {
        [ProtoField(1)] public uint DriverEntityId;
    }
}

/*
 * Event payload signalling a team score change, with IsCat as its only field.
 */
using ProtoSharp;


namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class TeamScoreChangedEvent : Event.IArgs
    {
        [ProtoField(1)]
        public bool IsCat;
    }
}

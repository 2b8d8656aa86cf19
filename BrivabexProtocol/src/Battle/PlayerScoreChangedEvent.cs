/*
 * Event payload reporting a player's score change: its reason, the amount, and an optional related
 * entity id.
 */
using ProtoSharp;


namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class PlayerScoreChangedEvent : Event.IArgs
    {
        [ProtoField(1)]
        public PlayerScoreReason Reason;
        [ProtoField(2)]
        public uint ScoreChanged;
        [ProtoField(3, Rule = ProtoFieldRule.Optional)]
        public uint? EffectEntityId;
    }
}

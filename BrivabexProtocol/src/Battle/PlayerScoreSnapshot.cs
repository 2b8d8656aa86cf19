/*
 * Component snapshot payload holding a player's current score alongside their team's score.
 */
using ProtoSharp;


namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class PlayerScoreSnapshot : ComponentSnapshot.IArgs
    {
        [ProtoField(1)]
        public uint Score;
        [ProtoField(2)]
        public uint TeamScore;
    }
}

/*
 * A fieldless message type whose Meta returns its own static s_metaInfo, which starts out null.
 */
using ProtoSharp;
using Dvm;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class HeartbeatAck
        : Dvm.Message
    {
        public static MetaInfo s_metaInfo = null;
        protected override MetaInfo Meta { get { return s_metaInfo; } }
    }
}

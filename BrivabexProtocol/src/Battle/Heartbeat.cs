/*
 * Declares a fieldless message type; Meta returns the static s_metaInfo, which starts out null.
 */
using ProtoSharp;
using Dvm;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class Heartbeat
        : Dvm.Message
    {
        public static MetaInfo s_metaInfo = null;
        protected override MetaInfo Meta { get { return s_metaInfo; } }
    }
}

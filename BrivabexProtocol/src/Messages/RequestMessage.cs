/*
 * Request form of the envelope. Its `new` static field gives Meta a slot separate from the base
 * class's.
 */
using Dvm;

using ProtoSharp;

namespace Brivabex.Protocol.Messages
{
    [ProtoMessage]
    public class RequestMessage : ProtocolMessage
    {
        protected override MetaInfo Meta
        {
            get { return s_metaInfo; }
        }

        public new static MetaInfo s_metaInfo = null;
    }
}

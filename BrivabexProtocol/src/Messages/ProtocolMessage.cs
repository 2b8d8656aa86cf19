/*
 * Envelope that pairs a sequence number with a BasicMessage payload. RequestMessage and
 * ResponseMessage derive from it.
 */
using Dvm;

using ProtoSharp;

namespace Brivabex.Protocol.Messages
{
    [ProtoMessage]
    public class ProtocolMessage : Message
    {
        /// <summary>
        /// Sequence lets a reply be matched to its request, as carried on the wire.
        /// </summary>
        [ProtoField(1)]
        public uint Sequence;

        [ProtoField(2)]
        public BasicMessage Message;

        protected override MetaInfo Meta
        {
            get { return s_metaInfo; }
        }
        
        public static MetaInfo s_metaInfo = null;
    }
}

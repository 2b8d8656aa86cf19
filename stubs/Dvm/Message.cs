// Stand-in for the messaging framework Dvm, which is not in the repository: the base of the
// network messages. Written from its callers in 003 and 005.
using System;
using ProtoSharp;

namespace Dvm
{
    public abstract class Message
    {
        /// <summary>
        /// The wire id and the serializer of a message type; set by the generated serializer module.
        /// </summary>
        public class MetaInfo
        {
            public uint Id;
            public IProtoSerializer Serializer;
        }

        protected virtual MetaInfo Meta
        {
            get { return null; }
        }

        /// <summary>
        /// This message's id with its serializer's bytes.
        /// </summary>
        public BasicMessage BasicMessage
        {
            get
            {
                MetaInfo meta = Meta;
                if (meta == null || meta.Serializer == null)
                {
                    throw new InvalidOperationException(string.Format("Message type {0} has no MetaInfo: it is not registered.", GetType().FullName));
                }
                return new BasicMessage(meta.Id, meta.Serializer.Serialize(this));
            }
        }
    }
}

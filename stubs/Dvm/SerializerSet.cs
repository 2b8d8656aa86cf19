// Stand-in for the messaging framework Dvm, which is not in the repository: the serializers of
// the registered message ids.
using System;
using System.Collections.Generic;
using ProtoSharp;

namespace Dvm
{
    public class SerializerSet
    {
        private readonly Dictionary<uint, IProtoSerializer> m_serializers = new Dictionary<uint, IProtoSerializer>();

        public void RegisterSerializer(uint id, IProtoSerializer serializer)
        {
            if (m_serializers.ContainsKey(id))
            {
                throw new ArgumentException(string.Format("Message id {0} is already registered.", id), "id");
            }
            m_serializers.Add(id, serializer);
        }

        public Message Deserialize(BasicMessage message)
        {
            IProtoSerializer serializer;
            if (!m_serializers.TryGetValue(message.Id, out serializer))
            {
                throw new KeyNotFoundException(string.Format("Message id {0} is not registered.", message.Id));
            }
            return (Message)serializer.Deserialize(message.Body, 0, message.Body.Length);
        }
    }
}

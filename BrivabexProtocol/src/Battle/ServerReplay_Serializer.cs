/*
 * Converts ServerReplay to and from the ProtoSharp wire format. FileName, SceneSettings and
 * RandomSeed are required, while Frames is a repeated field written as one length-delimited entry
 * per frame; nested messages are encoded by their own serializers. Serialize_Static and
 * Deserialize_Static hold the logic, with Deserialize_Static validating the range and passing
 * field parsing to DeserializeFields_Static, and every other entry point forwards to them.
 */
using Brivabex.Protocol.Battle;
using ProtoSharp;
using System;
using System.Collections.Generic;
namespace Brivabex.Protocol.Battle
{
    // Generated class.
    public class ServerReplay_Serializer : IProtoSerializer<ServerReplay>, IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        /// <summary>
        /// Shared instance for callers that need an IProtoSerializer object.
        /// </summary>
        public static readonly ServerReplay_Serializer Instance = new ServerReplay_Serializer();
        public Guid MetaId { get { return MetaId_Static; } }
        public byte[] MetaData { get { return MetaData_Static; } }
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        /// <summary>
        /// Fixed identifier returned by MetaId; the metadata and referenced providers are null.
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("81ca8956-fb33-30d3-9e41-c9c5ae818441");
        public static readonly byte[] MetaData_Static = null;
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        // Method Serialize_Static.
        public static byte[] Serialize_Static(ServerReplay message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            var writer = new ProtoWriter();
            // Required fields are checked before they are written, so a missing FileName or
            // SceneSettings aborts with ProtoMissingRequiredFieldException and no bytes are
            // returned.
            if (message.FileName == null) { throw new ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.ServerReplay), 1, "FileName"); }
            writer.WriteString(1, message.FileName, ProtoFieldEncoding.Utf8);
            if (message.SceneSettings == null) { throw new ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.ServerReplay), 2, "SceneSettings"); }
            writer.WriteBytes(2, Brivabex.Protocol.Battle.BattleSceneSettings_Serializer.Serialize_Static(message.SceneSettings));
            // A null Frames list writes nothing and reads back as an empty list; a null entry
            // inside the list throws ProtoNullValueException.
            if (message.Frames != null)
            {
                foreach (var element in message.Frames)
                {
                    if (element == null) { throw new ProtoNullValueException(); }
                    writer.WriteBytes(3, Brivabex.Protocol.Battle.ServerReplay_Frame_Serializer.Serialize_Static(element));
                }
            }
            // RandomSeed is written on every call as a zigzag varint, which keeps negative seeds
            // short: -1 encodes as 1, and 1 as 2.
            writer.WriteInt32(4, message.RandomSeed, ProtoFieldEncoding.VarintZigZag);
            return writer.ToBytesBuffer();
        }

        // Method SerializeObject_Static.
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((ServerReplay)message);
        }

        // Method Serialize.
        public byte[] Serialize(ServerReplay message)
        {
            return Serialize_Static(message);
        }

        // Method Serialize.
        byte[] IProtoSerializer.Serialize(object message)
        {
            // A wrong type throws InvalidCastException; null passes the cast and reaches the
            // ArgumentNullException check.
            return Serialize_Static((ServerReplay)message);
        }

        // Method DeserializeFields_Static.
        public static void DeserializeFields_Static(ServerReplay message, ProtoReader reader)
        {
            bool hasTag1 = false;
            bool hasTag2 = false;
            // Frames is replaced by a new list before reading, so the result is never null and any
            // list already on the message is discarded.
            message.Frames = new List<Brivabex.Protocol.Battle.ServerReplay.Frame>();
            var list3 = message.Frames;
            bool hasTag4 = false;
            // A repeated single-valued tag overwrites the earlier value; a tag without a case is
            // skipped.
            foreach (var fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                    case 1:
                        message.FileName = fieldReader.ToString(ProtoFieldEncoding.Utf8);
                        hasTag1 = true;
                        break;
                    case 2:
                        var bufferRef2 = fieldReader.ToBytesRef();
                        message.SceneSettings = Brivabex.Protocol.Battle.BattleSceneSettings_Serializer.Deserialize_Static(bufferRef2.Buffer, bufferRef2.Start, bufferRef2.Length);
                        hasTag2 = true;
                        break;
                    case 3:
                        var bufferRef3 = fieldReader.ToBytesRef();
                        // Each tag-3 entry appends one frame, keeping wire order.
                        list3.Add(Brivabex.Protocol.Battle.ServerReplay_Frame_Serializer.Deserialize_Static(bufferRef3.Buffer, bufferRef3.Start, bufferRef3.Length));
                        break;
                    case 4:
                        message.RandomSeed = fieldReader.ToInt32(ProtoFieldEncoding.VarintZigZag);
                        hasTag4 = true;
                        break;
                }
            }
            // The required-field checks run after the loop because tags can arrive in any order.
            if (!hasTag1) { throw new ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.ServerReplay), 1, "FileName"); }
            if (!hasTag2) { throw new ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.ServerReplay), 2, "SceneSettings"); }
            if (!hasTag4) { throw new ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.ServerReplay), 4, "RandomSeed"); }
        }

        // Method Deserialize_Static.
        public static ServerReplay Deserialize_Static(byte[] buffer, int start, int length)
        {
            // A null or empty input is reported as a missing FileName, the first required field,
            // since an empty message carries none of the required fields.
            if (buffer == null || buffer.Length == 0 || length == 0) { throw new ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.ServerReplay), 1, "FileName"); }
            // start must lie inside the buffer, and start plus length must not pass its end; for
            // an 8-byte buffer, start 0 with length 9 throws for length.
            if (start < 0 || start >= buffer.Length) { throw new ArgumentOutOfRangeException("start"); }
            if (length < 0 || start + length > buffer.Length) { throw new ArgumentOutOfRangeException("length"); }
            var message = new ServerReplay();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }

        // Method DeserializeObject_Static.
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }


        // Method Deserialize.
        public ServerReplay Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        // Method Deserialize.
        public ServerReplay Deserialize(byte[] buffer)
        {
            // Null is forwarded with length 0, so it raises the same missing-field exception as an
            // empty buffer.
            if (buffer == null) { return Deserialize_Static(null, 0, 0); }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        // Method Deserialize.
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        // Method Deserialize.
        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null) { return Deserialize_Static(null, 0, 0); }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }

    }

}

/*
 * Converts ClientReplay to and from the ProtoSharp tagged format. It nests the scene settings
 * through BattleSceneSettings_Serializer and each replay frame through
 * ClientReplay_Frame_Serializer. Mode, UserId and SceneSettings are required, Frames is repeated,
 * and RandomSeed and IsCat are written only when they hold values. Deserialize_Static checks the
 * byte range, builds an empty ClientReplay and hands it to DeserializeFields_Static, which reads
 * fields in arrival order and verifies the required ones afterwards. The instance and object-typed
 * members only cast and forward to these static methods.
 */
using ProtoSharp;
using ProtoSharp.Inspection;
using System;
using System.Collections.Generic;

namespace Brivabex.Protocol.Battle
{
    public class ClientReplay_Serializer : IProtoSerializer<ClientReplay>, IProtoSerializer, IProtoMetaProvider
    {
        public static readonly ClientReplay_Serializer Instance = new ClientReplay_Serializer();
        public static readonly Guid MetaId_Static = new Guid("38ae3de2-76a8-3ea1-8fb2-6de6bf075688");

        public Guid MetaId { get { return MetaId_Static; } }

        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }

        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        public static byte[] Serialize_Static(ClientReplay message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            var writer = new ProtoWriter();
            // Mode is stored as its underlying int with Varint encoding, and the reader uses the
            // same encoding. Changing the encoding on one side only would break reading.
            writer.WriteInt32(1, (int)message.Mode, ProtoFieldEncoding.Varint);
            // UserId uses Fixed encoding, matched on the read side. It is written on every call,
            // so an unset id goes out as its default value instead of being left out.
            writer.WriteUInt64(2, message.UserId, ProtoFieldEncoding.Fixed);
            // A null SceneSettings throws here. A non-null one is serialized in full, so its own
            // required SceneName must also be set or the nested call throws.
            if (message.SceneSettings == null)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ClientReplay), 3, "SceneSettings");
            }
            writer.WriteBytes(3, BattleSceneSettings_Serializer.Serialize_Static(message.SceneSettings));
            // A null Frames collection writes no tag-4 fields, and reading that back yields an
            // empty list rather than null.
            if (message.Frames != null)
            {
                foreach (var frame in message.Frames)
                {
                    if (frame == null)
                    {
                        throw new ProtoNullValueException();
                    }
                    writer.WriteBytes(4, ClientReplay_Frame_Serializer.Serialize_Static(frame));
                }
            }
            // The optional fields are written only when HasValue is true. The reader assigns them
            // only when tags 5 or 6 appear and sets no presence flag for them.
            if (message.RandomSeed.HasValue)
            {
                writer.WriteInt32(5, message.RandomSeed.Value, ProtoFieldEncoding.Fixed);
            }
            if (message.IsCat.HasValue)
            {
                writer.WriteBool(6, message.IsCat.Value);
            }
            return writer.ToBytesBuffer();
        }

        public static void DeserializeFields_Static(ClientReplay message, ProtoReader reader)
        {
            var hasMode = false;
            var hasUserId = false;
            var hasSceneSettings = false;
            // Frames gets a fresh list before reading, so decoded frames stay on the message as
            // they arrive, even if a required-field check fails later.
            message.Frames = new List<ClientReplay.Frame>();
            var frames = message.Frames;
            foreach (var fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                    case 1:
                        // The cast to BattleMode has no range check, so any int read back becomes
                        // a Mode value, even one the enum gives no name.
                        message.Mode = (ClientReplay.BattleMode)fieldReader.ToInt32(ProtoFieldEncoding.Varint);
                        hasMode = true;
                        break;
                    case 2:
                        message.UserId = fieldReader.ToUInt64(ProtoFieldEncoding.Fixed);
                        hasUserId = true;
                        break;
                    case 3:
                        var bufferRef3 = fieldReader.ToBytesRef();
                        // A repeated tag 3 is decoded again and replaces the earlier settings.
                        message.SceneSettings = BattleSceneSettings_Serializer.Deserialize_Static(bufferRef3.Buffer, bufferRef3.Start, bufferRef3.Length);
                        hasSceneSettings = true;
                        break;
                    case 4:
                        var bufferRef4 = fieldReader.ToBytesRef();
                        // Each tag-4 field appends one frame, keeping the order in which frames
                        // appear in the buffer.
                        frames.Add(ClientReplay_Frame_Serializer.Deserialize_Static(bufferRef4.Buffer, bufferRef4.Start, bufferRef4.Length));
                        break;
                    case 5:
                        message.RandomSeed = fieldReader.ToInt32(ProtoFieldEncoding.Fixed);
                        break;
                    case 6:
                        message.IsCat = fieldReader.ToBool();
                        break;
                }
            }
            // The checks run after the loop in tag order. For example, a buffer holding only tags
            // 2 and 3 fails here on Mode.
            if (!hasMode)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ClientReplay), 1, "Mode");
            }
            if (!hasUserId)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ClientReplay), 2, "UserId");
            }
            if (!hasSceneSettings)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ClientReplay), 3, "SceneSettings");
            }
        }

        public static ClientReplay Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty input is reported as a missing Mode, the first required tag, since it cannot
            // contain any required field.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ClientReplay), 1, "Mode");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            // The slice must fit the buffer: start + length may not exceed buffer.Length.
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            var message = new ClientReplay();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }

        public byte[] Serialize(ClientReplay message) { return Serialize_Static(message); }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((ClientReplay)message);
        }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((ClientReplay)message); }
        public ClientReplay Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// A null buffer is passed on as (null, 0, 0) and surfaces as the missing-Mode exception.
        /// </summary>
        public ClientReplay Deserialize(byte[] buffer) { if (buffer == null) return Deserialize_Static(null, 0, 0); return Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { if (buffer == null) return Deserialize_Static(null, 0, 0); return Deserialize_Static(buffer, 0, buffer.Length); }
    }

}

/*
 * Converts LoginDevBattleUserAck to and from the ProtoSharp tagged format. The message holds a
 * required result code R, an optional fixed-encoded UserId and an optional BattleSceneSettings
 * nested through BattleSceneSettings_Serializer. Serialize_Static writes R every time and the
 * other two only when present. DeserializeFields_Static reads fields in any order and verifies R
 * only at the end. Deserialize_Static guards the byte range first, and the other members only cast
 * and forward to these static methods.
 */
using ProtoSharp;
using ProtoSharp.Inspection;
using System;

namespace Brivabex.Protocol.Battle
{
    public class LoginDevBattleUserAck_Serializer : IProtoSerializer<LoginDevBattleUserAck>, IProtoSerializer, IProtoMetaProvider
    {
        public static readonly LoginDevBattleUserAck_Serializer Instance = new LoginDevBattleUserAck_Serializer();
        public static readonly Guid MetaId_Static = new Guid("b5d17162-4166-3454-b33b-75a8e67d809e");

        public Guid MetaId { get { return MetaId_Static; } }

        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }

        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        public static byte[] Serialize_Static(LoginDevBattleUserAck message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            var writer = new ProtoWriter();
            // R is written on every call as its int with Varint encoding. The reader casts it back
            // without checking that the value is named in Result.
            writer.WriteInt32(1, (int)message.R, ProtoFieldEncoding.Varint);
            // UserId is written only when HasValue is true, using Fixed encoding, and the reader
            // reads it back with the same encoding.
            if (message.UserId.HasValue)
            {
                writer.WriteUInt64(2, message.UserId.Value, ProtoFieldEncoding.Fixed);
            }
            // SceneSettings is optional here. Serializing it still enforces the nested message's
            // own required fields, so incomplete settings throw from the nested serializer.
            if (message.SceneSettings != null)
            {
                writer.WriteBytes(3, BattleSceneSettings_Serializer.Serialize_Static(message.SceneSettings));
            }
            return writer.ToBytesBuffer();
        }

        /// <summary>
        /// Only R is required. UserId and SceneSettings are assigned only when tags 2 and 3 appear,
        /// so when absent they keep their constructed values. Tags not listed in the switch are
        /// skipped.
        /// </summary>
        public static void DeserializeFields_Static(LoginDevBattleUserAck message, ProtoReader reader)
        {
            var hasR = false;
            foreach (var fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                    case 1:
                        message.R = (LoginDevBattleUserAck.Result)fieldReader.ToInt32(ProtoFieldEncoding.Varint);
                        hasR = true;
                        break;
                    case 2:
                        // A repeated tag 2 overwrites the earlier UserId, so the last value in the
                        // buffer wins.
                        message.UserId = fieldReader.ToUInt64(ProtoFieldEncoding.Fixed);
                        break;
                    case 3:
                        var bufferRef3 = fieldReader.ToBytesRef();
                        message.SceneSettings = BattleSceneSettings_Serializer.Deserialize_Static(bufferRef3.Buffer, bufferRef3.Start, bufferRef3.Length);
                        break;
                }
            }
            // This check runs after every field has been read. A buffer with tags 2 and 3 but no
            // tag 1 decodes both of them and then throws.
            if (!hasR)
            {
                throw new ProtoMissingRequiredFieldException(typeof(LoginDevBattleUserAck), 1, "R");
            }
        }

        public static LoginDevBattleUserAck Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Null, empty or zero-length input cannot hold R, so it is reported as that required
            // field missing.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(LoginDevBattleUserAck), 1, "R");
            }
            // start must satisfy 0 ≤ start < buffer.Length, and the following check keeps start +
            // length within the buffer.
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            var message = new LoginDevBattleUserAck();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }

        public byte[] Serialize(LoginDevBattleUserAck message) { return Serialize_Static(message); }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((LoginDevBattleUserAck)message);
        }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((LoginDevBattleUserAck)message); }
        public LoginDevBattleUserAck Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// A null buffer is passed on as (null, 0, 0) and surfaces as the missing-R exception.
        /// </summary>
        public LoginDevBattleUserAck Deserialize(byte[] buffer) { if (buffer == null) return Deserialize_Static(null, 0, 0); return Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { if (buffer == null) return Deserialize_Static(null, 0, 0); return Deserialize_Static(buffer, 0, buffer.Length); }
    }

}

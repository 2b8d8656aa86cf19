/*
 * Converts LoginBattleUserAck to and from the ProtoSharp tagged format. The message holds a
 * required result code R in tag 1 and an optional BattleSceneSettings in tag 2, nested through
 * BattleSceneSettings_Serializer. Deserialize_Static validates the byte range, then
 * DeserializeFields_Static fills a new message and checks for R only after every field has been
 * read. The remaining public and interface members cast and forward to these static methods.
 */
using ProtoSharp;
using ProtoSharp.Inspection;
using System;

namespace Brivabex.Protocol.Battle
{
    public class LoginBattleUserAck_Serializer : IProtoSerializer<LoginBattleUserAck>, IProtoSerializer, IProtoMetaProvider
    {
        public static readonly LoginBattleUserAck_Serializer Instance = new LoginBattleUserAck_Serializer();
        public static readonly Guid MetaId_Static = new Guid("f1114fd6-db11-3067-8302-76575fd4f6fd");

        public Guid MetaId { get { return MetaId_Static; } }

        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }

        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        public static byte[] Serialize_Static(LoginBattleUserAck message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            var writer = new ProtoWriter();
            // R is always written as its underlying int with Varint encoding. On read it is cast
            // back without a range check.
            writer.WriteInt32(1, (int)message.R, ProtoFieldEncoding.Varint);
            // SceneSettings is left out when null. When it is present, the nested serializer
            // enforces its own required fields, so incomplete settings make the whole ack fail to
            // serialize.
            if (message.SceneSettings != null)
            {
                writer.WriteBytes(2, BattleSceneSettings_Serializer.Serialize_Static(message.SceneSettings));
            }
            return writer.ToBytesBuffer();
        }

        public static void DeserializeFields_Static(LoginBattleUserAck message, ProtoReader reader)
        {
            var hasR = false;
            // Tags not listed in the switch are skipped, and a repeated tag overwrites the earlier
            // value.
            foreach (var fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                    case 1:
                        message.R = (LoginBattleUserAck.Result)fieldReader.ToInt32(ProtoFieldEncoding.Varint);
                        hasR = true;
                        break;
                    case 2:
                        var bufferRef2 = fieldReader.ToBytesRef();
                        // SceneSettings is assigned only when tag 2 appears; otherwise it keeps
                        // whatever value the new instance was constructed with.
                        message.SceneSettings = BattleSceneSettings_Serializer.Deserialize_Static(bufferRef2.Buffer, bufferRef2.Start, bufferRef2.Length);
                        break;
                }
            }
            // R is checked only after the loop. For example, a buffer containing only tag 2 fully
            // decodes the settings and then throws here.
            if (!hasR)
            {
                throw new ProtoMissingRequiredFieldException(typeof(LoginBattleUserAck), 1, "R");
            }
        }

        public static LoginBattleUserAck Deserialize_Static(byte[] buffer, int start, int length)
        {
            // A valid ack always contains tag 1, so null, empty or zero-length input is reported
            // as a missing R.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(LoginBattleUserAck), 1, "R");
            }
            // start must point inside the buffer; for example, with an 8-byte buffer a start of 8
            // is rejected.
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            var message = new LoginBattleUserAck();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }

        public byte[] Serialize(LoginBattleUserAck message) { return Serialize_Static(message); }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((LoginBattleUserAck)message);
        }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((LoginBattleUserAck)message); }
        public LoginBattleUserAck Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// A null buffer is passed on as (null, 0, 0) and surfaces as the missing-R exception.
        /// </summary>
        public LoginBattleUserAck Deserialize(byte[] buffer) { if (buffer == null) return Deserialize_Static(null, 0, 0); return Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { if (buffer == null) return Deserialize_Static(null, 0, 0); return Deserialize_Static(buffer, 0, buffer.Length); }
    }

}

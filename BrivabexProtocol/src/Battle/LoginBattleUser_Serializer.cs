/*
 * Converts LoginBattleUser messages, a user id and a token, to and from a tagged binary form
 * through ProtoSharp's ProtoWriter and ProtoReader. Both fields are required. Serialize_Static
 * writes UserId under tag 1 without a presence check and refuses a null Token, while
 * DeserializeFields_Static records which tags it saw and throws after the loop if either is
 * absent. Deserialize_Static validates the range, builds a new message and passes a reader to
 * DeserializeFields_Static, and the other members only cast or forward to these static methods.
 */
using System;

namespace Brivabex.Protocol.Battle
{
    public class LoginBattleUser_Serializer : ProtoSharp.IProtoSerializer<LoginBattleUser>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly LoginBattleUser_Serializer Instance = new LoginBattleUser_Serializer();
        public static readonly System.Guid MetaId_Static = new System.Guid("74d9f882-840a-33da-b9d3-e3e6e3e0b5bb");
        public System.Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        
        public static byte[] Serialize_Static(Brivabex.Protocol.Battle.LoginBattleUser message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            
            var stream = new ProtoSharp.ProtoWriter();
            // UserId is written as a Varint with no presence check, so an id of zero is written
            // like any other value. Case 1 in DeserializeFields_Static must also read it as a
            // Varint.
            stream.WriteUInt64(1, message.UserId, ProtoSharp.ProtoFieldEncoding.Varint);
            // Token is checked after UserId has already gone to the writer, but the exception ends
            // the method, so no partial buffer is returned.
            if (message.Token == null)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(LoginBattleUser), 2, "Token");
            }
            stream.WriteString(2, message.Token, ProtoSharp.ProtoFieldEncoding.Utf8);
            
            
            return stream.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((Brivabex.Protocol.Battle.LoginBattleUser)message);
        }
        public byte[] Serialize(Brivabex.Protocol.Battle.LoginBattleUser message)
        {
            return Serialize_Static(message);
        }
        byte[] ProtoSharp.IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((Brivabex.Protocol.Battle.LoginBattleUser)message);
        }
        
        public static void DeserializeFields_Static(Brivabex.Protocol.Battle.LoginBattleUser message, ProtoSharp.ProtoReader reader)
        {
            // These flags record whether each tag appeared, because the property values alone
            // cannot show it: a UserId of 0 looks the same as one never set.
            bool hasUserId = false;
            bool hasToken = false;
            
            // Unknown tags are ignored, and a repeated tag keeps its last value.
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:
                        message.UserId = field.ToUInt64(ProtoSharp.ProtoFieldEncoding.Varint);
                        
                        hasUserId = true;
                        break;
                    case 2:
                        message.Token = field.ToString(ProtoSharp.ProtoFieldEncoding.Utf8);
                        
                        hasToken = true;
                        break;
                }
            }
            
            // UserId is checked first, so a buffer missing both fields reports UserId with tag 1.
            if (!hasUserId)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(LoginBattleUser), 1, "UserId");
            }
            
            
            if (!hasToken)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(LoginBattleUser), 2, "Token");
            }
            
        }
        
        /// <summary>
        /// A null or empty buffer, or a zero length, cannot hold the required fields. In that case
        /// this throws the same missing-UserId exception the field check would, before start and
        /// length are validated, so Deserialize(null) throws it too. Otherwise start must lie
        /// inside the buffer and start + length must not exceed its length.
        /// </summary>
        public static Brivabex.Protocol.Battle.LoginBattleUser Deserialize_Static(byte[] buffer, int start, int length)
        {
            // early exit if we're empty
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(LoginBattleUser), 1, "UserId");
            }
            
            // validate start
            if (start < 0 || start >= buffer.Length)
            {
                throw new System.ArgumentOutOfRangeException("start");
            }
            // validate length
            if (length < 0 || start + length > buffer.Length)
            {
                throw new System.ArgumentOutOfRangeException("length");
            }
            
            // The message is filled in place. If a required field is missing, the exception from
            // DeserializeFields_Static means the caller never receives this half-filled object.
            var message = new LoginBattleUser();
            
            var stream = new ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, stream);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public LoginBattleUser Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// A null buffer goes to Deserialize_Static's empty case, which throws the missing-UserId
        /// exception instead of a NullReferenceException.
        /// </summary>
        public LoginBattleUser Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
}

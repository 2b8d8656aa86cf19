/*
 * Converts LoginDevBattleUser messages to and from ProtoSharp's tagged wire format, requiring a
 * UTF-8 display name at tag 1 and a bool at tag 2. All Serialize and Deserialize overloads funnel
 * into the two static methods. Deserialize_Static checks the input slice, then
 * DeserializeFields_Static fills a new message and enforces that both tags appeared. The class
 * holds only static read-only fields, so the shared Instance serves every caller.
 */
using System;

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// Serializer for LoginDevBattleUser: tag 1 UserDisplayName as a required length-prefixed
    /// string, and tag 2 IsCat as a required bool.
    /// </summary>
    public class LoginDevBattleUser_Serializer : ProtoSharp.IProtoSerializer<LoginDevBattleUser>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        /// <summary>
        /// Every instance member forwards to a static method and nothing is mutable, so this single
        /// instance can be reused freely.
        /// </summary>
        public static readonly LoginDevBattleUser_Serializer Instance = new LoginDevBattleUser_Serializer();
        public static readonly System.Guid MetaId_Static = new System.Guid("2c581847-9cb8-33ba-bafb-08dda1f82c54");
        public System.Guid MetaId { get { return MetaId_Static; } }
        /// <summary>
        /// Both metadata members return null rather than empty arrays, so consumers of
        /// IProtoMetaProvider must handle null.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        
        /// <summary>
        /// IsCat is a non-nullable bool, so it is always emitted, including false. Only the display
        /// name can trigger a missing-field exception here.
        /// </summary>
        public static byte[] Serialize_Static(Brivabex.Protocol.Battle.LoginDevBattleUser message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            
            // The display name check throws before any field is written, and a throw skips
            // ToBytesBuffer, so no bytes are returned for an invalid message.
            var stream = new ProtoSharp.ProtoWriter();
            if (message.UserDisplayName == null)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(LoginDevBattleUser), 1, "UserDisplayName");
            }
            stream.WriteString(1, message.UserDisplayName, ProtoSharp.ProtoFieldEncoding.Utf8);
            // WriteBool takes no encoding argument. It runs after tag 1, so the wire order matches
            // the tag order.
            stream.WriteBool(2, message.IsCat);
            
            
            return stream.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            // A null argument survives the cast and hits ArgumentNullException in
            // Serialize_Static, while a wrong type throws InvalidCastException first.
            return Serialize_Static((Brivabex.Protocol.Battle.LoginDevBattleUser)message);
        }
        public byte[] Serialize(Brivabex.Protocol.Battle.LoginDevBattleUser message)
        {
            return Serialize_Static(message);
        }
        byte[] ProtoSharp.IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((Brivabex.Protocol.Battle.LoginDevBattleUser)message);
        }
        
        /// <summary>
        /// IsCat must appear on the wire even when false. A sender that omits default-valued fields
        /// would make this reader throw.
        /// </summary>
        public static void DeserializeFields_Static(Brivabex.Protocol.Battle.LoginDevBattleUser message, ProtoSharp.ProtoReader reader)
        {
            bool hasUserDisplayName = false;
            bool hasIsCat = false;
            
            // Tags other than 1 and 2 fall through the switch and are ignored. If a tag repeats,
            // the later value replaces the earlier one.
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:
                        message.UserDisplayName = field.ToString(ProtoSharp.ProtoFieldEncoding.Utf8);
                        
                        hasUserDisplayName = true;
                        break;
                    case 2:
                        // Decoded with ToBool, the counterpart of the WriteBool call in
                        // Serialize_Static.
                        message.IsCat = field.ToBool();
                        
                        hasIsCat = true;
                        break;
                }
            }
            
            // These checks run only after the loop, so a caller supplying its own message may find
            // UserDisplayName already set when the IsCat exception is thrown.
            if (!hasUserDisplayName)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(LoginDevBattleUser), 1, "UserDisplayName");
            }
            
            
            if (!hasIsCat)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(LoginDevBattleUser), 2, "IsCat");
            }
            
        }
        
        /// <summary>
        /// An empty input throws missing UserDisplayName, the first required tag, before start and
        /// length are validated.
        /// </summary>
        public static Brivabex.Protocol.Battle.LoginDevBattleUser Deserialize_Static(byte[] buffer, int start, int length)
        {
            // early exit if we're empty
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(LoginDevBattleUser), 1, "UserDisplayName");
            }
            
            // validate start
            if (start < 0 || start >= buffer.Length)
            {
                // start must point at an existing byte: with an 8-byte buffer, start 7 passes and
                // start 8 throws.
                throw new System.ArgumentOutOfRangeException("start");
            }
            // validate length
            if (length < 0 || start + length > buffer.Length)
            {
                // With 8 bytes and start 5, length 3 ends at 8 and passes, while length 4 ends at
                // 9 and throws.
                throw new System.ArgumentOutOfRangeException("length");
            }
            
            // Each call builds a new message, so repeated deserializations never share an
            // instance.
            var message = new LoginDevBattleUser();
            
            var stream = new ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, stream);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public LoginDevBattleUser Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// A null buffer is sent through the empty-input path and throws missing UserDisplayName.
        /// Otherwise the whole array is read from offset 0.
        /// </summary>
        public LoginDevBattleUser Deserialize(byte[] buffer)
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
        /// <summary>
        /// Explicit interface form for callers holding only IProtoSerializer; it uses the same null
        /// routing as the typed overload and returns object.
        /// </summary>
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

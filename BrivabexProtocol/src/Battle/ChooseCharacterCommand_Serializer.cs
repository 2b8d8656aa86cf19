/*
 * Converts ChooseCharacterCommand messages to and from bytes in ProtoSharp's tagged wire format,
 * with both string ids required in each direction. Every typed, object-based and explicit
 * interface overload forwards to Serialize_Static or Deserialize_Static, so the checks live in one
 * place. Deserialize_Static checks the buffer slice, creates a new message and passes it to
 * DeserializeFields_Static, which fills it and then enforces the required tags. Apart from static
 * read-only fields the class has no state, so the shared Instance can serve every caller.
 */
using System;

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// Serializer for ChooseCharacterCommand with two required strings: tag 1 CharacterTemplateId
    /// and tag 2 PlayerSkillTemplateId.
    /// </summary>
    public class ChooseCharacterCommand_Serializer : ProtoSharp.IProtoSerializer<ChooseCharacterCommand>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        /// <summary>
        /// Every instance member forwards to a static one and the class has no mutable fields, so
        /// this one instance can be reused instead of constructing new serializers.
        /// </summary>
        public static readonly ChooseCharacterCommand_Serializer Instance = new ChooseCharacterCommand_Serializer();
        /// <summary>
        /// Fixed identifier returned by MetaId for this message type, so changing it changes what
        /// IProtoMetaProvider consumers see.
        /// </summary>
        public static readonly System.Guid MetaId_Static = new System.Guid("2ec17c80-69ff-3b29-8fe9-17ff1b3fdc68");
        public System.Guid MetaId { get { return MetaId_Static; } }
        /// <summary>
        /// MetaData and ReferenceMetaProviders both return null rather than empty arrays, so
        /// callers reading them must handle null.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        
        /// <summary>
        /// Both ids are checked for null in tag order, so when both are missing the exception names
        /// tag 1. Empty strings are accepted.
        /// </summary>
        public static byte[] Serialize_Static(Brivabex.Protocol.Battle.ChooseCharacterCommand message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            
            // The writer exists before the checks, but a throw skips ToBytesBuffer. So a message
            // whose tag 1 was already written but whose tag 2 is null never yields bytes.
            var stream = new ProtoSharp.ProtoWriter();
            if (message.CharacterTemplateId == null)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(ChooseCharacterCommand), 1, "CharacterTemplateId");
            }
            // Fields are written in tag order, tag 1 before tag 2, both as UTF-8.
            stream.WriteString(1, message.CharacterTemplateId, ProtoSharp.ProtoFieldEncoding.Utf8);
            if (message.PlayerSkillTemplateId == null)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(ChooseCharacterCommand), 2, "PlayerSkillTemplateId");
            }
            stream.WriteString(2, message.PlayerSkillTemplateId, ProtoSharp.ProtoFieldEncoding.Utf8);
            
            
            return stream.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            // A null argument passes the cast and reaches the ArgumentNullException in
            // Serialize_Static, while an object of another type fails with InvalidCastException
            // before anything is written.
            return Serialize_Static((Brivabex.Protocol.Battle.ChooseCharacterCommand)message);
        }
        public byte[] Serialize(Brivabex.Protocol.Battle.ChooseCharacterCommand message)
        {
            return Serialize_Static(message);
        }
        byte[] ProtoSharp.IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((Brivabex.Protocol.Battle.ChooseCharacterCommand)message);
        }
        
        /// <summary>
        /// The presence flags are set only when the matching tag is seen. Missing tags are reported
        /// after the whole buffer is read, with tag 1 reported before tag 2.
        /// </summary>
        public static void DeserializeFields_Static(Brivabex.Protocol.Battle.ChooseCharacterCommand message, ProtoSharp.ProtoReader reader)
        {
            bool hasCharacterTemplateId = false;
            bool hasPlayerSkillTemplateId = false;
            
            // The switch has no default branch, so fields with tags other than 1 and 2 are passed
            // over and dropped. A repeated tag overwrites the earlier value, so the last
            // occurrence wins.
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:
                        message.CharacterTemplateId = field.ToString(ProtoSharp.ProtoFieldEncoding.Utf8);
                        
                        hasCharacterTemplateId = true;
                        break;
                    case 2:
                        message.PlayerSkillTemplateId = field.ToString(ProtoSharp.ProtoFieldEncoding.Utf8);
                        
                        hasPlayerSkillTemplateId = true;
                        break;
                }
            }
            
            // These checks come after the loop, so a caller passing its own message can find tag 1
            // already assigned when the tag 2 exception is thrown.
            if (!hasCharacterTemplateId)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(ChooseCharacterCommand), 1, "CharacterTemplateId");
            }
            
            
            if (!hasPlayerSkillTemplateId)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(ChooseCharacterCommand), 2, "PlayerSkillTemplateId");
            }
            
        }
        
        /// <summary>
        /// An empty buffer is reported as a missing CharacterTemplateId rather than as an argument
        /// error. Callers therefore see a single exception type for "nothing to read".
        /// </summary>
        public static Brivabex.Protocol.Battle.ChooseCharacterCommand Deserialize_Static(byte[] buffer, int start, int length)
        {
            // early exit if we're empty
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                // This runs before the range checks, so a 10-byte buffer with start 20 and length
                // 0 throws missing CharacterTemplateId, not ArgumentOutOfRangeException.
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(ChooseCharacterCommand), 1, "CharacterTemplateId");
            }
            
            // validate start
            if (start < 0 || start >= buffer.Length)
            {
                // start must index an existing byte: with a 4-byte buffer, start 3 passes and
                // start 4 throws.
                throw new System.ArgumentOutOfRangeException("start");
            }
            // validate length
            if (length < 0 || start + length > buffer.Length)
            {
                // The slice must end inside the buffer: with 10 bytes and start 6, length 4 ends
                // at 10 and passes, while length 5 ends at 11 and throws.
                throw new System.ArgumentOutOfRangeException("length");
            }
            
            // A new message is built on each call, so results never share an instance.
            var message = new ChooseCharacterCommand();
            
            var stream = new ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, stream);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public ChooseCharacterCommand Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// A null buffer is handled by the zero-length path instead of dereferencing buffer.Length.
        /// </summary>
        public ChooseCharacterCommand Deserialize(byte[] buffer)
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
        /// routing as the public overload and returns the message typed as object.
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

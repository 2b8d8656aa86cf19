/*
 * Encodes a SceneElementSettings message as a single required string field, tag 1, holding
 * ElementId in UTF-8, and decodes it back. Serialize_Static checks the field, writes it with a
 * ProtoWriter and returns the bytes. Deserialize_Static checks the buffer range, creates an empty
 * message and has DeserializeFields_Static fill it from a ProtoReader. The typed, object-typed and
 * explicit interface members all forward to these static methods, so the shared Instance holds no
 * per-call state.
 */
using System;
using ProtoSharp;
using scg = System.Collections.Generic;

namespace Brivabex.Protocol.Battle
{
    public class SceneElementSettings_Serializer : IProtoSerializer<SceneElementSettings>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly SceneElementSettings_Serializer Instance = new SceneElementSettings_Serializer();
        public static readonly System.Guid MetaId_Static = new System.Guid("89876fc2-499e-3fcb-985e-e5f9e8c46f1c");
        public static readonly byte[] MetaData_Static = null;
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        public System.Guid MetaId => MetaId_Static;
        public byte[] MetaData => MetaData_Static;
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders => ReferenceMetaProviders_Static;

        public static byte[] Serialize_Static(SceneElementSettings message)
        {
            if (message == null) throw new System.ArgumentNullException("message");
            ProtoSharp.ProtoWriter writer = new ProtoSharp.ProtoWriter();
            // Only null is rejected here, because tag 1 is required; an empty ElementId passes the
            // check and is written as a zero-length string.
            if (message.ElementId == null) throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.SceneElementSettings), 1, "ElementId");
            writer.WriteString(1, message.ElementId, ProtoSharp.ProtoFieldEncoding.Utf8);
            return writer.ToBytesBuffer();
        }

        /// <summary>
        /// The cast is unchecked, so a message of another type raises InvalidCastException, while
        /// null passes through and reaches the ArgumentNullException in Serialize_Static.
        /// </summary>
        public static byte[] SerializeObject_Static(System.Object message) => Serialize_Static((Brivabex.Protocol.Battle.SceneElementSettings)message);
        public byte[] Serialize(Brivabex.Protocol.Battle.SceneElementSettings message) => Serialize_Static(message);
        byte[] ProtoSharp.IProtoSerializer.Serialize(System.Object message) => Serialize_Static((Brivabex.Protocol.Battle.SceneElementSettings)message);

        public static void DeserializeFields_Static(SceneElementSettings message, ProtoSharp.ProtoReader reader)
        {
            // Records whether tag 1 was read at all, so a missing field can be reported after the
            // loop has consumed the reader.
            bool ElementId_is_set = false;
            
            foreach (ProtoSharp.ProtoFieldReader fieldReader in reader)
            {
                int tag = fieldReader.Tag;
                // Tags other than 1 match no case and are skipped; if tag 1 appears twice, each
                // read overwrites ElementId, so the last value wins.
                switch (tag)
                {
                    case 1:
                        message.ElementId = fieldReader.ToString(ProtoSharp.ProtoFieldEncoding.Utf8);
                        ElementId_is_set = true;
                        break;
                }
            }
            
            
            if (!ElementId_is_set) throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(SceneElementSettings), 1, "ElementId");
        }
        public static SceneElementSettings Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty input, whether a null buffer, a zero-length buffer or length 0, is reported as
            // a missing ElementId rather than as an argument error, because it cannot contain tag
            // 1.
            if (buffer == null || buffer.Length == 0 || length == 0)
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.SceneElementSettings), 1, "ElementId");
            // With a 10-byte buffer, start 10 fails this check, and start 8 with length 3 fails
            // the next one because 8 + 3 = 11 exceeds 10.
            if (start < 0 || start >= buffer.Length)
                throw new System.ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length)
                throw new System.ArgumentOutOfRangeException("length");

            SceneElementSettings message = new Brivabex.Protocol.Battle.SceneElementSettings();
            ProtoSharp.ProtoReader reader = new ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;         
        }
        
        public static System.Object DeserializeObject_Static(byte[] buffer, int start, int length)
            => Deserialize_Static(buffer, start, length);
        
        public SceneElementSettings Deserialize(byte[] buffer, int start, int length)
            => Deserialize_Static(buffer, start, length);
        
        public SceneElementSettings Deserialize(byte[] buffer)
        {
            // A null buffer is passed on with length 0, so it raises the same missing-field
            // exception as an empty buffer.
            if (buffer == null)
                return Deserialize_Static(null, 0, 0);
            else
                return Deserialize_Static(buffer, 0, buffer.Length);
        }
        
        System.Object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
            => Deserialize_Static(buffer, start, length);
        
        System.Object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
        {
            // Same null handling as the typed Deserialize(byte[]), returning the message as
            // object.
            if (buffer == null)
                return Deserialize_Static(null, 0, 0);
            else
                return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
}

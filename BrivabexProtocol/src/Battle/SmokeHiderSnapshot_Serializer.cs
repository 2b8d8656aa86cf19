/*
 * Converts SmokeHiderSnapshot objects to and from ProtoSharp byte buffers. The single required
 * property, IsHiding, is carried at tag 1 as a nested block that
 * ChangableBooleanProperty_Serializer produces and reads. Serialize_Static rejects a null message
 * or a null IsHiding. Deserialize_Static checks the buffer range, builds a new snapshot and has
 * DeserializeFields_Static fill it. The typed, object-typed and interface overloads all delegate
 * to these static methods.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Battle
{
    public class SmokeHiderSnapshot_Serializer : IProtoSerializer<SmokeHiderSnapshot>, IProtoMetaProvider
    {
        /// <summary>
        /// One shared instance; there is no per-instance state to keep apart.
        /// </summary>
        public readonly static SmokeHiderSnapshot_Serializer Instance = new SmokeHiderSnapshot_Serializer();
        public readonly static Guid MetaId_Static = new Guid("f673e835-8409-36b7-8d29-5402e5b56d84");
        /// <summary>
        /// These properties only expose the static meta fields; MetaData and ReferenceMetaProviders
        /// stay null.
        /// </summary>
        public Guid MetaId { get { return MetaId_Static; } }
        public readonly static byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public readonly static IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        public static byte[] Serialize_Static(SmokeHiderSnapshot message)
        {
            if (message == null)
            {
                throw new System.ArgumentNullException("message");
            }
            
            ProtoWriter writer = new ProtoWriter();
            // A snapshot without IsHiding cannot be written at all; the exception leaves no buffer
            // returned.
            if (message.IsHiding == null)
            {
                throw new ProtoMissingRequiredFieldException(typeof(SmokeHiderSnapshot), 1, "IsHiding");
            }
            else
            {
                // The property is serialized to its own byte array first and then stored as a
                // length-delimited bytes field under tag 1.
                writer.WriteBytes(1, ChangableBooleanProperty_Serializer.Serialize_Static(message.IsHiding));
            }
            
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((SmokeHiderSnapshot)message);
        }
        public byte[] Serialize(SmokeHiderSnapshot message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((SmokeHiderSnapshot)message);

        }

        /// <summary>
        /// Fields are matched by tag, so any tag other than 1 is ignored. If tag 1 appears more
        /// than once, each copy is deserialized and the last one is kept. A buffer with no tag 1
        /// fails after the loop.
        /// </summary>
        public static void DeserializeFields_Static(SmokeHiderSnapshot message, ProtoReader reader)
        {
            bool foundIsHiding = false;

            foreach (ProtoFieldReader fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                    case 1:
                        {
                            ProtoBufferRef IsHidingFieldRef = fieldReader.ToBytesRef();
                            // The nested slice goes to ChangableBooleanProperty_Serializer with no
                            // local length check, so that serializer decides how an empty block is
                            // treated.
                            var IsHidingValue = ChangableBooleanProperty_Serializer.Deserialize_Static(IsHidingFieldRef.Buffer, IsHidingFieldRef.Start, IsHidingFieldRef.Length);
                            message.IsHiding = IsHidingValue;
                            foundIsHiding = true;
                            break;
                        }
                        
                }
            }
            
            if (!foundIsHiding)
            {
                throw new ProtoMissingRequiredFieldException(typeof(SmokeHiderSnapshot), 1, "IsHiding");
            }
            
        }
        
        public static SmokeHiderSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty input is reported as a missing IsHiding, the only required field. Range
            // example: with a 5-byte buffer, start 5 fails the start check, and start 2 with
            // length 4 fails because 2 + 4 > 5.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(SmokeHiderSnapshot), 1, "IsHiding");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }

            SmokeHiderSnapshot message = new SmokeHiderSnapshot();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            
            DeserializeFields_Static(message, reader);
            
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return (SmokeHiderSnapshot)Deserialize_Static(buffer, start, length);
        }
        public SmokeHiderSnapshot Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public SmokeHiderSnapshot Deserialize(byte[] buffer)
        {
            // A null buffer is routed to the empty-input path, giving
            // ProtoMissingRequiredFieldException rather than ArgumentNullException.
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            else
            {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }
        }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);

        }
        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            // Same null handling as the typed overload, for callers holding only IProtoSerializer.
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            else
            {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }

        }
        
    }

}

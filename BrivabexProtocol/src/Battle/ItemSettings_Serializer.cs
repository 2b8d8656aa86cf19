using System;
using System.Runtime.CompilerServices;
using ProtoSharp;
using ProtoSharp.Inspection;
using ProtoSharp.Extensions;
using Brivabex.Protocol.Battle;
using Brivabex.Physics;
#pragma warning disable 1591
namespace Brivabex.Protocol.Battle
{
    // message ItemSettings
    public class ItemSettings_Serializer : IProtoSerializer<ItemSettings>, IProtoSerializer, IProtoMetaProvider
    {
        /// <summary>
        /// The message type serializer singleton.
        /// </summary>
        public static readonly ItemSettings_Serializer Instance = new ItemSettings_Serializer();
        /// <summary>
        /// The message meta data Id.
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("cb4301a8-7845-38ef-af91-81fc9f3d5a80");

        /// <summary>
        /// Gets the meta data Id.
        /// </summary>
        public Guid MetaId { get { return MetaId_Static; } }
        /// <summary>
        /// Gets the message meta data. The meta contains proto file name, .NET class name, full description with comments etc.
        /// Usually the serializer automatically sets this blob in generated code to minimize user's effort to inject it.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;
        /// <summary>
        /// Gets the message meta data. The meta contains proto file name, .NET class name, full description with comments etc.
        /// Usually the serializer automatically sets this blob in generated code to minimize user's effort to inject it.
        /// </summary>
        public byte[] MetaData { get { return MetaData_Static; } }

        /// <summary>
        /// Gets the reference meta providers. The providers are used by some scenarios, for example PModel configuration and PWire meta generator.
        /// </summary>
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        /// <summary>
        /// Gets the reference meta providers. The providers are used by some scenarios, for example PModel configuration and PWire meta generator.
        /// </summary>
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static byte[] Serialize_Static(ItemSettings message)
        {
            // Unlike deserialization, a null message is an argument error here.
            if (message == null)
                throw new ArgumentNullException("message");

            ProtoWriter writer = new ProtoWriter();
            // Only TemplateId can be null among the required fields; Position and RotationAngle
            // are always written, so a serialized message always passes the reader's required
            // checks.
            if ((object)message.TemplateId == null)
                throw new ProtoMissingRequiredFieldException(typeof (ItemSettings), 1, "TemplateId");
            writer.WriteString(1 /* TemplateId */, message.TemplateId, ProtoFieldEncoding.Utf8);
            // Position is written as a nested byte blob produced by Vector2DSerializer, and the
            // reader decodes it with the same serializer from the field's buffer slice.
            writer.WriteBytes(2 /* Position */, ((ProtoCustomSerializer<Vector2D>)Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance).Serialize(message.Position));
            writer.WriteFloat(3 /* RotationAngle */, message.RotationAngle);
            // A null owner or end time writes no field at all, which the reader sees as absent and
            // leaves as null; zero is written and read back as zero.
            if (message.OwnerInstanceId != null)
                writer.WriteUInt32(4 /* OwnerInstanceId */, (uint)message.OwnerInstanceId, ProtoFieldEncoding.Fixed);
            if (message.EndTime != null)
                writer.WriteUInt32(5 /* EndTime */, (uint)message.EndTime, ProtoFieldEncoding.Fixed);

            return writer.ToBytesBuffer();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((ItemSettings)message);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public byte[] Serialize(ItemSettings message)
        {
            return Serialize_Static(message);
        }

        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((ItemSettings)message);
        }

        /// <summary>
        /// Fills an existing message from reader, then throws ProtoMissingRequiredFieldException
        /// for the first missing required field in tag order 1, 2, 3.
        /// </summary>
        public static void DeserializeFields_Static(ItemSettings message, ProtoReader reader)
        {
            bool hasTemplateId = false;
            bool hasPosition = false;
            bool hasRotationAngle = false;

            // Tags other than 1 to 5 are skipped without error. A repeated tag overwrites the
            // earlier value, so the last occurrence wins.
            foreach (ProtoFieldReader fieldReader in reader)
                switch (fieldReader.Tag)
                {
                    case 1: // TemplateId
                        message.TemplateId = fieldReader.ToString(ProtoFieldEncoding.Utf8);
                        hasTemplateId = true;
                        break;
                    case 2: // Position
                        ProtoBufferRef PositionBytes = fieldReader.ToBytesRef();
                        message.Position = ((ProtoCustomSerializer<Vector2D>)Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance).Deserialize(PositionBytes.Buffer, PositionBytes.Start, PositionBytes.Length);
                        hasPosition = true;
                        break;
                    case 3: // RotationAngle
                        message.RotationAngle = fieldReader.ToFloat();
                        hasRotationAngle = true;
                        break;
                    case 4: // OwnerInstanceId
                        // Fields 4 and 5 use fixed encoding and must match the writer, which
                        // always emits four bytes per value instead of a varint.
                        message.OwnerInstanceId = (uint?)fieldReader.ToUInt32(ProtoFieldEncoding.Fixed);
                        break;
                    case 5: // EndTime
                        message.EndTime = (uint?)fieldReader.ToUInt32(ProtoFieldEncoding.Fixed);
                        break;
                }

            // Required fields are checked only after the whole buffer is read, so field order on
            // the wire does not matter. OwnerInstanceId and EndTime are optional and stay null
            // when absent.
            if (!hasTemplateId)
                throw new ProtoMissingRequiredFieldException(typeof (ItemSettings), 1, "TemplateId");
            if (!hasPosition)
                throw new ProtoMissingRequiredFieldException(typeof (ItemSettings), 2, "Position");
            if (!hasRotationAngle)
                throw new ProtoMissingRequiredFieldException(typeof (ItemSettings), 3, "RotationAngle");
        }

        public static ItemSettings Deserialize_Static(byte[] buffer, int start, int length)
        {
            // An empty or null buffer is reported as a missing TemplateId rather than as an
            // argument error, because a zero-length message carries no fields and so fails the
            // first required-field check; callers see the same exception as for a message lacking
            // field 1.
            if (buffer == null || buffer.Length == 0 || length == 0) // special case, an empty message still has to have all its required fields tested.
                throw new ProtoMissingRequiredFieldException(typeof (ItemSettings), 1, "TemplateId");
            // This check runs only after the empty case, so a zero-length slice never reaches it;
            // with length above zero, start must index a real byte.
            if (start < 0 || start >= buffer.Length)
                throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length)
                throw new ArgumentOutOfRangeException("length");

            ItemSettings message = new ItemSettings();
            ProtoReader reader = new ProtoReader(buffer, start, length);

            DeserializeFields_Static(message, reader);

            return message;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public ItemSettings Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public ItemSettings Deserialize(byte[] buffer)
        {
            // A null buffer goes through the empty-message path, so it throws the missing
            // TemplateId exception rather than ArgumentNullException.
            if (buffer == null)
                return Deserialize_Static(null, 0, 0);
            else
                return Deserialize_Static(buffer, 0, buffer.Length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
                return Deserialize_Static(null, 0, 0);
            else
                return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
}
#pragma warning restore 1591

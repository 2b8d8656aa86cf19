#region Proto Generated Code


#pragma warning disable 1591, 0612, 3021

namespace Brivabex.Protocol.Battle
{
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "*", Justification = "Generated")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "*", Justification = "Generated")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "*", Justification = "Generated")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811: Avoid uncalled private code", Justification = "Generated")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506: Avoid excessive class coupling", Justification = "Generated")]
    public class CheeseIdleSnapshot_Serializer
        : global::ProtoSharp.IProtoSerializer<global::Brivabex.Protocol.Battle.CheeseIdleSnapshot>, global::ProtoSharp.IProtoSerializer, global::ProtoSharp.Inspection.IProtoMetaProvider
    {
        /// <summary>
        /// Shared stateless instance; every member forwards to the static methods, so one instance
        /// serves all callers.
        /// </summary>
        public static readonly CheeseIdleSnapshot_Serializer Instance = new CheeseIdleSnapshot_Serializer();

        /// <summary>Serializes the specified instance to binary data.</summary>
        /// <param name="message">The instance to serialize.</param>
        /// <returns>The serialized binary data.</returns>
        public static byte[] Serialize_Static(global::Brivabex.Protocol.Battle.CheeseIdleSnapshot message)
        {
            if (message == null)
            {
                throw new global::System.ArgumentNullException("message");
            }

            global::ProtoSharp.ProtoWriter writer = new global::ProtoSharp.ProtoWriter();

            // Absent ids write nothing, so an all-empty snapshot serializes to zero bytes, which
            // Deserialize_Static turns back into a default instance.
            if (message.LastTransporterEntityId.HasValue)
            {
                // Field numbers 1 and 2 are the wire contract; they must match the tags read in
                // DeserializeFields_Static, and changing either breaks peers built against the old
                // numbering.
                writer.WriteUInt32(1, message.LastTransporterEntityId.Value, global::ProtoSharp.ProtoFieldEncoding.Varint);
            }

            if (message.PusherEntityId.HasValue)
            {
                writer.WriteUInt32(2, message.PusherEntityId.Value, global::ProtoSharp.ProtoFieldEncoding.Varint);
            }

            return writer.ToBytesBuffer();
        }

        /// <summary>Serializes the specified IProtoSerializer message object instance to binary data.</summary>
        /// <param name="message">The IProtoSerializer message object instance to serialize.</param>
        /// <returns>The serialized binary data.</returns>
        public static byte[] SerializeObject_Static(object message)
        {
            // A non-CheeseIdleSnapshot argument throws InvalidCastException here; a null argument
            // passes the cast and is rejected by Serialize_Static.
            return Serialize_Static((global::Brivabex.Protocol.Battle.CheeseIdleSnapshot)message);
        }

        /// <summary>Serializes the specified instance to binary data.</summary>
        /// <param name="message">The instance to serialize.</param>
        /// <returns>The serialized binary data.</returns>
        public byte[] Serialize(global::Brivabex.Protocol.Battle.CheeseIdleSnapshot message)
        {
            return Serialize_Static(message);
        }
        byte[] global::ProtoSharp.IProtoSerializer.Serialize(object message)
        {
            // Same cast rule as SerializeObject_Static: wrong types fail at the cast, null reaches
            // the null check.
            return Serialize_Static((global::Brivabex.Protocol.Battle.CheeseIdleSnapshot)message);
        }

        /// <summary>
        /// Fixed identifier reported through IProtoMetaProvider; keep it unchanged while the
        /// message layout stays compatible.
        /// </summary>
        public static readonly global::System.Guid MetaId_Static = new global::System.Guid("6c618599-3f45-36ca-a8f8-49fbd0dab560");

        /// <summary>
        /// No metadata blob or referenced providers are supplied for this message.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;

        public static readonly global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;


        public global::System.Guid MetaId
        {
            get
            {
                return MetaId_Static;
            }
        }

        public byte[] MetaData
        {
            get
            {
                return MetaData_Static;
            }
        }

        public global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
        {
            get
            {
                return ReferenceMetaProviders_Static;
            }
        }

        /// <summary>
        /// Fills an existing message from the reader, leaving fields whose tags never appear at
        /// their current values.
        /// </summary>
        public static void DeserializeFields_Static(global::Brivabex.Protocol.Battle.CheeseIdleSnapshot message, global::ProtoSharp.ProtoReader reader)
        {
            foreach (global::ProtoSharp.ProtoFieldReader fieldReader in reader)
            {
                // Unknown tags fall through with no case and are skipped, so newer peers can add
                // fields without breaking this reader.
                switch (fieldReader.Tag)
                {
                    case 1:
                        {
                            // A repeated tag overwrites the earlier value, so the last occurrence
                            // in the stream wins.
                            message.LastTransporterEntityId = fieldReader.ToUInt32(global::ProtoSharp.ProtoFieldEncoding.Varint);
                            break;
                        }
                    case 2:
                        {
                            message.PusherEntityId = fieldReader.ToUInt32(global::ProtoSharp.ProtoFieldEncoding.Varint);
                            break;
                        }
                }
            }
        }

        /// <summary>Deserializes a instance from binary data.</summary>
        /// <param name="buffer">The byte buffer to deserialize from.</param>
        /// <param name="start">The start offset in the byte buffer.</param>
        /// <param name="length">The length of the byte buffer to use starting from the start offset.</param>
        /// <returns>The deserialized instance.</returns>
        public static global::Brivabex.Protocol.Battle.CheeseIdleSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty input yields a default snapshot with both ids unset, checked before range
            // validation, so a null buffer or zero length never throws even with a bad start
            // offset.
            if ((buffer == null) || (buffer.Length == 0) || (length == 0))
            {
                return new global::Brivabex.Protocol.Battle.CheeseIdleSnapshot();
            }

            // Reached only with a non-empty buffer and non-zero length, so start must index an
            // existing byte.
            if ((start < 0) || (start >= buffer.Length))
            {
                throw new global::System.ArgumentOutOfRangeException("start");
            }

            // Rejects a window that runs past the buffer end; for a 10-byte buffer, start 8 with
            // length 3 gives 11 and throws.
            if ((length < 0) || ((start + length) > buffer.Length))
            {
                throw new global::System.ArgumentOutOfRangeException("length");
            }

            global::Brivabex.Protocol.Battle.CheeseIdleSnapshot message = new global::Brivabex.Protocol.Battle.CheeseIdleSnapshot();
            global::ProtoSharp.ProtoReader reader = new global::ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }

        /// <summary>Deserializes a IProtoSerializer message object instance from binary data.</summary>
        /// <param name="buffer">The byte buffer to deserialize from.</param>
        /// <param name="start">The start offset in the byte buffer.</param>
        /// <param name="length">The length of the byte buffer to use starting from the start offset.</param>
        /// <returns>The deserialized IProtoSerializer message object instance.</returns>
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>Deserializes a instance from binary data.</summary>
        /// <param name="buffer">The byte buffer to deserialize from.</param>
        /// <param name="start">The start offset in the byte buffer.</param>
        /// <param name="length">The length of the byte buffer to use starting from the start offset.</param>
        /// <returns>The deserialized instance.</returns>
        public global::Brivabex.Protocol.Battle.CheeseIdleSnapshot Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }


        /// <summary>Deserializes a instance from binary data.</summary>
        /// <param name="buffer">The byte buffer to deserialize from.</param>
        /// <returns>The deserialized instance.</returns>
        public global::Brivabex.Protocol.Battle.CheeseIdleSnapshot Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                // A null buffer maps to the empty-input path and returns a default snapshot
                // instead of throwing.
                return Deserialize_Static(null, 0, 0);
            }
            else
            {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }
        }
        object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                // Mirrors the typed overload so callers through the interface see the same null
                // handling.
                return Deserialize_Static(null, 0, 0);
            }
            else
            {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }
        }
    }
}
#pragma warning restore 1591, 0612, 3021

#endregion

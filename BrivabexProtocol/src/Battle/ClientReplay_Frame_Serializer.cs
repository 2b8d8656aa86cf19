/*
 * Converts a client replay frame to and from its tagged binary form. Serialize_Static writes Time
 * and DeltaTime as floats under tags 1 and 2. It then writes an optional full sync frame under tag
 * 3, and one tag-4 or tag-5 entry per delta sync frame or command, each encoded by its own
 * serializer. Deserialize_Static checks the buffer range and hands a ProtoReader to
 * DeserializeFields_Static, which rebuilds the lists and requires Time and DeltaTime. The generic,
 * object-typed and whole-buffer entry points all forward to these static methods, and each call
 * makes its own writer or reader, so the class keeps no state between calls.
 */
using ProtoSharp;
using ProtoSharp.Inspection;
using System;
using System.Collections.Generic;
using System.Collections;
namespace Brivabex.Protocol.Battle
{
    #pragma warning disable 612
    #pragma warning disable 219
    public class ClientReplay_Frame_Serializer : IProtoSerializer<ClientReplay.Frame>, IProtoSerializer, IProtoMetaProvider
    {
        /// <summary>
        /// One shared instance for callers that need an IProtoSerializer object; all real work
        /// happens in the static methods.
        /// </summary>
        public static readonly ClientReplay_Frame_Serializer Instance = new ClientReplay_Frame_Serializer();
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly Guid MetaId_Static = new Guid("deb35858-a5b2-3e0f-b847-47bcad95aca1");
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public static byte[] Serialize_Static(ClientReplay.Frame message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            ProtoWriter writer = new ProtoWriter();
            writer.WriteFloat(1, message.Time);
            writer.WriteFloat(2, message.DeltaTime);
            // The cast to object makes this a pure reference check that bypasses any == overload;
            // a null full sync frame is simply left out of the output.
            if ((object)message.FullSyncFrame != null)
            {
                writer.WriteBytes(3, FullSyncFrame_Serializer.Serialize_Static(message.FullSyncFrame));
            }
            if (message.DeltaSyncFrames != null)
            {
                foreach (var i in message.DeltaSyncFrames)
                {
                    // A null element inside the list aborts the whole write with
                    // ProtoNullValueException, while a null list writes nothing at all.
                    if ((object)i == null)
                    {
                        throw new ProtoNullValueException();
                    }
                    writer.WriteBytes(4, DeltaSyncFrame_Serializer.Serialize_Static(i));
                }
            }
            if (message.Commands != null)
            {
                foreach (var i in message.Commands)
                {
                    if (i == null)
                    {
                        throw new ProtoNullValueException();
                    }
                    writer.WriteBytes(5, CommandSerializer.Instance.Serialize(i));
                }
            }
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((ClientReplay.Frame)message);
        }
        public byte[] Serialize(ClientReplay.Frame message)
        {
            return Serialize_Static(message);
        }
        /// <summary>
        /// A null argument survives the cast and then raises ArgumentNullException in
        /// Serialize_Static; an object of another type fails the cast with InvalidCastException.
        /// </summary>
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((ClientReplay.Frame)message);
        }
        public static void DeserializeFields_Static(ClientReplay.Frame message, ProtoReader reader)
        {
            bool hasTime = false;
            bool hasDeltaTime = false;
            // Both lists are replaced with fresh empty lists before reading. They come back
            // non-null even when no tag-4 or tag-5 entries exist, and entries are appended in
            // stream order.
            message.DeltaSyncFrames = new List<DeltaSyncFrame>();
            var DeltaSyncFrames = (System.Collections.Generic.ICollection<DeltaSyncFrame>)message.DeltaSyncFrames;
            message.Commands = new List<Command>();
            var Commands = (System.Collections.Generic.ICollection<Command>)message.Commands;
            // Tags with no case are skipped; a repeated tag 1, 2 or 3 overwrites the earlier
            // value, so the last one in the buffer wins.
            foreach (var field_0 in reader)
            {
                switch(field_0.Tag)
                {
                    case 1:
                        message.Time = field_0.ToFloat();
                        hasTime = true;
                        break;
                    case 2:
                        message.DeltaTime = field_0.ToFloat();
                        hasDeltaTime = true;
                        break;
                    case 3:
                        var ref_0 = field_0.ToBytesRef();
                        message.FullSyncFrame = FullSyncFrame_Serializer.Deserialize_Static(ref_0.Buffer, ref_0.Start, ref_0.Length);
                        break;
                    case 4:
                        var ref_1 = field_0.ToBytesRef();
                        DeltaSyncFrames.Add(DeltaSyncFrame_Serializer.Deserialize_Static(ref_1.Buffer, ref_1.Start, ref_1.Length));
                        break;
                    case 5:
                        var ref_2 = field_0.ToBytesRef();
                        Commands.Add(CommandSerializer.Instance.Deserialize(ref_2.Buffer, ref_2.Start, ref_2.Length));
                        break;
                }
            }
            // Required fields are checked only after the loop, so their position in the stream
            // does not matter; if both are absent the exception names Time, which is checked
            // first.
            if (!hasTime)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ClientReplay.Frame), 1, "Time");
            }
            if (!hasDeltaTime)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ClientReplay.Frame), 2, "DeltaTime");
            }
        }
        public static ClientReplay.Frame Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Null, empty or zero-length input cannot hold the required Time, so it is reported as
            // that missing field instead of yielding an empty frame.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ClientReplay.Frame), 1, "Time");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            // Example: with a 10-byte buffer, start 4 and length 7 reach 11 > 10 and throw for
            // length; start 10 was already rejected above.
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            ClientReplay.Frame message = new ClientReplay.Frame();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public ClientReplay.Frame Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// A null buffer is forwarded as (null, 0, 0) and so throws the missing-Time exception.
        /// </summary>
        public ClientReplay.Frame Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
}

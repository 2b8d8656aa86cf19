/*
 * Converts a server replay frame to and from its tagged binary form. Serialize_Static writes Time
 * as a varint unsigned integer under tag 1, then one entry per event (tag 2) and per command frame
 * (tag 3). It also writes the optional full and delta sync frames under tags 4 and 5, each nested
 * message encoded by its own serializer. Deserialize_Static validates the buffer range and lets
 * DeserializeFields_Static fill a new Frame, with Time as the only required field. The remaining
 * public and interface methods forward to these static ones.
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
    public class ServerReplay_Frame_Serializer : IProtoSerializer<ServerReplay.Frame>, IProtoSerializer, IProtoMetaProvider
    {
        public static readonly ServerReplay_Frame_Serializer Instance = new ServerReplay_Frame_Serializer();
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly Guid MetaId_Static = new Guid("16a2eef5-de18-38c9-800c-1e60e27f765e");
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public static byte[] Serialize_Static(ServerReplay.Frame message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            ProtoWriter writer = new ProtoWriter();
            // Time is written unconditionally, even when zero, so a frame written here always
            // passes the required-Time check on read.
            writer.WriteUInt32(1, message.Time, ProtoFieldEncoding.Varint);
            if (message.Events != null)
            {
                foreach (var i in message.Events)
                {
                    // A null event stops the whole write with ProtoNullValueException; the command
                    // frames below do the same check through an object cast, which skips any ==
                    // overload.
                    if (i == null)
                    {
                        throw new ProtoNullValueException();
                    }
                    writer.WriteBytes(2, EventSerializer.Instance.Serialize(i));
                }
            }
            if (message.CommandFrames != null)
            {
                foreach (var i in message.CommandFrames)
                {
                    if ((object)i == null)
                    {
                        throw new ProtoNullValueException();
                    }
                    writer.WriteBytes(3, CommandFrame_Serializer.Serialize_Static(i));
                }
            }
            // The client frame carries a list of delta sync frames, but this frame holds at most
            // one full and one delta sync frame; each is written only when set.
            if ((object)message.FullSyncFrame != null)
            {
                writer.WriteBytes(4, FullSyncFrame_Serializer.Serialize_Static(message.FullSyncFrame));
            }
            if ((object)message.DeltaSyncFrame != null)
            {
                writer.WriteBytes(5, DeltaSyncFrame_Serializer.Serialize_Static(message.DeltaSyncFrame));
            }
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((ServerReplay.Frame)message);
        }
        public byte[] Serialize(ServerReplay.Frame message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((ServerReplay.Frame)message);
        }
        public static void DeserializeFields_Static(ServerReplay.Frame message, ProtoReader reader)
        {
            bool hasTime = false;
            // Fresh lists replace any existing ones, so Events and CommandFrames come out non-null
            // and empty when their tags are absent. The sync frames are assigned only when their
            // tags appear.
            message.Events = new List<Event>();
            var Events = (System.Collections.Generic.ICollection<Event>)message.Events;
            message.CommandFrames = new List<CommandFrame>();
            var CommandFrames = (System.Collections.Generic.ICollection<CommandFrame>)message.CommandFrames;
            // Unknown tags fall through the switch and are skipped; a second tag 4 or 5 replaces
            // the earlier sync frame, and repeated tags 2 and 3 append in stream order.
            foreach (var field_0 in reader)
            {
                switch(field_0.Tag)
                {
                    case 1:
                        // Read with the same varint encoding that Serialize_Static uses for tag 1.
                        message.Time = field_0.ToUInt32(ProtoFieldEncoding.Varint);
                        hasTime = true;
                        break;
                    case 2:
                        var ref_0 = field_0.ToBytesRef();
                        Events.Add(EventSerializer.Instance.Deserialize(ref_0.Buffer, ref_0.Start, ref_0.Length));
                        break;
                    case 3:
                        var ref_1 = field_0.ToBytesRef();
                        CommandFrames.Add(CommandFrame_Serializer.Deserialize_Static(ref_1.Buffer, ref_1.Start, ref_1.Length));
                        break;
                    case 4:
                        var ref_2 = field_0.ToBytesRef();
                        message.FullSyncFrame = FullSyncFrame_Serializer.Deserialize_Static(ref_2.Buffer, ref_2.Start, ref_2.Length);
                        break;
                    case 5:
                        var ref_3 = field_0.ToBytesRef();
                        message.DeltaSyncFrame = DeltaSyncFrame_Serializer.Deserialize_Static(ref_3.Buffer, ref_3.Start, ref_3.Length);
                        break;
                }
            }
            // Checked after the loop, so tag 1 may sit anywhere among the repeated entries.
            if (!hasTime)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ServerReplay.Frame), 1, "Time");
            }
        }
        public static ServerReplay.Frame Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Null, empty or zero-length input is reported as a missing Time, since Time is the
            // one required field.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ServerReplay.Frame), 1, "Time");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            // Example: buffer length 8, start 2 and length 6 end exactly at 8 and pass; length 7
            // would end at 9 and throw.
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            ServerReplay.Frame message = new ServerReplay.Frame();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public ServerReplay.Frame Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// A null buffer is forwarded as (null, 0, 0), which lands in the missing-Time case.
        /// </summary>
        public ServerReplay.Frame Deserialize(byte[] buffer)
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
            // Same null routing as the generic overload, so the object-typed call also throws for
            // missing Time.
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
}

/*
 * Converts SceneTemplate to and from the ProtoSharp tagged format. Five scalar values in tags 1 to
 * 5 and the NavMesh in tag 22 are required, while Elements in tag 11 and Colliders in tag 21 are
 * optional. The three nested values go through SceneElementTemplateList_Serializer,
 * ColliderTemplateList_Serializer and NavMeshData_Serializer. Deserialize_Static validates the
 * byte range and lets DeserializeFields_Static fill a new template, checking the required tags
 * only once the whole buffer has been read. The remaining members only cast and forward.
 */
using Brivabex.PathFinding;
using Brivabex.Protocol.Battle.Physics;
using ProtoSharp;
using ProtoSharp.Inspection;
using System;

namespace Brivabex.Protocol.Battle
{
    public class SceneTemplate_Serializer : IProtoSerializer<SceneTemplate>, IProtoSerializer, IProtoMetaProvider
    {
        public static readonly SceneTemplate_Serializer Instance = new SceneTemplate_Serializer();
        public static readonly Guid MetaId_Static = new Guid("0e04ac28-016c-3277-bc1f-e7f89241593d");

        public Guid MetaId { get { return MetaId_Static; } }

        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }

        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        public static byte[] Serialize_Static(SceneTemplate message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            var writer = new ProtoWriter();
            // Width, Height and DynamicStuffsLayerIndex use Fixed encoding, and
            // DeserializeFields_Static reads them with Fixed as well. The two sides must be
            // changed together.
            writer.WriteInt32(1, message.Width, ProtoFieldEncoding.Fixed);
            writer.WriteInt32(2, message.Height, ProtoFieldEncoding.Fixed);
            // The float fields take no encoding argument, either when written or when read.
            writer.WriteFloat(3, message.UnitSize);
            writer.WriteFloat(4, message.DepthInterval);
            writer.WriteInt32(5, message.DynamicStuffsLayerIndex, ProtoFieldEncoding.Fixed);
            // Elements and Colliders are left out when null, and the reader assigns them only when
            // tags 11 or 21 appear.
            if (message.Elements != null)
            {
                writer.WriteBytes(11, SceneElementTemplateList_Serializer.Serialize_Static(message.Elements));
            }
            if (message.Colliders != null)
            {
                writer.WriteBytes(21, ColliderTemplateList_Serializer.Serialize_Static(message.Colliders));
            }
            // NavMesh is checked only after Elements and Colliders have been serialized. A null
            // NavMesh therefore throws after that nested work, and nothing from this writer is
            // returned.
            if (message.NavMesh == null)
            {
                throw new ProtoMissingRequiredFieldException(typeof(SceneTemplate), 22, "NavMesh");
            }
            writer.WriteBytes(22, NavMeshData_Serializer.Serialize_Static(message.NavMesh));
            return writer.ToBytesBuffer();
        }

        /// <summary>
        /// Fills an existing template from reader. Fields may arrive in any order, and any tag not
        /// listed in the switch is skipped. Each required tag sets a flag that is checked after the
        /// loop. A repeated tag replaces the earlier value, including the nested lists.
        /// </summary>
        public static void DeserializeFields_Static(SceneTemplate message, ProtoReader reader)
        {
            var hasWidth = false;
            var hasHeight = false;
            var hasUnitSize = false;
            var hasDepthInterval = false;
            var hasDynamicStuffsLayerIndex = false;
            var hasNavMesh = false;
            foreach (var fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                    case 1:
                        message.Width = fieldReader.ToInt32(ProtoFieldEncoding.Fixed);
                        hasWidth = true;
                        break;
                    case 2:
                        message.Height = fieldReader.ToInt32(ProtoFieldEncoding.Fixed);
                        hasHeight = true;
                        break;
                    case 3:
                        message.UnitSize = fieldReader.ToFloat();
                        hasUnitSize = true;
                        break;
                    case 4:
                        message.DepthInterval = fieldReader.ToFloat();
                        hasDepthInterval = true;
                        break;
                    case 5:
                        message.DynamicStuffsLayerIndex = fieldReader.ToInt32(ProtoFieldEncoding.Fixed);
                        hasDynamicStuffsLayerIndex = true;
                        break;
                    case 11:
                        var bufferRef3 = fieldReader.ToBytesRef();
                        // The nested list is decoded from the Buffer, Start and Length of this
                        // field's byte reference, and any exception it raises ends the whole read.
                        message.Elements = SceneElementTemplateList_Serializer.Deserialize_Static(bufferRef3.Buffer, bufferRef3.Start, bufferRef3.Length);
                        break;
                    case 21:
                        var bufferRef4 = fieldReader.ToBytesRef();
                        message.Colliders = ColliderTemplateList_Serializer.Deserialize_Static(bufferRef4.Buffer, bufferRef4.Start, bufferRef4.Length);
                        break;
                    case 22:
                        var bufferRef5 = fieldReader.ToBytesRef();
                        // NavMesh is the only nested value with a presence flag, matching the
                        // serializer's refusal of a null NavMesh.
                        message.NavMesh = NavMeshData_Serializer.Deserialize_Static(bufferRef5.Buffer, bufferRef5.Start, bufferRef5.Length);
                        hasNavMesh = true;
                        break;
                }
            }
            // The checks run in tag order and the first missing field is reported. For example, a
            // buffer lacking both Height and NavMesh throws for Height.
            if (!hasWidth)
            {
                throw new ProtoMissingRequiredFieldException(typeof(SceneTemplate), 1, "Width");
            }
            if (!hasHeight)
            {
                throw new ProtoMissingRequiredFieldException(typeof(SceneTemplate), 2, "Height");
            }
            if (!hasUnitSize)
            {
                throw new ProtoMissingRequiredFieldException(typeof(SceneTemplate), 3, "UnitSize");
            }
            if (!hasDepthInterval)
            {
                throw new ProtoMissingRequiredFieldException(typeof(SceneTemplate), 4, "DepthInterval");
            }
            if (!hasDynamicStuffsLayerIndex)
            {
                throw new ProtoMissingRequiredFieldException(typeof(SceneTemplate), 5, "DynamicStuffsLayerIndex");
            }
            if (!hasNavMesh)
            {
                throw new ProtoMissingRequiredFieldException(typeof(SceneTemplate), 22, "NavMesh");
            }
        }

        public static SceneTemplate Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Null, empty or zero-length input is reported as a missing Width, the first required
            // tag.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(SceneTemplate), 1, "Width");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            // The slice must end inside the buffer. For example, with 20 bytes and start 5, length
            // 15 passes and length 16 throws because 5 + 16 = 21 > 20.
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            var message = new SceneTemplate();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }

        public byte[] Serialize(SceneTemplate message) { return Serialize_Static(message); }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((SceneTemplate)message);
        }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((SceneTemplate)message); }
        public SceneTemplate Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// A null buffer is passed on as (null, 0, 0) and surfaces as the missing-Width exception
        /// rather than ArgumentNullException.
        /// </summary>
        public SceneTemplate Deserialize(byte[] buffer) { if (buffer == null) return Deserialize_Static(null, 0, 0); return Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { if (buffer == null) return Deserialize_Static(null, 0, 0); return Deserialize_Static(buffer, 0, buffer.Length); }
    }

}

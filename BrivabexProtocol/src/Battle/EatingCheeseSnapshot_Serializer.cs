using System;
using System.Linq;

using ProtoSharp;
using ProtoSharp.Extensions;

using Brivabex.Physics;
using Pelretix.Protocol.FixedMath;

namespace Brivabex.Protocol.Battle
{
	/// <summary>
	/// Serializer for Brivabex.Protocol.Battle.EatingCheeseSnapshot
	/// </summary>
	#region ProtoSharp meta data
	/// <summary>
	/// Complements the update data of a delta snapshot, specifying that a given entity's cheese is being eaten.
	/// </summary>
	#endregion
	public class EatingCheeseSnapshot_Serializer : IProtoSerializer<EatingCheeseSnapshot>, IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
	{
		public static readonly EatingCheeseSnapshot_Serializer Instance = new EatingCheeseSnapshot_Serializer();
		
		#region ProtoSharp meta data
		public static readonly Guid MetaId_Static = new Guid("21f9c2ba-83bf-3140-b3d2-5a07db8e92a7");
		public Guid MetaId { get { return MetaId_Static; } }
		
		public static readonly byte[] MetaData_Static = null;
		public byte[] MetaData { get { return MetaData_Static; } }
		
		public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
		public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
		#endregion
		
		#region Serialization code
		/// <summary>
		/// Serializes a message of type EatingCheeseSnapshot into a buffer.
		/// </summary>
		public static byte[] Serialize_Static(EatingCheeseSnapshot message)
		{
			if (message == null) 
				throw new ArgumentNullException("message");
			ProtoWriter writer = new ProtoWriter();
			// The base CheeseEaterSnapshot fields are nested under tag 127, kept clear of this
			// message's own tags 1 and 2 so the two sets cannot collide. It is written first so
			// the base state is applied before the derived fields on read.
			writer.WriteBytes(127, CheeseEaterSnapshot_Serializer.Serialize_Static(message));
			writer.WriteUInt32(1, message.CheeseEntityId, ProtoFieldEncoding.Varint);
			// EatCompletionTime is a plain unsigned 32-bit value; its unit and epoch come from
			// whatever sets it, not from this serializer.
			writer.WriteUInt32(2, message.EatCompletionTime, ProtoFieldEncoding.Varint);
			return writer.ToBytesBuffer();
		}
		
		/// <summary>
		/// Serializes a message of type EatingCheeseSnapshot into a buffer.
		/// </summary>
		public static byte[] SerializeObject_Static(object message)
		{
			return Serialize_Static((EatingCheeseSnapshot) message);
		}
		
		/// <summary>
		/// Serializes a message of type EatingCheeseSnapshot into a buffer.
		/// </summary>
		public byte[] Serialize(EatingCheeseSnapshot message)
		{
			return Serialize_Static(message);
		}
		
		byte[] IProtoSerializer.Serialize(object message)
		{
			return Serialize_Static((EatingCheeseSnapshot) message);
		}
		
		/// <summary>
		/// Reads all the fields of type EatingCheeseSnapshot using the reader provided.
		/// </summary>
		static public void DeserializeFields_Static(EatingCheeseSnapshot message, ProtoReader reader)
		{
			bool CheeseEntityIdRead = false;
			bool EatCompletionTimeRead = false;
			foreach (ProtoFieldReader field_reader in reader)
			{
				switch (field_reader.Tag)
				{
					case 127:
						ProtoBufferRef CheeseEaterSnapshotBuffer = field_reader.ToBytesRef();
						// An empty nested block is skipped, leaving the base fields at their
						// constructed defaults; only a non-empty block is parsed into the same
						// message object.
						if (CheeseEaterSnapshotBuffer.Length > 0)
						{
							ProtoReader CheeseEaterSnapshotReader = new ProtoReader(CheeseEaterSnapshotBuffer.Buffer, CheeseEaterSnapshotBuffer.Start, CheeseEaterSnapshotBuffer.Length);
							// The base serializer fills fields of this message directly rather
							// than building a separate object, so the base fields end up on the
							// derived instance.
							CheeseEaterSnapshot_Serializer.DeserializeFields_Static(message, CheeseEaterSnapshotReader);
						}
						break;
					case 1:
						message.CheeseEntityId = field_reader.ToUInt32(ProtoFieldEncoding.Varint);
						CheeseEntityIdRead = true;
						break;
					case 2:
						message.EatCompletionTime = field_reader.ToUInt32(ProtoFieldEncoding.Varint);
						EatCompletionTimeRead = true;
						break;
				}
			}
			// Only tags 1 and 2 are enforced here; the 127 block is optional at this level, and
			// any required fields it carries are checked by the base serializer only when the
			// block is non-empty.
			if (!CheeseEntityIdRead) 
				throw new ProtoMissingRequiredFieldException(typeof(EatingCheeseSnapshot), 1, "CheeseEntityId");
			if (!EatCompletionTimeRead) 
				throw new ProtoMissingRequiredFieldException(typeof(EatingCheeseSnapshot), 2, "EatCompletionTime");
		}
		
		/// <summary>
		/// Deserializes a message of type EatingCheeseSnapshot from the buffer provided.
		/// </summary>
		static public EatingCheeseSnapshot Deserialize_Static(byte[] buffer, int start, int length)
		{
			// An empty or absent buffer is reported as missing CheeseEntityId, the first required
			// field, because a zero-length message cannot hold it.
			if (buffer == null || buffer.Length == 0 ||length == 0) 
				throw new ProtoMissingRequiredFieldException(typeof(EatingCheeseSnapshot), 1, "CheeseEntityId");
			if (start < 0 || start >= buffer.Length) 
				throw new ArgumentOutOfRangeException("start");
			if (length < 0 || start + length > buffer.Length) 
				throw new ArgumentOutOfRangeException("length");
			
			EatingCheeseSnapshot message = new EatingCheeseSnapshot();
			ProtoReader reader = new ProtoReader(buffer, start, length);
			DeserializeFields_Static(message, reader);
			return message;
		}
		
		/// <summary>
		/// Deserializes a message of type EatingCheeseSnapshot from the buffer provided.
		/// </summary>
		static public object DeserializeObject_Static(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}
		
		/// <summary>
		/// Deserializes a message of type EatingCheeseSnapshot from the buffer provided.
		/// </summary>
		public EatingCheeseSnapshot Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}
		
		/// <summary>
		/// Deserializes a message of type EatingCheeseSnapshot from the buffer provided.
		/// </summary>
		public EatingCheeseSnapshot Deserialize(byte[] buffer)
		{
			if (buffer == null) 
				return Deserialize_Static(null, 0, 0);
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
			return Deserialize_Static(buffer, 0, buffer.Length);
		}
		#endregion
	}
}

/*
 * Converts a CharacterMotionControllerPredictiveSnapshot to protocol-buffer style bytes and back,
 * carrying two required fields: tag 1 InputDirection and tag 2 InputMagnitude as a float.
 * InputDirection is not encoded here. It is handed to Vector2DSerializer, and its output is
 * embedded as a bytes field and decoded again through that serializer when read. All typed,
 * object-typed and interface overloads forward to Serialize_Static or Deserialize_Static, and
 * DeserializeFields_Static fills a new message and rejects one lacking either tag.
 */
using System;
using ProtoSharp;
using ProtoSharp.Extensions;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Battle
{
	public class CharacterMotionControllerPredictiveSnapshot_Serializer :
		IProtoSerializer<CharacterMotionControllerPredictiveSnapshot>, IProtoSerializer, IProtoMetaProvider
	{
		public static readonly CharacterMotionControllerPredictiveSnapshot_Serializer Instance = new CharacterMotionControllerPredictiveSnapshot_Serializer();
		public Guid MetaId
		{
			get { return MetaId_Static; }
		}

		public byte[] MetaData
		{
			get { return MetaData_Static; }
		}

		public IProtoMetaProvider[] ReferenceMetaProviders
		{
			get { return ReferenceMetaProviders_Static; }
		}

		public static readonly Guid MetaId_Static = new Guid(0x608335b5, 0xc40c, 0x3639, 0xb0, 0x49, 0x9b, 0x4e, 0x30, 0x34, 0x79, 0xf5);
		public static readonly byte[] MetaData_Static = null;
		public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
		public static byte[] Serialize_Static(CharacterMotionControllerPredictiveSnapshot message)
		{
			if (message == null)
				throw new ArgumentNullException("message");

			ProtoWriter writer = new ProtoWriter();

			// The nested vector is serialized to its own byte array first and then written as a
			// single length-prefixed bytes field under tag 1, so its internal tags never mix with
			// this message's tags.
			writer.WriteBytes(1, Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance.Serialize(message.InputDirection));
			writer.WriteFloat(2, message.InputMagnitude);
			return writer.ToBytesBuffer();
		}

		public static byte[] SerializeObject_Static(object message)
		{
			return Serialize_Static((CharacterMotionControllerPredictiveSnapshot)message);
		}

		public byte[] Serialize(CharacterMotionControllerPredictiveSnapshot message)
		{
			return Serialize_Static(message);
		}

		byte[] IProtoSerializer.Serialize(object message)
		{
			return Serialize_Static((CharacterMotionControllerPredictiveSnapshot)message);
		}

		public static void DeserializeFields_Static(CharacterMotionControllerPredictiveSnapshot message, ProtoReader reader)
		{
			bool InputDirection_Parsed = false;
			bool InputMagnitude_Parsed = false;
			foreach (ProtoFieldReader fieldReader in reader)
			{
				switch (fieldReader.Tag)
				{
					case 1:
						// ToBytesRef gives the nested field as a buffer, start and length, and
						// those three are passed straight into the vector serializer's range
						// overload. Any failure in decoding the vector propagates out of this
						// loop.
						ProtoBufferRef InputDirection_BufferRef = fieldReader.ToBytesRef();
						message.InputDirection = Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance.Deserialize(InputDirection_BufferRef.Buffer, InputDirection_BufferRef.Start, InputDirection_BufferRef.Length);
						InputDirection_Parsed = true;
						break;
					case 2:
						// Fields may arrive in any order. A repeated tag replaces the earlier
						// value, and tags other than 1 and 2 are ignored.
						message.InputMagnitude = fieldReader.ToFloat();
						InputMagnitude_Parsed = true;
						break;
						
				}
			}
			// Required-field checks run only once the whole message has been read, in tag order,
			// so a missing InputDirection is reported before a missing InputMagnitude.
			if (!InputDirection_Parsed)
				throw new ProtoMissingRequiredFieldException(typeof(CharacterMotionControllerPredictiveSnapshot), 1, "InputDirection");
			if (!InputMagnitude_Parsed)
				throw new ProtoMissingRequiredFieldException(typeof(CharacterMotionControllerPredictiveSnapshot), 2, "InputMagnitude");
		}

		public static CharacterMotionControllerPredictiveSnapshot Deserialize_Static(byte[] buffer, int start, int length)
		{
			// Null or empty input throws as a missing tag 1 before any range checks. The null test
			// comes first so buffer.Length is never read on null.
			if (buffer == null || buffer.Length == 0 || length == 0)
				throw new ProtoMissingRequiredFieldException(typeof(CharacterMotionControllerPredictiveSnapshot), 1, "InputDirection");
			if (start < 0 || start >= buffer.Length)
				throw new ArgumentOutOfRangeException("start");
			if (length < 0 || start + length > buffer.Length)
				throw new ArgumentOutOfRangeException("length");

			CharacterMotionControllerPredictiveSnapshot message = new CharacterMotionControllerPredictiveSnapshot();
			ProtoReader reader = new ProtoReader(buffer, start, length);
			DeserializeFields_Static(message, reader);
			return message;
		}

		public static object DeserializeObject_Static(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public CharacterMotionControllerPredictiveSnapshot Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public CharacterMotionControllerPredictiveSnapshot Deserialize(byte[] buffer)
		{
			// A null buffer takes the (null, 0, 0) path so it raises the same missing-field
			// exception as an empty one.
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

	}
}

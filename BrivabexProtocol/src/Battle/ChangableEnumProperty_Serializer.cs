/*
 * Converts a ChangableEnumProperty to bytes and back. BaseValue is an int under tag 1, and each
 * Modifier is a nested byte field under tag 2, produced and read by
 * ChangableEnumProperty_Modifier_Serializer. Reading goes from the range checks in
 * Deserialize_Static to DeserializeFields_Static, which rebuilds the Modifiers list and throws if
 * tag 1 never appeared. The wrapper and explicit interface methods only cast or forward to the
 * static pair.
 */
using System;


namespace Brivabex.Protocol.Battle
{
	/// 可变更枚举值属性。将枚举值作为所有Modifier的加成值
	public class ChangableEnumProperty_Serializer : global::ProtoSharp.IProtoSerializer<ChangableEnumProperty>, global::ProtoSharp.IProtoSerializer, global::ProtoSharp.Inspection.IProtoMetaProvider
	{
		/// <summary>
		/// Fixed identifier returned by MetaId. The MetaData and ReferenceMetaProviders values
		/// below are null for this type.
		/// </summary>
		public static readonly Guid MetaId_Static = new Guid( 0xdb4f8c80, 0x8971, 0x39e4, 0xb6, 0x0a, 0x61, 0x52, 0xe7, 0x55, 0x39, 0xdf );
		public global::System.Guid MetaId { get { return MetaId_Static; } }

		public static readonly byte[] MetaData_Static = null;
		public byte[] MetaData { get { return MetaData_Static; } }

		public static readonly global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
		public global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

		#region Static
		#region Serializers
		public static byte[] Serialize_Static( ChangableEnumProperty message ) {
			if ( message == null ) {
				throw new global::System.ArgumentNullException( "message" );
			}
			var writer = new global::ProtoSharp.ProtoWriter();
			// Zigzag varint keeps small negative numbers short: -1 is stored as 1 and 1 as 2
			// before varint coding. The reader in case 1 must use the same encoding.
			writer.WriteInt32( 1 /*BaseValue*/, message.BaseValue, global::ProtoSharp.ProtoFieldEncoding.VarintZigZag );
			if ( message.Modifiers != null ) {
				foreach ( var each in message.Modifiers ) {
					if ( each == null ) {
						throw new global::ProtoSharp.ProtoNullValueException();
					}
					// Each modifier becomes its own length-delimited buffer, so the reader can cut
					// it out with ToBytesRef and decode it separately.
					writer.WriteBytes( 2 /*Modifiers*/, ChangableEnumProperty_Modifier_Serializer.Serialize_Static( each ) );
				}
			}
			return writer.ToBytesBuffer();
		}

		public static byte[] SerializeObject_Static( object message ) {
			// The cast raises InvalidCastException for any other type. A null object passes the
			// cast and then fails in Serialize_Static with ArgumentNullException.
			return Serialize_Static( (ChangableEnumProperty)message );
		}

		public byte[] Serialize( ChangableEnumProperty message ) {
			return Serialize_Static( message );
		}

		byte[] global::ProtoSharp.IProtoSerializer.Serialize( object message ) {
			return Serialize_Static( (ChangableEnumProperty)message );
		}
		#endregion
		#region Deserializers
		public static void DeserializeFields_Static( ChangableEnumProperty message, global::ProtoSharp.ProtoReader reader ) {
			bool baseValueDeserialized = false;
			// A fresh list is assigned before reading, so a message passed in with old modifiers
			// ends up holding only those read from this buffer.
			message.Modifiers = new global::System.Collections.Generic.List<global::Brivabex.Protocol.Battle.ChangableEnumProperty.Modifier>();
			var modifiersList = (global::System.Collections.Generic.ICollection<global::Brivabex.Protocol.Battle.ChangableEnumProperty.Modifier>)message.Modifiers;
			foreach ( var fieldReader in reader ) {
				switch ( fieldReader.Tag ) {
				case 1: // BaseValue
					// Decoding with anything other than VarintZigZag would read a different number
					// from the same bytes.
					message.BaseValue = fieldReader.ToInt32( global::ProtoSharp.ProtoFieldEncoding.VarintZigZag );
					baseValueDeserialized = true;
					break;
				case 2: // Modifiers
					var modifiersData = fieldReader.ToBytesRef();
					modifiersList.Add( global::Brivabex.Protocol.Battle.ChangableEnumProperty_Modifier_Serializer.Deserialize_Static( modifiersData.Buffer, modifiersData.Start, modifiersData.Length ) );
					break;
				}
			}
			// Only BaseValue is required. Zero tag 2 fields are fine and leave an empty list.
			if ( !baseValueDeserialized ) {
				throw new global::ProtoSharp.ProtoMissingRequiredFieldException( typeof( ChangableEnumProperty ), 1 /*BaseValue*/, "BaseValue" );
			}
		}

		public static ChangableEnumProperty Deserialize_Static( byte[] buffer, int start, int length ) {
			// A zero length counts as missing data even when start and buffer are valid.
			if ( buffer == null || buffer.Length == 0 || length == 0 ) {
				throw new global::ProtoSharp.ProtoMissingRequiredFieldException( typeof( ChangableEnumProperty ), 1 /*BaseValue*/, "BaseValue" );
			}
			if ( start < 0 || start >= buffer.Length ) {
				throw new global::System.ArgumentOutOfRangeException( "start" );
			}
			// Example: a 10-byte buffer with start 8 and length 4 would end at byte 12, past the
			// end at 10, so this throws for length.
			if ( length < 0 || start + length > buffer.Length ) {
				throw new global::System.ArgumentOutOfRangeException( "length" );
			}

			var message = new ChangableEnumProperty();
			var reader = new global::ProtoSharp.ProtoReader( buffer, start, length );
			DeserializeFields_Static( message, reader );
			return message;
		}

		public static object DeserializeObject_Static( byte[] buffer, int start, int length ) {
			return Deserialize_Static( buffer, start, length );
		}

		public ChangableEnumProperty Deserialize( byte[] buffer, int start, int length ) {
			return Deserialize_Static( buffer, start, length );
		}

		public ChangableEnumProperty Deserialize( byte[] buffer ) {
			if ( buffer == null ) {
				// Null goes through the same path as empty input and yields the missing BaseValue
				// exception.
				return Deserialize_Static( null, 0, 0 );
			}
			return Deserialize_Static( buffer, 0, buffer.Length );
		}

		object global::ProtoSharp.IProtoSerializer.Deserialize( byte[] buffer, int start, int length ) {
			return Deserialize_Static( buffer, start, length );
		}

		object global::ProtoSharp.IProtoSerializer.Deserialize( byte[] buffer ) {
			if ( buffer == null ) {
				return Deserialize_Static( null, 0, 0 );
			}
			return Deserialize_Static( buffer, 0, buffer.Length );
		}
		#endregion
		#endregion

		/// <summary>
		/// Shared instance; every method reads only its arguments and static fields.
		/// </summary>
		public static readonly global::Brivabex.Protocol.Battle.ChangableEnumProperty_Serializer Instance = new global::Brivabex.Protocol.Battle.ChangableEnumProperty_Serializer();
	}
}

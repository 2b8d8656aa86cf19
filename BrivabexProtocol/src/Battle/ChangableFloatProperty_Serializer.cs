/*
 * Converts a ChangableFloatProperty to bytes and back. Three floats (BaseValue, MinValue and
 * MaxValue) are written under tags 1 to 3. Each Modifier is a nested buffer under tag 4, built and
 * parsed by ChangableFloatProperty_Modifier_Serializer. Deserialize_Static validates the buffer
 * range and then lets DeserializeFields_Static fill a new message; that method tracks one flag per
 * float and throws after the loop for the first one that is absent. Every other public or
 * interface entry point casts or forwards to these two static methods.
 */
using System;


namespace Brivabex.Protocol.Battle
{
	/// 可变更浮点值属性
	public class ChangableFloatProperty_Serializer : global::ProtoSharp.IProtoSerializer<ChangableFloatProperty>, global::ProtoSharp.IProtoSerializer, global::ProtoSharp.Inspection.IProtoMetaProvider
	{
		/// <summary>
		/// Identifier reported by MetaId for this message type.
		/// </summary>
		public static readonly Guid MetaId_Static = new Guid( 0x303a5c29, 0xc9e7, 0x3095, 0xac, 0x63, 0x9f, 0x80, 0xaf, 0x2d, 0xf2, 0x42 );
		public global::System.Guid MetaId { get { return MetaId_Static; } }

		public static readonly byte[] MetaData_Static = null;
		public byte[] MetaData { get { return MetaData_Static; } }

		public static readonly global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
		public global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

		#region Static
		#region Serializers
		public static byte[] Serialize_Static( ChangableFloatProperty message ) {
			if ( message == null ) {
				throw new global::System.ArgumentNullException( "message" );
			}
			var writer = new global::ProtoSharp.ProtoWriter();
			// The three floats are written without any condition, which matches the reader's rule
			// that tags 1, 2 and 3 must all be present.
			writer.WriteFloat( 1 /*BaseValue*/, message.BaseValue );
			writer.WriteFloat( 2 /*MinValue*/, message.MinValue );
			writer.WriteFloat( 3 /*MaxValue*/, message.MaxValue );
			// A null list writes nothing under tag 4; after a round trip it comes back as an empty
			// list.
			if ( message.Modifiers != null ) {
				foreach ( var each in message.Modifiers ) {
					// A null modifier stops serialization with ProtoNullValueException instead of
					// skipping that entry.
					if ( each == null ) {
						throw new global::ProtoSharp.ProtoNullValueException();
					}
					writer.WriteBytes( 4 /*Modifiers*/, ChangableFloatProperty_Modifier_Serializer.Serialize_Static( each ) );
				}
			}
			return writer.ToBytesBuffer();
		}

		public static byte[] SerializeObject_Static( object message ) {
			return Serialize_Static( (ChangableFloatProperty)message );
		}

		public byte[] Serialize( ChangableFloatProperty message ) {
			return Serialize_Static( message );
		}

		byte[] global::ProtoSharp.IProtoSerializer.Serialize( object message ) {
			return Serialize_Static( (ChangableFloatProperty)message );
		}
		#endregion
		#region Deserializers
		public static void DeserializeFields_Static( ChangableFloatProperty message, global::ProtoSharp.ProtoReader reader ) {
			// There is one flag per required float. Modifiers get no flag because zero of them is
			// valid.
			bool baseValueDeserialized = false;
			bool minValueDeserialized = false;
			bool maxValueDeserialized = false;
			message.Modifiers = new global::System.Collections.Generic.List<global::Brivabex.Protocol.Battle.ChangableFloatProperty.Modifier>();
			var modifiersList = (global::System.Collections.Generic.ICollection<global::Brivabex.Protocol.Battle.ChangableFloatProperty.Modifier>)message.Modifiers;
			// Tags may come in any order. A repeated float tag overwrites the earlier value, and
			// any tag other than 1 to 4 is ignored.
			foreach ( var fieldReader in reader ) {
				switch ( fieldReader.Tag ) {
				case 1: // BaseValue
					message.BaseValue = fieldReader.ToFloat();
					baseValueDeserialized = true;
					break;
				case 2: // MinValue
					message.MinValue = fieldReader.ToFloat();
					minValueDeserialized = true;
					break;
				case 3: // MaxValue
					message.MaxValue = fieldReader.ToFloat();
					maxValueDeserialized = true;
					break;
				case 4: // Modifiers
					// ToBytesRef gives the buffer, start and length of the nested field, which go
					// straight to the modifier deserializer.
					var modifiersData = fieldReader.ToBytesRef();
					modifiersList.Add( global::Brivabex.Protocol.Battle.ChangableFloatProperty_Modifier_Serializer.Deserialize_Static( modifiersData.Buffer, modifiersData.Start, modifiersData.Length ) );
					break;
				}
			}
			// The checks run in tag order, so bytes holding only BaseValue and MaxValue fail on
			// MinValue, and bytes holding none of the three fail on BaseValue.
			if ( !baseValueDeserialized ) {
				throw new global::ProtoSharp.ProtoMissingRequiredFieldException( typeof( ChangableFloatProperty ), 1 /*BaseValue*/, "BaseValue" );
			}
			if ( !minValueDeserialized ) {
				throw new global::ProtoSharp.ProtoMissingRequiredFieldException( typeof( ChangableFloatProperty ), 2 /*MinValue*/, "MinValue" );
			}
			if ( !maxValueDeserialized ) {
				throw new global::ProtoSharp.ProtoMissingRequiredFieldException( typeof( ChangableFloatProperty ), 3 /*MaxValue*/, "MaxValue" );
			}
		}

		public static ChangableFloatProperty Deserialize_Static( byte[] buffer, int start, int length ) {
			// An empty buffer or zero length reports a missing BaseValue, the first required tag,
			// without reading anything.
			if ( buffer == null || buffer.Length == 0 || length == 0 ) {
				throw new global::ProtoSharp.ProtoMissingRequiredFieldException( typeof( ChangableFloatProperty ), 1 /*BaseValue*/, "BaseValue" );
			}
			// Start must point inside the buffer. For a 4-byte buffer, start 4 throws here even if
			// length were valid.
			if ( start < 0 || start >= buffer.Length ) {
				throw new global::System.ArgumentOutOfRangeException( "start" );
			}
			if ( length < 0 || start + length > buffer.Length ) {
				throw new global::System.ArgumentOutOfRangeException( "length" );
			}

			var message = new ChangableFloatProperty();
			var reader = new global::ProtoSharp.ProtoReader( buffer, start, length );
			DeserializeFields_Static( message, reader );
			return message;
		}

		public static object DeserializeObject_Static( byte[] buffer, int start, int length ) {
			return Deserialize_Static( buffer, start, length );
		}

		public ChangableFloatProperty Deserialize( byte[] buffer, int start, int length ) {
			return Deserialize_Static( buffer, start, length );
		}

		public ChangableFloatProperty Deserialize( byte[] buffer ) {
			if ( buffer == null ) {
				// Null is sent into the empty-input check, so it produces the missing-field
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
		/// Single shared instance, usable wherever the interface form is needed.
		/// </summary>
		public static readonly global::Brivabex.Protocol.Battle.ChangableFloatProperty_Serializer Instance = new global::Brivabex.Protocol.Battle.ChangableFloatProperty_Serializer();
	}
}

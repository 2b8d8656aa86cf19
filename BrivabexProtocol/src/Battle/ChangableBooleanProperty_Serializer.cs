/*
 * Converts a ChangableBooleanProperty to a byte buffer and back. Serialize_Static writes the
 * boolean BaseValue under tag 1. It then writes each Modifier, encoded by
 * ChangableBooleanProperty_Modifier_Serializer, as a nested byte field under tag 2.
 * Deserialize_Static validates the buffer range, creates an empty message and passes a ProtoReader
 * over that slice to DeserializeFields_Static, which fills the message tag by tag and then
 * requires that BaseValue was seen. The instance and interface methods all forward to these static
 * methods.
 */
using System;


namespace Brivabex.Protocol.Battle
{
	/// 可变更Boolean值属性。将Boolean作为所有Modifier的加成值.
	public class ChangableBooleanProperty_Serializer : global::ProtoSharp.IProtoSerializer<ChangableBooleanProperty>, global::ProtoSharp.IProtoSerializer, global::ProtoSharp.Inspection.IProtoMetaProvider
	{
		public static readonly Guid MetaId_Static = new Guid( 0x1c70d787, 0x4d65, 0x3752, 0xa3, 0x99, 0x5a, 0x30, 0x8c, 0x6b, 0x0f, 0xc1 );
		public global::System.Guid MetaId { get { return MetaId_Static; } }

		public static readonly byte[] MetaData_Static = null;
		public byte[] MetaData { get { return MetaData_Static; } }

		public static readonly global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
		public global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

		#region Static
		#region Serializers
		public static byte[] Serialize_Static( ChangableBooleanProperty message ) {
			if ( message == null ) {
				throw new global::System.ArgumentNullException( "message" );
			}
			var writer = new global::ProtoSharp.ProtoWriter();
			writer.WriteBool( 1 /*BaseValue*/, message.BaseValue );
			// A null Modifiers list writes no tag 2 fields, and reading those bytes back yields an
			// empty list rather than null.
			if ( message.Modifiers != null ) {
				foreach ( var each in message.Modifiers ) {
					// One null entry aborts the whole call with ProtoNullValueException, so no
					// partial buffer is returned.
					if ( each == null ) {
						throw new global::ProtoSharp.ProtoNullValueException();
					}
					writer.WriteBytes( 2 /*Modifiers*/, ChangableBooleanProperty_Modifier_Serializer.Serialize_Static( each ) );
				}
			}
			return writer.ToBytesBuffer();
		}

		public static byte[] SerializeObject_Static( object message ) {
			return Serialize_Static( (ChangableBooleanProperty)message );
		}

		public byte[] Serialize( ChangableBooleanProperty message ) {
			return Serialize_Static( message );
		}

		byte[] global::ProtoSharp.IProtoSerializer.Serialize( object message ) {
			return Serialize_Static( (ChangableBooleanProperty)message );
		}
		#endregion
		#region Deserializers
		public static void DeserializeFields_Static( ChangableBooleanProperty message, global::ProtoSharp.ProtoReader reader ) {
			bool baseValueDeserialized = false;
			// Any list the message already held is replaced, so the result holds only entries read
			// from this buffer. Entries are added through the ICollection view on the next line,
			// which refers to this same list.
			message.Modifiers = new global::System.Collections.Generic.List<global::Brivabex.Protocol.Battle.ChangableBooleanProperty.Modifier>();
			var modifiersList = (global::System.Collections.Generic.ICollection<global::Brivabex.Protocol.Battle.ChangableBooleanProperty.Modifier>)message.Modifiers;
			// Fields may arrive in any order. A repeated tag 1 overwrites BaseValue, so the last
			// one wins; each tag 2 appends one Modifier; any other tag matches no case and changes
			// nothing.
			foreach ( var fieldReader in reader ) {
				switch ( fieldReader.Tag ) {
				case 1: // BaseValue
					message.BaseValue = fieldReader.ToBool();
					baseValueDeserialized = true;
					break;
				case 2: // Modifiers
					var modifiersData = fieldReader.ToBytesRef();
					modifiersList.Add( global::Brivabex.Protocol.Battle.ChangableBooleanProperty_Modifier_Serializer.Deserialize_Static( modifiersData.Buffer, modifiersData.Start, modifiersData.Length ) );
					break;
				}
			}
			// This check runs only after the whole loop, so bytes that hold only tag 2 fields
			// still fail here, naming BaseValue.
			if ( !baseValueDeserialized ) {
				throw new global::ProtoSharp.ProtoMissingRequiredFieldException( typeof( ChangableBooleanProperty ), 1 /*BaseValue*/, "BaseValue" );
			}
		}

		public static ChangableBooleanProperty Deserialize_Static( byte[] buffer, int start, int length ) {
			// Empty input is reported as a missing BaseValue before any range check, so
			// Deserialize(new byte[0]) raises ProtoMissingRequiredFieldException rather than
			// ArgumentOutOfRangeException.
			if ( buffer == null || buffer.Length == 0 || length == 0 ) {
				throw new global::ProtoSharp.ProtoMissingRequiredFieldException( typeof( ChangableBooleanProperty ), 1 /*BaseValue*/, "BaseValue" );
			}
			if ( start < 0 || start >= buffer.Length ) {
				throw new global::System.ArgumentOutOfRangeException( "start" );
			}
			if ( length < 0 || start + length > buffer.Length ) {
				throw new global::System.ArgumentOutOfRangeException( "length" );
			}

			var message = new ChangableBooleanProperty();
			var reader = new global::ProtoSharp.ProtoReader( buffer, start, length );
			DeserializeFields_Static( message, reader );
			return message;
		}

		public static object DeserializeObject_Static( byte[] buffer, int start, int length ) {
			return Deserialize_Static( buffer, start, length );
		}

		public ChangableBooleanProperty Deserialize( byte[] buffer, int start, int length ) {
			return Deserialize_Static( buffer, start, length );
		}

		public ChangableBooleanProperty Deserialize( byte[] buffer ) {
			if ( buffer == null ) {
				// A null buffer is routed into the empty-input check above, so it raises the
				// missing-field exception, not ArgumentNullException.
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
		/// The one shared object for callers that need the interface form; it holds no per-call
		/// state.
		/// </summary>
		public static readonly global::Brivabex.Protocol.Battle.ChangableBooleanProperty_Serializer Instance = new global::Brivabex.Protocol.Battle.ChangableBooleanProperty_Serializer();
	}
}

/*
 * Converts a TunnelTemplate to bytes and back. The inherited SkillTemplate fields are stored as
 * one nested block under tag 127, and the only own field is TunnelDuration under tag 1.
 * Serialization writes the base block first, then the duration. Deserialization reads the tags in
 * any order, hands a non-empty base block to SkillTemplate_Serializer.DeserializeFields_Static on
 * the same object, and throws if tag 1 never appeared. The remaining methods cast or forward to
 * the static serialize and deserialize pair.
 */
using System;

namespace Brivabex.Protocol.Battle
{
	/// 穿越 模板数据
	public class TunnelTemplate_Serializer : global::ProtoSharp.IProtoSerializer<TunnelTemplate>, global::ProtoSharp.IProtoSerializer, global::ProtoSharp.Inspection.IProtoMetaProvider
	{
		/// <summary>
		/// Identifier returned through MetaId. MetaData and ReferenceMetaProviders are null for
		/// this type.
		/// </summary>
		public static readonly Guid MetaId_Static = new Guid( 0x4367ea47, 0x184d, 0x3a27, 0xbe, 0x14, 0x03, 0x3b, 0x74, 0x08, 0xc6, 0x0c );
		public global::System.Guid MetaId { get { return MetaId_Static; } }

		public static readonly byte[] MetaData_Static = null;
		public byte[] MetaData { get { return MetaData_Static; } }

		public static readonly global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
		public global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

		#region Static
		#region Serializers
		public static byte[] Serialize_Static( TunnelTemplate message ) {
			if ( message == null ) {
				throw new global::System.ArgumentNullException( "message" );
			}
			var writer = new global::ProtoSharp.ProtoWriter();
			// The message is handed to SkillTemplate_Serializer as a SkillTemplate, and its base
			// fields come back as one buffer.
			writer.WriteBytes( 127 /*(SkillTemplate) Base template info.*/, global::Brivabex.Protocol.Skills.SkillTemplate_Serializer.Serialize_Static( message ) );
			// The duration is unsigned and uses plain varint. Case 1 must read it with the same
			// encoding.
			writer.WriteUInt32( 1 /*TunnelDuration*/, message.TunnelDuration, global::ProtoSharp.ProtoFieldEncoding.Varint );
			return writer.ToBytesBuffer();
		}

		public static byte[] SerializeObject_Static( object message ) {
			return Serialize_Static( (TunnelTemplate)message );
		}

		public byte[] Serialize( TunnelTemplate message ) {
			return Serialize_Static( message );
		}

		byte[] global::ProtoSharp.IProtoSerializer.Serialize( object message ) {
			return Serialize_Static( (TunnelTemplate)message );
		}
		#endregion
		#region Deserializers
		public static void DeserializeFields_Static( TunnelTemplate message, global::ProtoSharp.ProtoReader reader ) {
			bool tunnelDurationDeserialized = false;
			// A repeated tag 1 overwrites the earlier duration, and any tag other than 1 and 127
			// is ignored.
			foreach ( var fieldReader in reader ) {
				switch ( fieldReader.Tag ) {
				case 1: // TunnelDuration
					message.TunnelDuration = fieldReader.ToUInt32( global::ProtoSharp.ProtoFieldEncoding.Varint );
					tunnelDurationDeserialized = true;
					break;
				case 127: // Base (SkillTemplate)
					var baseInfoData = fieldReader.ToBytesRef();
					// An empty base block is skipped. A non-empty one is read through its own
					// reader over just that slice, into this message.
					if ( baseInfoData.Length > 0 ) {
						var baseInfoReader = new global::ProtoSharp.ProtoReader( baseInfoData.Buffer, baseInfoData.Start, baseInfoData.Length );
						global::Brivabex.Protocol.Skills.SkillTemplate_Serializer.DeserializeFields_Static( message, baseInfoReader );
					}
					break;
				}
			}
			// Only TunnelDuration is checked here, so bytes holding just a base block still fail
			// with this exception.
			if ( !tunnelDurationDeserialized ) {
				throw new global::ProtoSharp.ProtoMissingRequiredFieldException( typeof( TunnelTemplate ), 1 /*TunnelDuration*/, "TunnelDuration" );
			}
		}

		public static TunnelTemplate Deserialize_Static( byte[] buffer, int start, int length ) {
			// A null or empty buffer, or a zero length, is reported as a missing TunnelDuration
			// before any range check.
			if ( buffer == null || buffer.Length == 0 || length == 0 ) {
				throw new global::ProtoSharp.ProtoMissingRequiredFieldException( typeof( TunnelTemplate ), 1 /*TunnelDuration*/, "TunnelDuration" );
			}
			if ( start < 0 || start >= buffer.Length ) {
				throw new global::System.ArgumentOutOfRangeException( "start" );
			}
			// Example: an 8-byte buffer with start 2 and length 7 would end at byte 9, so this
			// throws for length.
			if ( length < 0 || start + length > buffer.Length ) {
				throw new global::System.ArgumentOutOfRangeException( "length" );
			}

			var message = new TunnelTemplate();
			var reader = new global::ProtoSharp.ProtoReader( buffer, start, length );
			DeserializeFields_Static( message, reader );
			return message;
		}

		public static object DeserializeObject_Static( byte[] buffer, int start, int length ) {
			return Deserialize_Static( buffer, start, length );
		}

		public TunnelTemplate Deserialize( byte[] buffer, int start, int length ) {
			return Deserialize_Static( buffer, start, length );
		}

		public TunnelTemplate Deserialize( byte[] buffer ) {
			if ( buffer == null ) {
				// Null is routed to the empty-input check and yields the missing TunnelDuration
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
		/// Shared instance for interface-based callers.
		/// </summary>
		public static readonly global::Brivabex.Protocol.Battle.TunnelTemplate_Serializer Instance = new global::Brivabex.Protocol.Battle.TunnelTemplate_Serializer();
	}
}

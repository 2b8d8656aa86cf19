/*
 * Converts a ThrowItemTemplate to bytes and back, and handles the fields it inherits from a
 * SkillTemplate as a nested block. Serialize_Static first encodes the whole message through
 * SkillTemplate_Serializer and stores that result under tag 127. It then writes eleven fields of
 * its own under tags 1 to 11. On reading, DeserializeFields_Static assigns each own field and sets
 * its flag, and sends any non-empty tag 127 block back through
 * SkillTemplate_Serializer.DeserializeFields_Static into the same object. After the loop it throws
 * for the first own field that is missing. Deserialize_Static adds the range checks, and the other
 * entry points cast or forward.
 */
using System;

namespace Brivabex.Protocol.Battle
{
	/// 物品投掷技能 模板数据
	public class ThrowItemTemplate_Serializer : global::ProtoSharp.IProtoSerializer<ThrowItemTemplate>, global::ProtoSharp.IProtoSerializer, global::ProtoSharp.Inspection.IProtoMetaProvider
	{
		/// <summary>
		/// Identifier returned by MetaId. MetaData and ReferenceMetaProviders are null here.
		/// </summary>
		public static readonly Guid MetaId_Static = new Guid( 0x4796cb00, 0x3ad6, 0x3b60, 0x9e, 0x22, 0xc9, 0x78, 0x40, 0x62, 0xa5, 0xed );
		public global::System.Guid MetaId { get { return MetaId_Static; } }

		public static readonly byte[] MetaData_Static = null;
		public byte[] MetaData { get { return MetaData_Static; } }

		public static readonly global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
		public global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

		#region Static
		#region Serializers
		public static byte[] Serialize_Static( ThrowItemTemplate message ) {
			if ( message == null ) {
				throw new global::System.ArgumentNullException( "message" );
			}
			var writer = new global::ProtoSharp.ProtoWriter();
			// Passing the ThrowItemTemplate itself to SkillTemplate_Serializer means the message
			// must be usable as a SkillTemplate. The base fields go first, as a single
			// length-delimited block under tag 127.
			writer.WriteBytes( 127 /*(SkillTemplate) Base template info.*/, global::Brivabex.Protocol.Skills.SkillTemplate_Serializer.Serialize_Static( message ) );
			// A null ItemTemplateId throws the missing-field exception during serialization, after
			// the base block has been built. Nothing is returned in that case.
			if ( message.ItemTemplateId == null ) {
				throw new global::ProtoSharp.ProtoMissingRequiredFieldException( typeof( ThrowItemTemplate ), 1 /*ItemTemplateId*/, "ItemTemplateId" );
			}
			writer.WriteString( 1 /*ItemTemplateId*/, message.ItemTemplateId, global::ProtoSharp.ProtoFieldEncoding.Utf8 );
			// CompletionDuration, PrepareDuration and ItemExistenceDuration are unsigned and use
			// plain varint, not the zigzag form used for signed values elsewhere.
			writer.WriteUInt32( 2 /*CompletionDuration*/, message.CompletionDuration, global::ProtoSharp.ProtoFieldEncoding.Varint );
			writer.WriteFloat( 3 /*ThrowDistance*/, message.ThrowDistance );
			writer.WriteFloat( 4 /*ThrowSpeed*/, message.ThrowSpeed );
			writer.WriteFloat( 5 /*ThrowMinAngle*/, message.ThrowMinAngle );
			writer.WriteFloat( 6 /*ThrowMaxAngle*/, message.ThrowMaxAngle );
			writer.WriteUInt32( 7 /*PrepareDuration*/, message.PrepareDuration, global::ProtoSharp.ProtoFieldEncoding.Varint );
			writer.WriteBool( 8 /*CanMoveDuringThrowing*/, message.CanMoveDuringThrowing );
			writer.WriteUInt32( 9 /*ItemExistenceDuration*/, message.ItemExistenceDuration, global::ProtoSharp.ProtoFieldEncoding.Varint );
			// The enum is cast to int and written as plain varint. Case 10 reverses this with a
			// cast back to TargetType.
			writer.WriteInt32( 10 /*QueryTargetType*/, (int)message.QueryTargetType, global::ProtoSharp.ProtoFieldEncoding.Varint );
			writer.WriteFloat( 11 /*QueryRadius*/, message.QueryRadius );
			return writer.ToBytesBuffer();
		}

		public static byte[] SerializeObject_Static( object message ) {
			return Serialize_Static( (ThrowItemTemplate)message );
		}

		public byte[] Serialize( ThrowItemTemplate message ) {
			return Serialize_Static( message );
		}

		/// <summary>
		/// A non-ThrowItemTemplate object raises InvalidCastException here; null reaches
		/// Serialize_Static and raises ArgumentNullException.
		/// </summary>
		byte[] global::ProtoSharp.IProtoSerializer.Serialize( object message ) {
			return Serialize_Static( (ThrowItemTemplate)message );
		}
		#endregion
		#region Deserializers
		public static void DeserializeFields_Static( ThrowItemTemplate message, global::ProtoSharp.ProtoReader reader ) {
			// There are eleven flags, one for each own tag from 1 to 11. Tag 127 has no flag, so
			// this method does not require the base block to be present.
			bool itemTemplateIdDeserialized = false;
			bool completionDurationDeserialized = false;
			bool throwDistanceDeserialized = false;
			bool throwSpeedDeserialized = false;
			bool throwMinAngleDeserialized = false;
			bool throwMaxAngleDeserialized = false;
			bool prepareDurationDeserialized = false;
			bool canMoveDuringThrowingDeserialized = false;
			bool itemExistenceDurationDeserialized = false;
			bool queryTargetTypeDeserialized = false;
			bool queryRadiusDeserialized = false;
			// Fields can come in any order, and a repeated tag overwrites the earlier value. Tags
			// outside 1 to 11 and 127 match no case and are ignored.
			foreach ( var fieldReader in reader ) {
				switch ( fieldReader.Tag ) {
				case 1: // ItemTemplateId
					// The string is decoded as UTF-8, the same encoding the writer used for this
					// tag.
					message.ItemTemplateId = fieldReader.ToString( global::ProtoSharp.ProtoFieldEncoding.Utf8 );
					itemTemplateIdDeserialized = true;
					break;
				case 2: // CompletionDuration
					message.CompletionDuration = fieldReader.ToUInt32( global::ProtoSharp.ProtoFieldEncoding.Varint );
					completionDurationDeserialized = true;
					break;
				case 3: // ThrowDistance
					message.ThrowDistance = fieldReader.ToFloat();
					throwDistanceDeserialized = true;
					break;
				case 4: // ThrowSpeed
					message.ThrowSpeed = fieldReader.ToFloat();
					throwSpeedDeserialized = true;
					break;
				case 5: // ThrowMinAngle
					message.ThrowMinAngle = fieldReader.ToFloat();
					throwMinAngleDeserialized = true;
					break;
				case 6: // ThrowMaxAngle
					message.ThrowMaxAngle = fieldReader.ToFloat();
					throwMaxAngleDeserialized = true;
					break;
				case 7: // PrepareDuration
					message.PrepareDuration = fieldReader.ToUInt32( global::ProtoSharp.ProtoFieldEncoding.Varint );
					prepareDurationDeserialized = true;
					break;
				case 8: // CanMoveDuringThrowing
					message.CanMoveDuringThrowing = fieldReader.ToBool();
					canMoveDuringThrowingDeserialized = true;
					break;
				case 9: // ItemExistenceDuration
					message.ItemExistenceDuration = fieldReader.ToUInt32( global::ProtoSharp.ProtoFieldEncoding.Varint );
					itemExistenceDurationDeserialized = true;
					break;
				case 10: // QueryTargetType
					// A C# enum cast accepts any int, so the stored number becomes a TargetType
					// even if the enum names no such value.
					message.QueryTargetType = (global::Brivabex.Protocol.Battle.TargetType)fieldReader.ToInt32( global::ProtoSharp.ProtoFieldEncoding.Varint );
					queryTargetTypeDeserialized = true;
					break;
				case 11: // QueryRadius
					message.QueryRadius = fieldReader.ToFloat();
					queryRadiusDeserialized = true;
					break;
				// The base block may sit anywhere among the own fields. Its fields are read into
				// this same message through a separate reader limited to that slice.
				case 127: // Base (SkillTemplate)
					var baseInfoData = fieldReader.ToBytesRef();
					// A zero-length base block is skipped without creating a reader.
					if ( baseInfoData.Length > 0 ) {
						var baseInfoReader = new global::ProtoSharp.ProtoReader( baseInfoData.Buffer, baseInfoData.Start, baseInfoData.Length );
						global::Brivabex.Protocol.Skills.SkillTemplate_Serializer.DeserializeFields_Static( message, baseInfoReader );
					}
					break;
				}
			}
			// The checks follow tag order. For example, bytes that carry tags 1 to 9 but lack 10
			// and 11 fail on QueryTargetType, not QueryRadius.
			if ( !itemTemplateIdDeserialized ) {
				throw new global::ProtoSharp.ProtoMissingRequiredFieldException( typeof( ThrowItemTemplate ), 1 /*ItemTemplateId*/, "ItemTemplateId" );
			}
			if ( !completionDurationDeserialized ) {
				throw new global::ProtoSharp.ProtoMissingRequiredFieldException( typeof( ThrowItemTemplate ), 2 /*CompletionDuration*/, "CompletionDuration" );
			}
			if ( !throwDistanceDeserialized ) {
				throw new global::ProtoSharp.ProtoMissingRequiredFieldException( typeof( ThrowItemTemplate ), 3 /*ThrowDistance*/, "ThrowDistance" );
			}
			if ( !throwSpeedDeserialized ) {
				throw new global::ProtoSharp.ProtoMissingRequiredFieldException( typeof( ThrowItemTemplate ), 4 /*ThrowSpeed*/, "ThrowSpeed" );
			}
			if ( !throwMinAngleDeserialized ) {
				throw new global::ProtoSharp.ProtoMissingRequiredFieldException( typeof( ThrowItemTemplate ), 5 /*ThrowMinAngle*/, "ThrowMinAngle" );
			}
			if ( !throwMaxAngleDeserialized ) {
				throw new global::ProtoSharp.ProtoMissingRequiredFieldException( typeof( ThrowItemTemplate ), 6 /*ThrowMaxAngle*/, "ThrowMaxAngle" );
			}
			if ( !prepareDurationDeserialized ) {
				throw new global::ProtoSharp.ProtoMissingRequiredFieldException( typeof( ThrowItemTemplate ), 7 /*PrepareDuration*/, "PrepareDuration" );
			}
			if ( !canMoveDuringThrowingDeserialized ) {
				throw new global::ProtoSharp.ProtoMissingRequiredFieldException( typeof( ThrowItemTemplate ), 8 /*CanMoveDuringThrowing*/, "CanMoveDuringThrowing" );
			}
			if ( !itemExistenceDurationDeserialized ) {
				throw new global::ProtoSharp.ProtoMissingRequiredFieldException( typeof( ThrowItemTemplate ), 9 /*ItemExistenceDuration*/, "ItemExistenceDuration" );
			}
			if ( !queryTargetTypeDeserialized ) {
				throw new global::ProtoSharp.ProtoMissingRequiredFieldException( typeof( ThrowItemTemplate ), 10 /*QueryTargetType*/, "QueryTargetType" );
			}
			if ( !queryRadiusDeserialized ) {
				throw new global::ProtoSharp.ProtoMissingRequiredFieldException( typeof( ThrowItemTemplate ), 11 /*QueryRadius*/, "QueryRadius" );
			}
		}

		public static ThrowItemTemplate Deserialize_Static( byte[] buffer, int start, int length ) {
			// Empty input is reported as a missing ItemTemplateId, tag 1, before start and length
			// are checked.
			if ( buffer == null || buffer.Length == 0 || length == 0 ) {
				throw new global::ProtoSharp.ProtoMissingRequiredFieldException( typeof( ThrowItemTemplate ), 1 /*ItemTemplateId*/, "ItemTemplateId" );
			}
			if ( start < 0 || start >= buffer.Length ) {
				throw new global::System.ArgumentOutOfRangeException( "start" );
			}
			// Example: for a 20-byte buffer, start 15 with length 6 reaches 21 and throws for
			// length, while start 15 with length 5 is accepted.
			if ( length < 0 || start + length > buffer.Length ) {
				throw new global::System.ArgumentOutOfRangeException( "length" );
			}

			var message = new ThrowItemTemplate();
			var reader = new global::ProtoSharp.ProtoReader( buffer, start, length );
			DeserializeFields_Static( message, reader );
			return message;
		}

		public static object DeserializeObject_Static( byte[] buffer, int start, int length ) {
			return Deserialize_Static( buffer, start, length );
		}

		public ThrowItemTemplate Deserialize( byte[] buffer, int start, int length ) {
			return Deserialize_Static( buffer, start, length );
		}

		public ThrowItemTemplate Deserialize( byte[] buffer ) {
			if ( buffer == null ) {
				return Deserialize_Static( null, 0, 0 );
			}
			return Deserialize_Static( buffer, 0, buffer.Length );
		}

		object global::ProtoSharp.IProtoSerializer.Deserialize( byte[] buffer, int start, int length ) {
			return Deserialize_Static( buffer, start, length );
		}

		object global::ProtoSharp.IProtoSerializer.Deserialize( byte[] buffer ) {
			if ( buffer == null ) {
				// Null is passed along as an empty slice and fails with the missing ItemTemplateId
				// exception.
				return Deserialize_Static( null, 0, 0 );
			}
			return Deserialize_Static( buffer, 0, buffer.Length );
		}
		#endregion
		#endregion

		/// <summary>
		/// Shared instance, with no state beyond the static fields.
		/// </summary>
		public static readonly global::Brivabex.Protocol.Battle.ThrowItemTemplate_Serializer Instance = new global::Brivabex.Protocol.Battle.ThrowItemTemplate_Serializer();
	}
}

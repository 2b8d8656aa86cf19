using System;
using System.Linq;

using ProtoSharp;
using ProtoSharp.Extensions;

using Brivabex.Physics;
using Brivabex.Protocol.Characters;
using Pelretix.Protocol.FixedMath;

namespace Brivabex.Protocol.Battle
{
	/// <summary>
	/// Serializer for Brivabex.Protocol.Battle.CharacterSettings
	/// </summary>
	#region ProtoSharp meta data
	/// <summary>
	/// Settings that allow a character to be spawned in the game.
	/// </summary>
	#endregion
	public class CharacterSettings_Serializer : IProtoSerializer<CharacterSettings>, IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
	{
		public static readonly CharacterSettings_Serializer Instance = new CharacterSettings_Serializer();
		
		#region ProtoSharp meta data
		public static readonly Guid MetaId_Static = new Guid("926e70cf-78fc-3b38-bf0e-76f0a18341f9");
		public Guid MetaId { get { return MetaId_Static; } }
		
		public static readonly byte[] MetaData_Static = null;
		public byte[] MetaData { get { return MetaData_Static; } }
		
		public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
		public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
		#endregion
		
		#region Serialization code
		/// <summary>
		/// Serializes a message of type CharacterSettings into a buffer.
		/// </summary>
		public static byte[] Serialize_Static(CharacterSettings message)
		{
			if (message == null) 
				throw new ArgumentNullException("message");
			ProtoWriter writer = new ProtoWriter();
			// Id of the player this character is going to be controlled by. (Matches connection id)
			writer.WriteUInt32(1, message.PlayerEntityId, ProtoFieldEncoding.Varint);
			// Template to be used to create the initial skin of the character. We only have one character write now.
			
			if (message.TemplateId == null) 
				throw new ProtoMissingRequiredFieldException(typeof(CharacterSettings), 2, "TemplateId");
			writer.WriteString(2, message.TemplateId, ProtoFieldEncoding.Utf8);
			// The ID of the skill that will be used by the player. Matches a simulated entity Id.
			
			if (message.PlayerSkillTemplateId == null) 
				throw new ProtoMissingRequiredFieldException(typeof(CharacterSettings), 3, "PlayerSkillTemplateId");
			writer.WriteString(3, message.PlayerSkillTemplateId, ProtoFieldEncoding.Utf8);
			
			// The skin is written as a nested byte block, so a null skin has to be refused here
			// before its serializer is called.
			if (message.CurrentSkin == null) 
				throw new ProtoMissingRequiredFieldException(typeof(CharacterSettings), 4, "CurrentSkin");
			writer.WriteBytes(4, CharacterProps_Skin_Serializer.Serialize_Static(message.CurrentSkin));
			// Position and rotation have no null check: Vector2D and float are written as they
			// stand, so any value, including zero, goes on the wire.
			writer.WriteBytes(5, Vector2DSerializer.Instance.Serialize(message.Position));
			writer.WriteFloat(6, message.RotationAngle);
			// Id of the entity that spawned this character.
			writer.WriteUInt32(7, message.SpawnerEntityId, ProtoFieldEncoding.Varint);
			return writer.ToBytesBuffer();
		}
		
		/// <summary>
		/// Serializes a message of type CharacterSettings into a buffer.
		/// </summary>
		public static byte[] SerializeObject_Static(object message)
		{
			return Serialize_Static((CharacterSettings) message);
		}
		
		/// <summary>
		/// Serializes a message of type CharacterSettings into a buffer.
		/// </summary>
		public byte[] Serialize(CharacterSettings message)
		{
			return Serialize_Static(message);
		}
		
		byte[] IProtoSerializer.Serialize(object message)
		{
			return Serialize_Static((CharacterSettings) message);
		}
		
		/// <summary>
		/// Reads all the fields of type CharacterSettings using the reader provided.
		/// </summary>
		static public void DeserializeFields_Static(CharacterSettings message, ProtoReader reader)
		{
			// Each flag records that its tag appeared at least once, so after the loop a missing
			// required field can be reported by tag and name. A repeated tag is not rejected; the
			// later value overwrites the earlier one.
			bool PlayerEntityIdRead = false;
			bool TemplateIdRead = false;
			bool PlayerSkillTemplateIdRead = false;
			bool CurrentSkinRead = false;
			bool PositionRead = false;
			bool RotationAngleRead = false;
			bool SpawnerEntityIdRead = false;
			foreach (ProtoFieldReader field_reader in reader)
			{
				// Tags outside 1 to 7 fall through the switch and are skipped without error, so
				// fields added by a newer writer are tolerated and dropped.
				switch (field_reader.Tag)
				{
					case 1:
						message.PlayerEntityId = field_reader.ToUInt32(ProtoFieldEncoding.Varint);
						PlayerEntityIdRead = true;
						break;
					case 2:
						message.TemplateId = field_reader.ToString(ProtoFieldEncoding.Utf8);
						TemplateIdRead = true;
						break;
					case 3:
						message.PlayerSkillTemplateId = field_reader.ToString(ProtoFieldEncoding.Utf8);
						PlayerSkillTemplateIdRead = true;
						break;
					case 4:
						ProtoBufferRef CurrentSkinBuffer = field_reader.ToBytesRef();
						message.CurrentSkin = CharacterProps_Skin_Serializer.Deserialize_Static(CurrentSkinBuffer.Buffer, CurrentSkinBuffer.Start, CurrentSkinBuffer.Length);
						CurrentSkinRead = true;
						break;
					case 5:
						ProtoBufferRef PositionBuffer = field_reader.ToBytesRef();
						message.Position = Vector2DSerializer.Instance.Deserialize(PositionBuffer.Buffer, PositionBuffer.Start, PositionBuffer.Length);
						PositionRead = true;
						break;
					case 6:
						message.RotationAngle = field_reader.ToFloat();
						RotationAngleRead = true;
						break;
					case 7:
						message.SpawnerEntityId = field_reader.ToUInt32(ProtoFieldEncoding.Varint);
						SpawnerEntityIdRead = true;
						break;
				}
			}
			// These checks run in tag order, so when several fields are absent the exception names
			// the lowest-numbered one.
			if (!PlayerEntityIdRead) 
				throw new ProtoMissingRequiredFieldException(typeof(CharacterSettings), 1, "PlayerEntityId");
			if (!TemplateIdRead) 
				throw new ProtoMissingRequiredFieldException(typeof(CharacterSettings), 2, "TemplateId");
			if (!PlayerSkillTemplateIdRead) 
				throw new ProtoMissingRequiredFieldException(typeof(CharacterSettings), 3, "PlayerSkillTemplateId");
			if (!CurrentSkinRead) 
				throw new ProtoMissingRequiredFieldException(typeof(CharacterSettings), 4, "CurrentSkin");
			if (!PositionRead) 
				throw new ProtoMissingRequiredFieldException(typeof(CharacterSettings), 5, "Position");
			if (!RotationAngleRead) 
				throw new ProtoMissingRequiredFieldException(typeof(CharacterSettings), 6, "RotationAngle");
			if (!SpawnerEntityIdRead) 
				throw new ProtoMissingRequiredFieldException(typeof(CharacterSettings), 7, "SpawnerEntityId");
		}
		
		/// <summary>
		/// Deserializes a message of type CharacterSettings from the buffer provided.
		/// </summary>
		static public CharacterSettings Deserialize_Static(byte[] buffer, int start, int length)
		{
			// An empty or absent buffer is reported as missing PlayerEntityId, the first required
			// field, rather than as an argument error, because a zero-length message carries no
			// fields at all.
			if (buffer == null || buffer.Length == 0 ||length == 0) 
				throw new ProtoMissingRequiredFieldException(typeof(CharacterSettings), 1, "PlayerEntityId");
			// Start must index an existing byte; with a non-empty buffer of 10 bytes, start 10 is
			// rejected even though it would be a valid end position.
			if (start < 0 || start >= buffer.Length) 
				throw new ArgumentOutOfRangeException("start");
			// Start plus length may equal but not exceed the buffer size: start 4 with length 6
			// fits a 10-byte buffer, length 7 does not.
			if (length < 0 || start + length > buffer.Length) 
				throw new ArgumentOutOfRangeException("length");
			
			CharacterSettings message = new CharacterSettings();
			ProtoReader reader = new ProtoReader(buffer, start, length);
			DeserializeFields_Static(message, reader);
			return message;
		}
		
		/// <summary>
		/// Deserializes a message of type CharacterSettings from the buffer provided.
		/// </summary>
		static public object DeserializeObject_Static(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}
		
		/// <summary>
		/// Deserializes a message of type CharacterSettings from the buffer provided.
		/// </summary>
		public CharacterSettings Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}
		
		/// <summary>
		/// Deserializes a message of type CharacterSettings from the buffer provided.
		/// </summary>
		public CharacterSettings Deserialize(byte[] buffer)
		{
			// A null buffer is routed into the same path as an empty one, so callers get the
			// missing-field exception instead of a null reference error.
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

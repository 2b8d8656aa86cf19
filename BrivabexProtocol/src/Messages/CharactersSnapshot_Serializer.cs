/*
 * Converts a CharactersSnapshot to bytes and back: a list of character records, a list of skill
 * strings and two required template ids. Each list element is written as its own occurrence of tag
 * 1 or tag 2, and CharacterProps_Serializer encodes each character record. Reading collects the
 * repeated occurrences into temporary lists. Once the whole buffer is consumed, it assigns the
 * lists as arrays and then checks that tags 5 and 6 were present.
 */
using System;
using ProtoSharp;
using Brivabex.Protocol.Messages;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using Brivabex.Protocol.Characters;

namespace Brivabex.Protocol.Messages
{
	[DebuggerNonUserCode]
	public class CharactersSnapshot_Serializer: IProtoSerializer<CharactersSnapshot>
	{
		public static readonly CharactersSnapshot_Serializer Instance = new CharactersSnapshot_Serializer();
		public Guid MetaId {
			get { return MetaId_Static; }
		}
		public static readonly Guid MetaId_Static = new Guid(0x1e815d03u, 0x6298, 0x3800, 0xb1, 0xc6, 0xcd, 0x28, 0x4b, 0x53, 0xc3, 0x13);
		public byte[] MetaData {
			get { return MetaData_Static; }
		}
		public static readonly byte[] MetaData_Static = null;
		public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders {
			get { return ReferenceMetaProviders_Static; }
		}
		public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
		static public byte[] Serialize_Static(CharactersSnapshot message)
		{
			if (message == null) {
				throw new ArgumentNullException("message");
			}
			
			var writer = new ProtoWriter();
			
			// A null list writes no tag 1 at all, while a null entry inside the list stops
			// serialization with ProtoNullValueException.
			if (message.Characters != null) foreach (var item in message.Characters) {
				if (item == null) {
					throw new ProtoNullValueException();
				}
				writer.WriteBytes(1, CharacterProps_Serializer.Serialize_Static(item));
			}
			// Each skill becomes a separate tag 2 entry, so three skills produce three tag 2
			// fields in list order.
			if (message.PlayerSkills != null) foreach (var item in message.PlayerSkills) {
				writer.WriteString(2, item);
			}
			// Unlike the lists, both template ids are required on write as well as on read, so a
			// null id fails here and no bytes are returned.
			if (message.DefaultCatTemplateId == null)
				throw new ProtoMissingRequiredFieldException(typeof(CharactersSnapshot), 5, "DefaultCatTemplateId");
			writer.WriteString(5, message.DefaultCatTemplateId);
			if (message.DefaultMouseTemplateId == null)
				throw new ProtoMissingRequiredFieldException(typeof(CharactersSnapshot), 6, "DefaultMouseTemplateId");
			writer.WriteString(6, message.DefaultMouseTemplateId);
			
			return writer.ToBytesBuffer();
		}
		static public byte[] SerializeObject_Static(object message)
		{
			return Serialize_Static((CharactersSnapshot)message);
		}
		public byte[] Serialize(CharactersSnapshot message)
		{
			return Serialize_Static(message);
		}
		byte[] IProtoSerializer.Serialize(object message)
		{
			return Serialize_Static((CharactersSnapshot)message);
		}
		static public void DeserializeFields_Static(CharactersSnapshot message, ProtoReader reader)
		{
			// Repeated tags are added to these lists because the final count is unknown until the
			// reader ends, and entries keep the order in which they appear.
			var t_Characters = new List<CharacterProps>();
			var t_PlayerSkills = new List<String>();
			var has_DefaultCatTemplateId = false;
			var has_DefaultMouseTemplateId = false;
			
			foreach (var field in reader) {
				switch (field.Tag) {
					case 1: {
						var bufferRef = field.ToBytesRef();
						// Each occurrence of tag 1 is decoded on its own, so a bad record throws
						// while the records before it are already in the list.
						t_Characters.Add(CharacterProps_Serializer.Deserialize_Static(bufferRef.Buffer, bufferRef.Start, bufferRef.Length));
						break;
					}
					case 2:
						t_PlayerSkills.Add(field.ToString());
						break;
					case 5:
						message.DefaultCatTemplateId = field.ToString();
						has_DefaultCatTemplateId = true;
						break;
					case 6:
						message.DefaultMouseTemplateId = field.ToString();
						has_DefaultMouseTemplateId = true;
						break;
				}
			}
			
			// The arrays are assigned even when no entries arrived, so a decoded snapshot has
			// zero-length arrays rather than null ones.
			message.Characters = t_Characters.ToArray();
			message.PlayerSkills = t_PlayerSkills.ToArray();
			
			// This check runs after the arrays are set, so on failure the message already holds
			// the parsed lists.
			if (!has_DefaultCatTemplateId)
				throw new ProtoMissingRequiredFieldException(typeof(CharactersSnapshot), 5, "DefaultCatTemplateId");
			if (!has_DefaultMouseTemplateId)
				throw new ProtoMissingRequiredFieldException(typeof(CharactersSnapshot), 6, "DefaultMouseTemplateId");
		}
		static public CharactersSnapshot Deserialize_Static(Byte[] buffer, Int32 start, Int32 length)
		{
			// An empty input is reported under tag 5, the first required field of this message.
			if (buffer == null || buffer.Length == 0 || length == 0)
				throw new ProtoMissingRequiredFieldException(typeof(CharactersSnapshot), 5, "DefaultCatTemplateId");
			if (start < 0 || start >= buffer.Length)
				throw new ArgumentOutOfRangeException("start");
			if (length < 0 || start + length > buffer.Length)
				throw new ArgumentOutOfRangeException("length");
			
			var message = new CharactersSnapshot();
			var reader = new ProtoReader(buffer, start, length);
			DeserializeFields_Static(message, reader);
			return message;
		}
		static public object DeserializeObject_Static(Byte[] buffer, Int32 start, Int32 length)
		{
			return Deserialize_Static(buffer, start, length);
		}
		public CharactersSnapshot Deserialize(Byte[] buffer, Int32 start, Int32 length)
		{
			return Deserialize_Static(buffer, start, length);
		}
		public CharactersSnapshot Deserialize(Byte[] buffer)
		{
			if (buffer == null) {
				return Deserialize_Static(null, 0, 0);
			}
			else {
				return Deserialize_Static(buffer, 0, buffer.Length);
			}
		}
		object IProtoSerializer.Deserialize(Byte[] buffer, Int32 start, Int32 length)
		{
			return Deserialize_Static(buffer, start, length);
		}
		object IProtoSerializer.Deserialize(Byte[] buffer)
		{
			if (buffer == null) {
				return Deserialize_Static(null, 0, 0);
			}
			else {
				return Deserialize_Static(buffer, 0, buffer.Length);
			}
		}
	}
}

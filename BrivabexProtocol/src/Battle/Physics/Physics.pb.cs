/*
 * Serializers for three physics messages: circle collider templates, circle collider settings, and
 * a list of box and circle collider templates. Each class offers a singleton Instance and typed,
 * untyped and interface entry points that all lead to Serialize_Static and Deserialize_Static,
 * plus inspection metadata. The circle types store Radius under tag 1, which is required on read.
 * They nest the base type's fields as a byte blob under tag 127. The list type writes each element
 * as a sub-message under tag 1 for boxes or tag 2 for circles.
 */
using ProtoSharp;
using System;
using System.Collections.Generic;
namespace Brivabex.Protocol.Battle.Physics
{
	/// <summary>
	/// Reads and writes CircleColliderTemplate, delegating the ColliderTemplate part of the message
	/// to ColliderTemplate_Serializer.
	/// </summary>
	public class CircleColliderTemplate_Serializer : global::ProtoSharp.IProtoSerializer<global::Brivabex.Protocol.Battle.Physics.CircleColliderTemplate>, global::ProtoSharp.IProtoSerializer, global::ProtoSharp.Inspection.IProtoMetaProvider
	{
		public static readonly global::Brivabex.Protocol.Battle.Physics.CircleColliderTemplate_Serializer Instance = new global::Brivabex.Protocol.Battle.Physics.CircleColliderTemplate_Serializer();

		#region IProtoMetaProvider
		/// <summary>
		/// MetaId returns this fixed GUID; MetaData and ReferenceMetaProviders are null for this
		/// type.
		/// </summary>
		public static readonly global::System.Guid MetaId_Static = new global::System.Guid("5896ef14-ab24-3593-85c8-36d2b3eb3840");
		public static readonly byte[] MetaData_Static = null;
		public static readonly global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

		public global::System.Guid MetaId { get { return MetaId_Static; } }
		public byte[] MetaData { get { return MetaData_Static; } }
		public global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
		#endregion

		public static byte[] Serialize_Static(global::Brivabex.Protocol.Battle.Physics.CircleColliderTemplate message)
		{
			// A null message is rejected rather than written as an empty buffer.
			if (message == null) throw new global::System.ArgumentNullException("message");
			var writer = new global::ProtoSharp.ProtoWriter();
			// The base fields go out first as one bytes field under tag 127, then Radius. The
			// reader dispatches on tags, so the order of fields is not required on read.
			writer.WriteBytes(127, global::Brivabex.Protocol.Battle.Physics.ColliderTemplate_Serializer.Serialize_Static(message));
			writer.WriteFloat(1, message.Radius);
			return writer.ToBytesBuffer();
		}
		/// <summary>
		/// The cast throws InvalidCastException when given an object of another type.
		/// </summary>
		public static byte[] SerializeObject_Static(object message)
		{
			return Serialize_Static((global::Brivabex.Protocol.Battle.Physics.CircleColliderTemplate)message);
		}
		public byte[] Serialize(global::Brivabex.Protocol.Battle.Physics.CircleColliderTemplate message)
		{
			return Serialize_Static(message);
		}
		byte[] global::ProtoSharp.IProtoSerializer.Serialize(object message)
		{
			return Serialize_Static((global::Brivabex.Protocol.Battle.Physics.CircleColliderTemplate)message);
		}

		public static void DeserializeFields_Static(global::Brivabex.Protocol.Battle.Physics.CircleColliderTemplate message, global::ProtoSharp.ProtoReader reader)
		{
			// Tracks whether tag 1 appeared, so a missing Radius can be reported after the loop.
			var flag_1 = false;
			// Tags other than 1 and 127 fall through the switch and are skipped. If a tag repeats,
			// the last value read wins.
			foreach (var field in reader)
			{
				switch (field.Tag)
				{
					case 1:
						message.Radius = field.ToFloat();
						flag_1 = true;
						break;
					case 127:
						var buffer_127 = field.ToBytesRef();
						// An empty tag-127 blob skips base deserialization, leaving the base
						// fields as the constructor set them.
						if (buffer_127.Length > 0)
						{
							var reader_127 = new global::ProtoSharp.ProtoReader(buffer_127.Buffer, buffer_127.Start, buffer_127.Length);
							// Fills the base fields into this same message object, reading over
							// the range that ToBytesRef reports.
							ColliderTemplate_Serializer.DeserializeFields_Static(message, reader_127);
						}
						break;
				}
			}
			// Radius is required, so a message without tag 1 throws even when the base fields were
			// read.
			if (!flag_1)
			{
				throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(global::Brivabex.Protocol.Battle.Physics.CircleColliderTemplate), 1, "Radius");
			}
		}
		public static global::Brivabex.Protocol.Battle.Physics.CircleColliderTemplate Deserialize_Static(byte[] buffer, int start, int length)
		{
			// A null or empty input cannot hold the required Radius, so it throws the
			// missing-field exception rather than returning a default object.
			if (((buffer == null) || (buffer.Length == 0)) || (length == 0))
			{
				throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(global::Brivabex.Protocol.Battle.Physics.CircleColliderTemplate), 1, "Radius");
			}
			// These checks run after the null or empty test, so buffer.Length is safe to read
			// here. With a 10-byte buffer, start 4 and length 6 pass, while length 7 fails because
			// 4 + 7 > 10.
			if ((start < 0) || (start >= buffer.Length)) throw new ArgumentOutOfRangeException("start");
			if ((length < 0) || ((start + length) > buffer.Length)) throw new ArgumentOutOfRangeException("length");
			var message = new global::Brivabex.Protocol.Battle.Physics.CircleColliderTemplate();
			ProtoReader reader = new ProtoReader(buffer, start, length);
			DeserializeFields_Static(message, reader);
			return message;
		}
		public static object DeserializeObject_Static(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}
		public global::Brivabex.Protocol.Battle.Physics.CircleColliderTemplate Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}
		public global::Brivabex.Protocol.Battle.Physics.CircleColliderTemplate Deserialize(byte[] buffer)
		{
			// Routes null through the zero-length path, so the caller gets the missing-Radius
			// exception rather than a NullReferenceException.
			if (buffer == null) return Deserialize_Static(null, 0, 0);
			return Deserialize_Static(buffer, 0, buffer.Length);
		}
		object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}
		object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
		{
			if (buffer == null) return Deserialize_Static(null, 0, 0);
			return Deserialize_Static(buffer, 0, buffer.Length);
		}
	}

	/// <summary>
	/// Same shape as the template serializer, but for CircleColliderSettings, with the base part
	/// handled by ColliderSettings_Serializer under tag 127.
	/// </summary>
	public class CircleColliderSettings_Serializer : global::ProtoSharp.IProtoSerializer<global::Brivabex.Protocol.Battle.Physics.CircleColliderSettings>, global::ProtoSharp.IProtoSerializer, global::ProtoSharp.Inspection.IProtoMetaProvider
	{
		public static readonly global::Brivabex.Protocol.Battle.Physics.CircleColliderSettings_Serializer Instance = new global::Brivabex.Protocol.Battle.Physics.CircleColliderSettings_Serializer();

		#region IProtoMetaProvider
		public static readonly global::System.Guid MetaId_Static = new global::System.Guid("8470f288-5846-3746-8d67-e8eaf903e9ec");
		public static readonly byte[] MetaData_Static = null;
		public static readonly global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

		public global::System.Guid MetaId { get { return MetaId_Static; } }
		public byte[] MetaData { get { return MetaData_Static; } }
		public global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
		#endregion

		public static byte[] Serialize_Static(global::Brivabex.Protocol.Battle.Physics.CircleColliderSettings message)
		{
			if (message == null) throw new global::System.ArgumentNullException("message");
			var writer = new global::ProtoSharp.ProtoWriter();
			// As with templates, the base blob is written before Radius under tag 1.
			writer.WriteBytes(127, global::Brivabex.Protocol.Battle.Physics.ColliderSettings_Serializer.Serialize_Static(message));
			writer.WriteFloat(1, message.Radius);
			return writer.ToBytesBuffer();
		}
		public static byte[] SerializeObject_Static(object message)
		{
			return Serialize_Static((global::Brivabex.Protocol.Battle.Physics.CircleColliderSettings)message);
		}
		public byte[] Serialize(global::Brivabex.Protocol.Battle.Physics.CircleColliderSettings message)
		{
			return Serialize_Static(message);
		}
		byte[] global::ProtoSharp.IProtoSerializer.Serialize(object message)
		{
			return Serialize_Static((global::Brivabex.Protocol.Battle.Physics.CircleColliderSettings)message);
		}

		public static void DeserializeFields_Static(global::Brivabex.Protocol.Battle.Physics.CircleColliderSettings message, global::ProtoSharp.ProtoReader reader)
		{
			var flag_1 = false;
			foreach (var field in reader)
			{
				switch (field.Tag)
				{
					case 1:
						message.Radius = field.ToFloat();
						flag_1 = true;
						break;
					case 127:
						var buffer_127 = field.ToBytesRef();
						// An empty base blob leaves the base fields untouched; a non-empty one is
						// read into the same message.
						if (buffer_127.Length > 0)
						{
							var reader_127 = new global::ProtoSharp.ProtoReader(buffer_127.Buffer, buffer_127.Start, buffer_127.Length);
							ColliderSettings_Serializer.DeserializeFields_Static(message, reader_127);
						}
						break;
				}
			}
			// A missing Radius is an error here too, so settings without tag 1 cannot be loaded.
			if (!flag_1)
			{
				throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(global::Brivabex.Protocol.Battle.Physics.CircleColliderSettings), 1, "Radius");
			}
		}
		public static global::Brivabex.Protocol.Battle.Physics.CircleColliderSettings Deserialize_Static(byte[] buffer, int start, int length)
		{
			// Empty or null input throws, because the required Radius cannot be present.
			if (((buffer == null) || (buffer.Length == 0)) || (length == 0))
			{
				throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(global::Brivabex.Protocol.Battle.Physics.CircleColliderSettings), 1, "Radius");
			}
			if ((start < 0) || (start >= buffer.Length)) throw new ArgumentOutOfRangeException("start");
			if ((length < 0) || ((start + length) > buffer.Length)) throw new ArgumentOutOfRangeException("length");
			var message = new global::Brivabex.Protocol.Battle.Physics.CircleColliderSettings();
			ProtoReader reader = new ProtoReader(buffer, start, length);
			DeserializeFields_Static(message, reader);
			return message;
		}
		public static object DeserializeObject_Static(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}
		public global::Brivabex.Protocol.Battle.Physics.CircleColliderSettings Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}
		public global::Brivabex.Protocol.Battle.Physics.CircleColliderSettings Deserialize(byte[] buffer)
		{
			if (buffer == null) return Deserialize_Static(null, 0, 0);
			return Deserialize_Static(buffer, 0, buffer.Length);
		}
		object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}
		object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
		{
			if (buffer == null) return Deserialize_Static(null, 0, 0);
			return Deserialize_Static(buffer, 0, buffer.Length);
		}
	}

	/// <summary>
	/// Handles ColliderTemplateList, a message with two repeated fields: box templates under tag 1
	/// and circle templates under tag 2.
	/// </summary>
	public class ColliderTemplateList_Serializer : global::ProtoSharp.IProtoSerializer<global::Brivabex.Protocol.Battle.Physics.ColliderTemplateList>, global::ProtoSharp.IProtoSerializer, global::ProtoSharp.Inspection.IProtoMetaProvider
	{
		public static readonly global::Brivabex.Protocol.Battle.Physics.ColliderTemplateList_Serializer Instance = new global::Brivabex.Protocol.Battle.Physics.ColliderTemplateList_Serializer();

		#region IProtoMetaProvider
		public static readonly global::System.Guid MetaId_Static = new global::System.Guid("d3b54b81-8757-3457-a78a-537d6683f122");
		public static readonly byte[] MetaData_Static = null;
		public static readonly global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

		public global::System.Guid MetaId { get { return MetaId_Static; } }
		public byte[] MetaData { get { return MetaData_Static; } }
		public global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
		#endregion

		public static byte[] Serialize_Static(global::Brivabex.Protocol.Battle.Physics.ColliderTemplateList message)
		{
			if (message == null) throw new global::System.ArgumentNullException("message");
			var writer = new global::ProtoSharp.ProtoWriter();
			// A null list writes nothing. After a round trip it comes back as an empty list, not
			// null, because the reader always creates new lists.
			if (message.BoxColliders != null)
			{
				foreach (var item in message.BoxColliders)
				{
					// A null element throws rather than being skipped, since the repeated field
					// has no way to encode it.
					if (item == null) throw new global::ProtoSharp.ProtoNullValueException();
					// Each element becomes its own tag-1 occurrence holding that element's
					// serialized bytes. All boxes are written before all circles, and order within
					// each list is kept.
					writer.WriteBytes(1, global::Brivabex.Protocol.Battle.Physics.BoxColliderTemplate_Serializer.Serialize_Static(item));
				}
			}
			if (message.CircleColliders != null)
			{
				foreach (var item in message.CircleColliders)
				{
					if (item == null) throw new global::ProtoSharp.ProtoNullValueException();
					writer.WriteBytes(2, global::Brivabex.Protocol.Battle.Physics.CircleColliderTemplate_Serializer.Serialize_Static(item));
				}
			}
			return writer.ToBytesBuffer();
		}
		public static byte[] SerializeObject_Static(object message)
		{
			return Serialize_Static((global::Brivabex.Protocol.Battle.Physics.ColliderTemplateList)message);
		}
		public byte[] Serialize(global::Brivabex.Protocol.Battle.Physics.ColliderTemplateList message)
		{
			return Serialize_Static(message);
		}
		byte[] global::ProtoSharp.IProtoSerializer.Serialize(object message)
		{
			return Serialize_Static((global::Brivabex.Protocol.Battle.Physics.ColliderTemplateList)message);
		}

		public static void DeserializeFields_Static(global::Brivabex.Protocol.Battle.Physics.ColliderTemplateList message, global::ProtoSharp.ProtoReader reader)
		{
			// Fresh lists replace whatever the message held, so reading never appends to existing
			// contents.
			message.BoxColliders = new List<global::Brivabex.Protocol.Battle.Physics.BoxColliderTemplate>();
			var collection_BoxColliders = (ICollection<global::Brivabex.Protocol.Battle.Physics.BoxColliderTemplate>)message.BoxColliders;
			message.CircleColliders = new List<global::Brivabex.Protocol.Battle.Physics.CircleColliderTemplate>();
			var collection_CircleColliders = (ICollection<global::Brivabex.Protocol.Battle.Physics.CircleColliderTemplate>)message.CircleColliders;
			foreach (var field in reader)
			{
				switch (field.Tag)
				{
					case 1:
						var buffer_item_1 = field.ToBytesRef();
						// Each element is parsed with the element serializer's full
						// Deserialize_Static, using the range ToBytesRef reports, so that
						// serializer's own required-field and bounds checks apply per element.
						collection_BoxColliders.Add(global::Brivabex.Protocol.Battle.Physics.BoxColliderTemplate_Serializer.Deserialize_Static(buffer_item_1.Buffer, buffer_item_1.Start, buffer_item_1.Length));
						break;
					case 2:
						var buffer_item_2 = field.ToBytesRef();
						// An empty circle element throws the missing-Radius exception, which
						// aborts the whole list read.
						collection_CircleColliders.Add(global::Brivabex.Protocol.Battle.Physics.CircleColliderTemplate_Serializer.Deserialize_Static(buffer_item_2.Buffer, buffer_item_2.Start, buffer_item_2.Length));
						break;
				}
			}
		}
		public static global::Brivabex.Protocol.Battle.Physics.ColliderTemplateList Deserialize_Static(byte[] buffer, int start, int length)
		{
			// The list has no required fields, so empty input yields a new message.
			// DeserializeFields_Static is skipped, so its lists are whatever the constructor
			// gives, not the fresh empty lists that the non-empty path builds.
			if (((buffer == null) || (buffer.Length == 0)) || (length == 0))
			{
				return new global::Brivabex.Protocol.Battle.Physics.ColliderTemplateList();
			}
			else
			{
				// The bounds rules match the circle serializers: start must index inside the
				// buffer, and start + length must not pass its end.
				if ((start < 0) || (start >= buffer.Length)) throw new ArgumentOutOfRangeException("start");
				if ((length < 0) || ((start + length) > buffer.Length)) throw new ArgumentOutOfRangeException("length");
				var message = new global::Brivabex.Protocol.Battle.Physics.ColliderTemplateList();
				ProtoReader reader = new ProtoReader(buffer, start, length);
				DeserializeFields_Static(message, reader);
				return message;
			}
		}
		public static object DeserializeObject_Static(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}
		public global::Brivabex.Protocol.Battle.Physics.ColliderTemplateList Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}
		public global::Brivabex.Protocol.Battle.Physics.ColliderTemplateList Deserialize(byte[] buffer)
		{
			// A null buffer takes the empty-input path and returns a new empty list message
			// instead of throwing.
			if (buffer == null) return Deserialize_Static(null, 0, 0);
			return Deserialize_Static(buffer, 0, buffer.Length);
		}
		object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}
		object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
		{
			if (buffer == null) return Deserialize_Static(null, 0, 0);
			return Deserialize_Static(buffer, 0, buffer.Length);
		}
	}

}

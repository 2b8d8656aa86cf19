/*
 * Converts ValidateUser objects, which carry a single LoginCredentials message, to and from
 * ProtoSharp's tagged binary format. Writing rejects a null LoginCredentials and nests
 * LoginCredentials_Serializer's output under tag 1. Reading runs every Deserialize overload
 * through Deserialize_Static, which checks the slice, creates a ValidateUser and lets
 * DeserializeFields_Static decode tag 1 back through LoginCredentials_Serializer. LoginCredentials
 * is required on both paths, so an absent value throws ProtoMissingRequiredFieldException.
 */
using System;
using ProtoSharp;

namespace Brivabex.Protocol.Messages
{
	public class ValidateUser_Serializer : IProtoSerializer<ValidateUser>, IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
	{

		public static readonly ValidateUser_Serializer Instance = new ValidateUser_Serializer();
		public static readonly Guid MetaId_Static = new Guid("293be57c-60f4-347f-80e6-0edf3f65385a");
		public Guid MetaId
		{
			get { return MetaId_Static; }
		}
		public static readonly byte[] MetaData_Static = null;
		public byte[] MetaData
		{
			get { return MetaData_Static; }
		}
		public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
		public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
		{
			get { return ReferenceMetaProviders_Static; }
		}

		public static byte[] Serialize_Static(ValidateUser message)
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			ProtoWriter writer = new ProtoWriter();
			// Checked before writing, so a null credentials object yields a missing-field error
			// instead of reaching the nested serializer.
			if (message.LoginCredentials == null)
			{
				throw new ProtoMissingRequiredFieldException(typeof(ValidateUser), 1, "LoginCredentials");
			}
			// The nested message becomes one length-delimited byte field, so the outer buffer
			// holds the full encoded credentials under a single tag.
			writer.WriteBytes(1, Brivabex.Protocol.Messages.LoginCredentials_Serializer.Serialize_Static(message.LoginCredentials));
			return writer.ToBytesBuffer();
		}

		public static byte[] SerializeObject_Static(object message)
		{
			return Serialize_Static((ValidateUser)message);
		}

		public byte[] Serialize(ValidateUser message)
		{
			return Serialize_Static(message);
		}
		byte[] IProtoSerializer.Serialize(object message)
		{
			return Serialize_Static((ValidateUser)message);
		}

		public static void DeserializeFields_Static(ValidateUser message, ProtoReader reader)
		{
			bool LoginCredentialsDeserialized_ = false;
			// Only tag 1 is read; any other tag is skipped, and if tag 1 repeats, the last copy
			// wins.
			foreach (ProtoFieldReader field_ in reader)
			{
				switch (field_.Tag)
				{
					case 1:
						ProtoBufferRef tmp_1 = field_.ToBytesRef();
						message.LoginCredentials = Brivabex.Protocol.Messages.LoginCredentials_Serializer.Deserialize_Static(tmp_1.Buffer, tmp_1.Start, tmp_1.Length);
						LoginCredentialsDeserialized_ = true;
						break;
				}
			}
			// Reached only after the whole buffer has been scanned.
			if (!LoginCredentialsDeserialized_)
			{
				throw new ProtoMissingRequiredFieldException(typeof(ValidateUser), 1, "LoginCredentials");
			}

		}

		public static ValidateUser Deserialize_Static(byte[] buffer, int start, int length)
		{
			// A null or empty buffer cannot contain tag 1, so it is reported directly as that
			// field being missing.
			if (buffer == null || (buffer.Length == 0 || length == 0))
			{
				throw new ProtoMissingRequiredFieldException(typeof(ValidateUser), 1, "LoginCredentials");
			}
			// With a 4-byte buffer and start 0, this check and the length check below would allow
			// lengths 0 to 4, but length 0 is already rejected above, leaving 1 to 4.
			if (start < 0 || start >= buffer.Length)
			{
				throw new ArgumentOutOfRangeException("start");
			}
			if (length < 0 || start + length > buffer.Length)
			{
				throw new ArgumentOutOfRangeException("length");
			}
			ValidateUser message = new ValidateUser();
			ProtoReader reader = new ProtoReader(buffer, start, length);
			DeserializeFields_Static(message, reader);
			return message;
		}

		public static object DeserializeObject_Static(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public ValidateUser Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public ValidateUser Deserialize(byte[] buffer)
		{
			if (buffer == null)
			{
				// A null buffer is passed on as (null, 0, 0) to reuse the missing-field exception.
				return Deserialize_Static(null, 0, 0);
			}
			return Deserialize_Static(buffer, 0, buffer.Length);
		}
		object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}
		object IProtoSerializer.Deserialize(byte[] buffer)
		{
			if (buffer == null)
			{
				return Deserialize_Static(null, 0, 0);
			}
			return Deserialize_Static(buffer, 0, buffer.Length);
		}
	}
	
}

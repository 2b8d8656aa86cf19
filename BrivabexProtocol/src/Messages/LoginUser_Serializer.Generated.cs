/*
 * Converts LoginUser objects to and from ProtoSharp's tagged binary format. Serialize_Static
 * writes the nested LoginCredentials message as a length-delimited field under tag 1, using
 * LoginCredentials_Serializer, then DeviceId and Version as UTF-8 strings under tags 3 and 4.
 * Reading goes the other way: every Deserialize overload ends in Deserialize_Static, which checks
 * the slice, creates a LoginUser and has DeserializeFields_Static fill it, parsing tag 1 through
 * LoginCredentials_Serializer. All three fields are required on both paths.
 */
using System;
using ProtoSharp;

namespace Brivabex.Protocol.Messages
{
	public class LoginUser_Serializer : IProtoSerializer<LoginUser>, IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
	{

		public static readonly LoginUser_Serializer Instance = new LoginUser_Serializer();
		public static readonly Guid MetaId_Static = new Guid("cd47c78d-8664-3166-9a2e-1dd646f08fd2");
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

		public static byte[] Serialize_Static(LoginUser message)
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			ProtoWriter writer = new ProtoWriter();
			// Null checks are interleaved with writes in tag order, so a null field throws before
			// later fields are written, the partly filled writer is dropped and no bytes are
			// returned.
			if (message.LoginCredentials == null)
			{
				throw new ProtoMissingRequiredFieldException(typeof(LoginUser), 1, "LoginCredentials");
			}
			writer.WriteBytes(1, Brivabex.Protocol.Messages.LoginCredentials_Serializer.Serialize_Static(message.LoginCredentials));
			if (message.DeviceId == null)
			{
				throw new ProtoMissingRequiredFieldException(typeof(LoginUser), 3, "DeviceId");
			}
			// Only null is rejected here; the string is then encoded as UTF-8.
			writer.WriteString(3, message.DeviceId, ProtoFieldEncoding.Utf8);
			if (message.Version == null)
			{
				throw new ProtoMissingRequiredFieldException(typeof(LoginUser), 4, "Version");
			}
			writer.WriteString(4, message.Version, ProtoFieldEncoding.Utf8);
			return writer.ToBytesBuffer();
		}

		public static byte[] SerializeObject_Static(object message)
		{
			return Serialize_Static((LoginUser)message);
		}

		public byte[] Serialize(LoginUser message)
		{
			return Serialize_Static(message);
		}
		byte[] IProtoSerializer.Serialize(object message)
		{
			return Serialize_Static((LoginUser)message);
		}

		public static void DeserializeFields_Static(LoginUser message, ProtoReader reader)
		{
			bool LoginCredentialsDeserialized_ = false;
			bool DeviceIdDeserialized_ = false;
			bool VersionDeserialized_ = false;
			// Tag 2 has no case, so like any other unhandled tag it is skipped; fields may arrive
			// in any order and a repeated tag replaces the earlier value.
			foreach (ProtoFieldReader field_ in reader)
			{
				switch (field_.Tag)
				{
					case 1:
						ProtoBufferRef tmp_1 = field_.ToBytesRef();
						// The nested message is decoded from the slice of the same buffer; any
						// exception LoginCredentials_Serializer throws propagates unchanged, since
						// nothing here catches it.
						message.LoginCredentials = Brivabex.Protocol.Messages.LoginCredentials_Serializer.Deserialize_Static(tmp_1.Buffer, tmp_1.Start, tmp_1.Length);
						LoginCredentialsDeserialized_ = true;
						break;
					case 3:
						message.DeviceId = field_.ToString(ProtoFieldEncoding.Utf8);
						DeviceIdDeserialized_ = true;
						break;
					case 4:
						message.Version = field_.ToString(ProtoFieldEncoding.Utf8);
						VersionDeserialized_ = true;
						break;
				}
			}
			// Checked after the loop in tag order 1, 3, 4; the first absent field is the one
			// reported.
			if (!LoginCredentialsDeserialized_)
			{
				throw new ProtoMissingRequiredFieldException(typeof(LoginUser), 1, "LoginCredentials");
			}
			if (!DeviceIdDeserialized_)
			{
				throw new ProtoMissingRequiredFieldException(typeof(LoginUser), 3, "DeviceId");
			}
			if (!VersionDeserialized_)
			{
				throw new ProtoMissingRequiredFieldException(typeof(LoginUser), 4, "Version");
			}

		}

		public static LoginUser Deserialize_Static(byte[] buffer, int start, int length)
		{
			if (buffer == null || (buffer.Length == 0 || length == 0))
			{
				// Null or empty input reports LoginCredentials as missing, since it is the first
				// required field.
				throw new ProtoMissingRequiredFieldException(typeof(LoginUser), 1, "LoginCredentials");
			}
			// Example: a 20-byte buffer with start 5 accepts a length of up to 15; a length of 16
			// throws on length.
			if (start < 0 || start >= buffer.Length)
			{
				throw new ArgumentOutOfRangeException("start");
			}
			if (length < 0 || start + length > buffer.Length)
			{
				throw new ArgumentOutOfRangeException("length");
			}
			LoginUser message = new LoginUser();
			ProtoReader reader = new ProtoReader(buffer, start, length);
			DeserializeFields_Static(message, reader);
			return message;
		}

		public static object DeserializeObject_Static(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public LoginUser Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public LoginUser Deserialize(byte[] buffer)
		{
			if (buffer == null)
			{
				// Null becomes (null, 0, 0) so the caller gets the missing-field exception, not a
				// NullReferenceException from reading buffer.Length.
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

/*
 * A message and its serializer. Serialize_Static writes each present field with a fixed tag and
 * encoding. DeserializeFields_Static reads fields back by tag and notes whether the required Id
 * arrived. Deserialize_Static turns a buffer slice into a new Sample. The instance and explicit
 * interface members all forward to these statics, so the encoding rules sit in one place.
 * TestSerializerModule binds Version to its library serializer when Initialize runs.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;

namespace ProtoSharp.Tests
{
	/// <summary>
	/// A message and its serializer, written the way the generated serializers are
	/// (static Instance, Serialize_Static / DeserializeFields_Static / Deserialize_Static,
	/// required fields tracked by flags).
	/// </summary>
	public class Sample
	{
		public int Id;
		public string Name;
		public long Score;
		public ulong? UserId;
		public byte[] Blob;
	}

	public class Sample_Serializer : IProtoSerializer<Sample>
	{
		/// <summary>
		/// MetaId_Static identifies the message layout and is returned through MetaId; MetaData and
		/// ReferenceMetaProviders stay null.
		/// </summary>
		public static readonly Sample_Serializer Instance = new Sample_Serializer();
		public static readonly Guid MetaId_Static = new Guid("0b6f3c1e-3a52-4c55-9d0e-7c6a2f4e9a11");
		public Guid MetaId { get { return MetaId_Static; } }
		public byte[] MetaData { get { return null; } }
		public IProtoMetaProvider[] ReferenceMetaProviders { get { return null; } }

		public static byte[] Serialize_Static(Sample message)
		{
			if (message == null) throw new ArgumentNullException("message");
			var w = new ProtoWriter();
			// Id is written even when it is 0, so the reader always finds the required tag 1 in
			// serialized output.
			w.WriteInt32(1, message.Id, ProtoFieldEncoding.Varint);
			if (message.Name != null) w.WriteString(2, message.Name, ProtoFieldEncoding.Utf8);
			// ZigZag varint keeps small negative scores short, and reading must use the same
			// encoding for tag 3.
			w.WriteInt64(3, message.Score, ProtoFieldEncoding.VarintZigZag);
			// A null UserId writes nothing; reading tag 4 gives back a value, so absent stays null
			// and present comes back with HasValue.
			if (message.UserId.HasValue) w.WriteUInt64(4, message.UserId.Value, ProtoFieldEncoding.Fixed);
			if (message.Blob != null) w.WriteBytes(5, message.Blob);
			return w.ToBytesBuffer();
		}

		public static void DeserializeFields_Static(Sample message, ProtoReader reader)
		{
			bool idRead = false;
			foreach (var field in reader)
			{
				// Each case must decode with the encoding its tag was written with. Unknown tags
				// fall to default and are ignored. A repeated tag overwrites the earlier value.
				switch (field.Tag)
				{
					case 1: message.Id = field.ToInt32(ProtoFieldEncoding.Varint); idRead = true; break;
					case 2: message.Name = field.ToString(ProtoFieldEncoding.Utf8); break;
					case 3: message.Score = field.ToInt64(ProtoFieldEncoding.VarintZigZag); break;
					case 4: message.UserId = field.ToUInt64(ProtoFieldEncoding.Fixed); break;
					case 5: message.Blob = field.ToBytes(); break;
					default: break;
				}
			}
			// The check runs after the loop, so field order does not matter; only the absence of
			// tag 1 fails.
			if (!idRead) throw new ProtoMissingRequiredFieldException(typeof(Sample), 1, "Id");
		}

		public static Sample Deserialize_Static(byte[] buffer, int start, int length)
		{
			// Empty input cannot hold the required Id, so it is reported as that missing field
			// rather than parsed.
			if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(Sample), 1, "Id");
			var message = new Sample();
			DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
			return message;
		}

		public byte[] Serialize(Sample message) { return Serialize_Static(message); }
		/// <summary>
		/// A non-Sample argument fails at the cast with InvalidCastException.
		/// </summary>
		byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((Sample)message); }
		/// <summary>
		/// A null buffer maps to length 0, which takes the missing-Id path instead of dereferencing
		/// null.
		/// </summary>
		public Sample Deserialize(byte[] buffer) { return Deserialize_Static(buffer, 0, buffer == null ? 0 : buffer.Length); }
		public Sample Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
		object IProtoSerializer.Deserialize(byte[] buffer) { return Deserialize(buffer); }
		object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
	}

	/// <summary>
	/// A serializer module as the generated one is: Initialize binds types to serializers.
	/// ProtoModuleLoader.InitializeSerializers finds it by scanning the loaded assemblies.
	/// </summary>
	public class TestSerializerModule : IProtoSerializerModule
	{
		public void Initialize()
		{
			ProtoSerializer<Version>.InitializeInstance(ProtoSharp.Extensions.ProtoVersionSerializer.Instance);
		}
	}
}

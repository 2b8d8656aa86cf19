/*
 * Tests a protobuf-style library. A writer builds field buffers, and a reader enumerates them back
 * as typed fields. Message serializers are registered per type in a static generic holder, and
 * custom serializers cover framework value types. The tests also cover the module loader, metadata
 * sync over reference graphs, and a text inspector that renders buffers. Registration is static
 * and shared: ProtoSerializer<Sample> accepts one InitializeInstance call, and the module loader
 * must skip modules it has already loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ProtoSharp;
using ProtoSharp.Extensions;
using ProtoSharp.Inspection;
using Xunit;

namespace ProtoSharp.Tests
{
	public class ProtoSharpTests
	{
		/// <summary>
		/// ProtoReader enumerates field readers, and ToList materializes them so tests can index
		/// fields by position.
		/// </summary>
		static List<ProtoFieldReader> Fields(byte[] buffer)
		{
			return new ProtoReader(buffer).ToList();
		}

		[Fact]
		public void Writer_and_reader_round_trip_each_wire_type()
		{
			var w = new ProtoWriter();
			w.WriteInt32(1, 150, ProtoFieldEncoding.Varint);
			w.WriteInt32(2, -1);                                  // Default = zigzag
			w.WriteInt64(3, -3L, ProtoFieldEncoding.VarintZigZag);
			// A fixed 32-bit value gets wire type Fixed32Bit, and a fixed 64-bit value gets
			// Fixed64Bit, as checked on f[3] and f[4].
			w.WriteUInt32(4, 7u, ProtoFieldEncoding.Fixed);
			w.WriteInt64(5, -5L, ProtoFieldEncoding.Fixed);
			w.WriteDouble(6, 2.5);
			w.WriteFloat(7, 1.5f);
			w.WriteBool(8, true);
			w.WriteString(9, "héllo");
			w.WriteBytes(10, new byte[] { 1, 2, 3 });
			// The three values go into one length-delimited field under tag 11, which
			// ToPackedInt32s reads back.
			w.WritePackedInt32s(11, new[] { 1, -2, 300 });
			// Each field starts with a key byte of tag << 3 | wire type, so tag 1 varint is 0x08
			// and tag 2 varint is 0x10. The value 150 splits into its low seven bits, 22, plus the
			// continuation bit (0x96), then 1.
			var buffer = w.ToBytesBuffer();

			// Known protobuf encodings: 150 as varint is 96 01, -1 zigzagged is 01.
			Assert.Equal(new byte[] { 0x08, 0x96, 0x01, 0x10, 0x01 }, buffer.Take(5).ToArray());

			var f = Fields(buffer);
			// Fields come back in written order, so f[n] holds tag n + 1.
			Assert.Equal(Enumerable.Range(1, 11), f.Select(x => x.Tag));
			Assert.Equal(ProtoWireType.Fixed32Bit, f[3].WireType);
			Assert.Equal(ProtoWireType.Fixed64Bit, f[4].WireType);
			Assert.Equal(150, f[0].ToInt32(ProtoFieldEncoding.Varint));
			// Read with the default encoding, which is zigzag like the writer's default, so the
			// single byte 01 decodes to -1.
			Assert.Equal(-1, f[1].ToInt32());
			Assert.Equal(-3L, f[2].ToInt64(ProtoFieldEncoding.VarintZigZag));
			Assert.Equal(7u, f[3].ToUInt32(ProtoFieldEncoding.Fixed));
			Assert.Equal(-5L, f[4].ToInt64(ProtoFieldEncoding.Fixed));
			Assert.Equal(2.5, f[5].ToDouble());
			Assert.Equal(1.5f, f[6].ToFloat());
			Assert.True(f[7].ToBool());
			Assert.Equal("héllo", f[8].ToString());
			Assert.Equal(new byte[] { 1, 2, 3 }, f[9].ToBytes());
			Assert.Equal(new[] { 1, -2, 300 }, f[10].ToPackedInt32s());
		}

		// Utf16 writes and reads UTF-16; every other encoding takes the UTF-8 path of Default.
		[Theory]
		[InlineData(ProtoFieldEncoding.Default)]
		[InlineData(ProtoFieldEncoding.Utf16)]
		public void ToString_reads_what_WriteString_writes(ProtoFieldEncoding encoding)
		{
			var w = new ProtoWriter();
			w.WriteString(1, "Käse 猫", encoding);
			// A zero-length value checks that an empty payload round-trips in both encodings.
			w.WriteString(2, "", encoding);

			var f = Fields(w.ToBytesBuffer());
			Assert.Equal("Käse 猫", f[0].ToString(encoding));
			Assert.Equal("", f[1].ToString(encoding));
		}

		[Fact]
		public void ProtoSerializer_round_trips_a_message_through_its_registered_serializer()
		{
			// Registration is static per type, and a second call throws, so Sample can be
			// registered only here.
			ProtoSerializer<Sample>.InitializeInstance(Sample_Serializer.Instance);
			Assert.Throws<InvalidOperationException>(() => ProtoSerializer<Sample>.InitializeInstance(Sample_Serializer.Instance));

			// Score lies outside the int range, so it needs the full 64-bit path.
			var sample = new Sample { Id = 42, Name = "mouse", Score = -123456789012L, UserId = 9ul, Blob = new byte[] { 0xCA, 0xFE } };
			var copy = ProtoSerializer<Sample>.Deserialize(ProtoSerializer<Sample>.Serialize(sample));

			Assert.Equal(42, copy.Id);
			Assert.Equal("mouse", copy.Name);
			Assert.Equal(-123456789012L, copy.Score);
			Assert.Equal(9ul, copy.UserId);
			Assert.Equal(new byte[] { 0xCA, 0xFE }, copy.Blob);

			// Unset optional fields stay unset; the non-generic path gives the same result.
			var bare = (Sample)ProtoSerializer<Sample>.DeserializeObject(ProtoSerializer<Sample>.SerializeObject(new Sample { Id = 1 }));
			Assert.Equal(1, bare.Id);
			// Unset reference and nullable fields come back as null, not as default values.
			Assert.Null(bare.Name);
			Assert.Null(bare.UserId);
		}

		[Fact]
		public void Serializer_errors_truncated_malformed_missing_required_and_wrong_wire_type()
		{
			var full = Sample_Serializer.Serialize_Static(new Sample { Id = 1, Name = "truncated" });
			// Dropping 3 bytes cuts into the 9-byte "truncated" payload, so its declared length
			// runs past the end of the buffer.
			var cut = full.Take(full.Length - 3).ToArray();
			Assert.Throws<ProtoTruncatedMessageException>(() => Sample_Serializer.Instance.Deserialize(cut));

			// Tag 1 varint whose bytes all carry the continuation bit.
			var malformed = new byte[] { 0x08 }.Concat(Enumerable.Repeat((byte)0xFF, 11)).ToArray();
			Assert.Throws<ProtoMalformedVarintException>(() => Sample_Serializer.Instance.Deserialize(malformed));

			var noId = new ProtoWriter();
			noId.WriteString(2, "no id");
			// Only tag 2 is written, so the required Id at tag 1 is missing, and the exception
			// names the tag, the field and the message type.
			var ex = Assert.Throws<ProtoMissingRequiredFieldException>(() => Sample_Serializer.Instance.Deserialize(noId.ToBytesBuffer()));
			Assert.Equal(1, ex.FieldTag);
			Assert.Equal("Id", ex.FieldName);
			Assert.Equal(typeof(Sample), ex.MessageType);

			// A string where the int is expected.
			var wrong = new ProtoWriter();
			wrong.WriteString(1, "x");
			// Tag 1 arrives as LengthDelimited where a Varint is expected.
			Assert.Throws<ProtoIncorrectWireTypeException>(() => Sample_Serializer.Instance.Deserialize(wrong.ToBytesBuffer()));
		}

		/// <summary>
		/// Uri, Version and IPAddress each appear twice: absolute and relative, four and two
		/// components, and loopback and parsed.
		/// </summary>
		public static IEnumerable<object[]> CustomValues()
		{
			yield return new object[] { ProtoGuidSerializer.Instance, new Guid("6f9619ff-8b86-d011-b42d-00cf4fc964ff") };
			yield return new object[] { ProtoDateTimeSerializer.Instance, new DateTime(2017, 5, 6, 7, 8, 9, 10, DateTimeKind.Utc) };
			yield return new object[] { ProtoTimeSpanSerializer.Instance, TimeSpan.FromMilliseconds(-1234567) };
			yield return new object[] { ProtoUriSerializer.Instance, new Uri("http://127.0.0.1:8080/a?b=c") };
			yield return new object[] { ProtoUriSerializer.Instance, new Uri("a/b?c=d", UriKind.Relative) };
			yield return new object[] { ProtoVersionSerializer.Instance, new Version(1, 2, 3, 4) };
			yield return new object[] { ProtoVersionSerializer.Instance, new Version(1, 2) };
			yield return new object[] { ProtoIPAddressSerializer.Instance, IPAddress.Loopback };
			yield return new object[] { ProtoIPAddressSerializer.Instance, IPAddress.Parse("10.1.2.3") };
			yield return new object[] { ProtoIPEndPointSerializer.Instance, new IPEndPoint(IPAddress.Parse("127.0.0.1"), 7777) };
		}

		[Theory]
		[MemberData(nameof(CustomValues))]
		public void Custom_serializers_round_trip_inside_a_larger_buffer(IProtoSerializer serializer, object value)
		{
			var bytes = serializer.Serialize(value);

			// Embedded at an offset with trailing bytes, as a field value sits in a message.
			var buffer = new byte[] { 9, 9, 9 }.Concat(bytes).Concat(new byte[] { 7, 7 }).ToArray();
			// Only bytes 3 through 3 + length are passed, so the deserializer must use the offset
			// and count and ignore the 9s and 7s around them.
			var copy = serializer.Deserialize(buffer, 3, bytes.Length);

			Assert.Equal(value, copy);
		}

		[Fact]
		public void ModuleLoader_initializes_each_module_once()
		{
			ProtoModuleLoader.InitializeSerializers();
			// After loading, the generic holder holds the same ProtoVersionSerializer singleton.
			Assert.Same(ProtoVersionSerializer.Instance, ProtoSerializer<Version>.Instance);

			// Already loaded assemblies are skipped: a second Initialize would throw.
			ProtoModuleLoader.InitializeSerializers();

			// A three-component Version exercises the path between the two- and four-part cases.
			var v = new Version(3, 1, 4);
			Assert.Equal(v, ProtoSerializer<Version>.Deserialize(ProtoSerializer<Version>.Serialize(v)));
		}

		/// <summary>
		/// A minimal provider with a fresh id per instance and no data. Its reference list is
		/// settable, so a cycle can be closed after both objects exist.
		/// </summary>
		sealed class Meta : IProtoMetaProvider
		{
			readonly Guid _id = Guid.NewGuid();
			public Guid MetaId { get { return _id; } }
			public byte[] MetaData { get { return null; } }
			public IProtoMetaProvider[] ReferenceMetaProviders { get; set; }
		}

		[Fact]
		public void SyncFilter_full_mode_lists_each_id_of_a_reference_cycle_once()
		{
			var a = new Meta();
			var b = new Meta { ReferenceMetaProviders = new IProtoMetaProvider[] { a } };
			// a and b now reference each other.
			a.ReferenceMetaProviders = new IProtoMetaProvider[] { b };

			// Full mode returns the start provider and then its references, with each id once even
			// though the graph loops back to a.
			var synced = new ProtoMetaSyncFilter().Sync(a, ProtoMetaSyncMode.ReturnFull);
			Assert.Equal(new[] { a.MetaId, b.MetaId }, synced.Select(m => m.MetaId));
		}

		[Fact]
		public void MetaCache_sync_ends_on_a_message_that_references_itself()
		{
			var id = Guid.NewGuid();
			var field = new ProtoWriter();                        // tag 1, name, Object-typed flags, reference
			field.WriteInt32(1, 1);
			field.WriteString(2, "next", ProtoFieldEncoding.Utf8);
			// The field type sits in the flags value from bit 12 upward.
			field.WriteInt32(3, (int)ProtoFieldType.Object << 12);
			field.WriteBytes(4, id.ToByteArray());
			var node = new ProtoWriter();                         // type, name, id, field
			node.WriteInt32(1, (int)ProtoMetaObjecType.Message);
			node.WriteString(2, "Node");
			node.WriteBytes(3, id.ToByteArray());
			// The field's reference id is the node's own id, so the message points to itself.
			node.WriteBytes(5, field.ToBytesBuffer());
			var cache = new ProtoMetaCache();
			cache.Add(id, node.ToBytesBuffer());

			// Enumerated twice: a partial first pass must not change the second.
			var synced = cache.Sync(id);
			Assert.Equal(id, synced.First().MetaId);
			Assert.Single(synced.Take(10));
		}

		[Fact]
		public void Inspector_decodes_a_buffer_to_text()
		{
			var w = new ProtoWriter();
			w.WriteInt32(1, 150, ProtoFieldEncoding.Varint);
			w.WriteString(2, "hi");
			var text = ProtoInspector.DecodeBuffer(w.ToBytesBuffer());

			var lines = text.Split('\n');
			// Each line begins with the byte offset, first zero-padded and then plain.
			Assert.Equal("0000:0 Tag 1 - Varint", lines[0]);
			Assert.Equal("0001:1 \tValue: 0x96, 0x01", lines[1]);
			Assert.Contains("int(150)", lines[2]);
			// Tag 2 starts at offset 3, after the one-byte key and the two-byte varint of tag 1.
			Assert.Equal("0003:3 Tag 2 - LengthDelimited", lines[3]);
			Assert.Equal("0004:4 \tLength: 2", lines[4]);
			Assert.Contains("0x68, 0x69", text);                  // "hi"
			// The buffer has 1 + 2 + 1 + 1 + 2 = 7 bytes, so End appears at offset 7.
			Assert.EndsWith("0007:7 End\n", text);
		}

		[Fact]
		public void Decoded_empty_string_and_bytes_fields_read_as_empty()
		{
			var w = new ProtoWriter();
			w.WriteString(1, "");
			w.WriteBytes(2, new byte[0]);
			var buffer = w.ToBytesBuffer();
			var fields = ProtoInspector.IterateBuffer(buffer, 0, buffer.Length).ToList();

			string text;
			byte[] bytes;
			// Both readers return 0 for these empty values and hand back an empty string or array,
			// not null.
			Assert.Equal(0, fields[0].AsString(ProtoFieldEncoding.Default, out text));
			Assert.Equal("", text);
			Assert.Equal(0, fields[1].AsBytes(out bytes));
			Assert.Empty(bytes);
		}

		[Fact]
		public void Inspector_shows_a_64_bit_zigzag_value()
		{
			var w = new ProtoWriter();
			// -9000000000 is outside the int range, so the inspector must decode the zigzag value
			// as 64 bits to print it.
			w.WriteInt64(1, -9000000000L, ProtoFieldEncoding.VarintZigZag);

			Assert.Contains("int_zz(-9000000000)", ProtoInspector.DecodeBuffer(w.ToBytesBuffer()));
		}
	}
}

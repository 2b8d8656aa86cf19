using System.Collections.Generic;
using System.Text;

namespace ProtoSharp
{
	/// <summary>
	/// Reads a field in a buffer.
	/// </summary>
	public class ProtoFieldReader
	{
		/// <summary>
		/// Reads one field of reader.Buffer, starting at _offset. The key is decoded once in the
		/// constructor and the value is read lazily.
		/// </summary>
		private ProtoReader _reader;
		private int _offset;
		private int _dataOffset;
		private int _tag;
		private ProtoWireType _wireType;
		/// <summary>
		/// -1 means the value size has not been worked out yet. Every read method sets it, and
		/// ValueSize works it out on first use.
		/// </summary>
		private int _valueSize = -1;
		private delegate T LengthValueReader<T>(byte[] buffer, int start, int length);
		public delegate int ValueReader<T>(out T value, byte[] buffer, int start, int length);

		internal ProtoFieldReader(ProtoReader reader, int offset, int length)
		{
			_reader = reader;
			_offset = offset;
			// Decodes the tag and wire type and returns the key's byte count. For example, a
			// one-byte key at offset 5 gives _dataOffset 6.
			int keySize = WireFormat.ReadKey(reader.Buffer, _offset, length, out _tag, out _wireType);
			_dataOffset = _offset + keySize;
			// At least one value byte must follow the key within the reader's end, or the field is
			// treated as truncated.
			if (_dataOffset >= reader.EndOffset)
			{
				throw new ProtoTruncatedMessageException("No more data can be read for value");
			}
		}

		/// <summary>
		/// Gets the reader to read this field from.
		/// </summary>
		public ProtoReader Reader
		{
			get
			{
				return _reader;
			}
		}

		/// <summary>
		/// Gets the relative offset of this field .
		/// </summary>
		public int Offset
		{
			get
			{
				return _offset;
			}
		}

		/// <summary>
		/// Gets the relative offset of the value of this field.
		/// </summary>
		public int DataOffset
		{
			get
			{
				return _dataOffset;
			}
		}

		/// <summary>
		/// Gets the tag of this field.
		/// </summary>
		public int Tag
		{
			get
			{
				return _tag;
			}
		}

		/// <summary>
		/// Gets the wire type of this field.
		/// </summary>
		public ProtoWireType WireType
		{
			get
			{
				return _wireType;
			}
		}

		/// <summary>
		/// Gets the size of the key of this field.
		/// </summary>
		public int KeySize
		{
			get
			{
				// KeySize is the gap between the start of the key and the start of the value.
				return _dataOffset - Offset;
			}
		}

		/// <summary>
		/// Gets the size of the value of this field.
		/// </summary>
		public int ValueSize
		{
			get
			{
				// The size is computed only when no read has set it yet.
				if (_valueSize < 0)
				{
					int lengthSize;
					UpdateValueSize(out lengthSize);
				}
				return _valueSize;
			}
		}

		/// <summary>
		/// Gets the size of this field.
		/// </summary>
		public int Size
		{
			get
			{
				// Size covers the whole field, key plus value, so adding it to Offset gives the
				// next field's offset.
				return KeySize + ValueSize;
			}
		}

		private byte[] Buffer
		{
			get
			{
				return _reader.Buffer;
			}
		}

		private int RestBufferLength
		{
			get
			{
				// This measures to the end of the whole buffer, not to reader.EndOffset, so value
				// reads are bounded only by the array.
				return Buffer.Length - _dataOffset;
			}
		}

		/// <summary>
		/// Sets _valueSize from the wire type. lengthSize is the byte count of the length prefix,
		/// which is nonzero only for length-delimited values.
		/// </summary>
		private void UpdateValueSize(out int lengthSize)
		{
			switch (_wireType)
			{
				case ProtoWireType.Varint:
					lengthSize = 0;
					_valueSize = ProtoVarint.ReadSize(Buffer, _dataOffset, RestBufferLength);
					break;
				case ProtoWireType.Fixed32Bit:
					lengthSize = 0;
					_valueSize = PrimitiveConverter.FIXED32_SIZE;
					break;
				case ProtoWireType.Fixed64Bit:
					lengthSize = 0;
					_valueSize = PrimitiveConverter.FIXED64_SIZE;
					break;
				case ProtoWireType.LengthDelimited:
					int length = GetValueLength(out lengthSize);
					// A length-delimited value counts its prefix as well as its payload. For
					// example, a 1-byte prefix and 10 payload bytes give a size of 11.
					_valueSize = lengthSize + length;
					break;
				default:
					// Wire types other than these four are rejected when the value size is needed.
					throw new ProtoBadMessageException(string.Format("Unknown wire type {0} of tag {1}.", _wireType, _tag));
			}
		}

		/// <summary>
		/// Reads the varint length prefix at _dataOffset. The result is non-negative and fits in
		/// the bytes after the prefix, or an exception is thrown.
		/// </summary>
		private int GetValueLength(out int lengthSize)
		{
			int length;
			lengthSize = ProtoVarint.Read(out length, Buffer, _dataOffset, RestBufferLength);
			if (length < 0)
			{
				throw new ProtoBadMessageException("The length of length-delimited field is < 0");
			}
			// The check is written as a subtraction so that a large length cannot overflow the
			// addition.
			if (length > RestBufferLength - lengthSize)
			{
				throw new ProtoTruncatedMessageException("No more data can be read for length-delimited value");
			}
			return length;
		}

		internal byte[] GetRawValue(out int length, out int lengthSize)
		{
			// The size is computed again on every call because the lengthSize it outputs is not
			// cached.
			UpdateValueSize(out lengthSize);
			// length is the payload length only, without the prefix, so the copy skips the prefix
			// bytes.
			length = ValueSize - lengthSize;
			byte[] buffer = new byte[length];
			System.Array.Copy(Buffer, _dataOffset + lengthSize, buffer, 0, length);
			return buffer;
		}

		/// <summary>
		/// Checks the wire type before any bytes are read, then records how many bytes the reader
		/// consumed as the value size.
		/// </summary>
		private T Read<T>(ProtoWireType expected, ValueReader<T> valueReader)
		{
			WireFormat.ExpectWireType(_wireType, expected);
			T value;
			_valueSize = valueReader(out value, Buffer, _dataOffset, RestBufferLength);
			return value;
		}

		private T ReadLengthDelimited<T>(LengthValueReader<T> valueReader)
		{
			WireFormat.ExpectWireType(_wireType, ProtoWireType.LengthDelimited);
			int lengthSize;
			int length = GetValueLength(out lengthSize);
			// The delegate gets only the payload span, with the prefix skipped.
			T value = valueReader(Buffer, _dataOffset + lengthSize, length);
			_valueSize = lengthSize + length;
			return value;
		}

		/// <summary>
		/// Reads this current field as enumerable of packed values.
		/// </summary>
		/// <typeparam name="T">The type of element in the enumerable.</typeparam>
		/// <param name="valueReader">A function to read an element from the buffer.</param>
		/// <returns>The reader which reads values in packed format.</returns>
		/// <exception cref="ProtoBadMessageException">
		/// The length of this field is less than 0.
		/// </exception>
		/// <exception cref="ProtoTruncatedMessageException">
		/// There is no more data to read.
		/// </exception>
		/// <exception cref="ProtoIncorrectWireTypeException">
		/// The expected wire type doesn't match the actual wire type.
		/// </exception>
		public IEnumerable<T> ReadPacked<T>(ValueReader<T> valueReader)
		{
			// This is an iterator, so the wire type and length checks run on the first MoveNext,
			// not when ReadPacked is called.
			WireFormat.ExpectWireType(_wireType, ProtoWireType.LengthDelimited);
			int lengthSize;
			int length = GetValueLength(out lengthSize);
			// length becomes the end position relative to _dataOffset, so lengthSize works as the
			// cursor from here on. For example, a 1-byte prefix with 8 payload bytes gives an end
			// of 9 and a cursor starting at 1.
			length += lengthSize;
			while (lengthSize < length)
			{
				T value;
				// Each element reader gets only the bytes left in the payload, so an element that
				// runs past the end fails and does not read into the next field.
				lengthSize += valueReader(out value, Buffer, _dataOffset + lengthSize, length - lengthSize);
				yield return value;
			}
			// This runs only if the enumeration finishes. If a caller stops early, _valueSize
			// keeps its earlier state.
			_valueSize = length;
		}

		/// <summary>
		/// Reads this current field as a collection of packed values.
		/// </summary>
		/// <typeparam name="T">The type of element in the collection.</typeparam>
		/// <param name="collection">The collection to accept elements.</param>
		/// <param name="valueReader">A function to read an element from the buffer.</param>
		/// <returns>The count of elements read.</returns>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="collection" /> is <c>Null</c>.
		/// </exception>
		/// <exception cref="ProtoBadMessageException">
		/// The length of this field is less than 0.
		/// </exception>
		/// <exception cref="ProtoTruncatedMessageException">
		/// There is no more data to read.
		/// </exception>
		/// <exception cref="ProtoIncorrectWireTypeException">
		/// The expected wire type doesn't match the actual wire type.
		/// </exception>
		public int ReadPacked<T>(ICollection<T> collection, ValueReader<T> valueReader)
		{
			// The null check is not inside the iterator, so it throws at once, before any field
			// data is read.
			if (collection == null)
			{
				throw new System.ArgumentNullException(nameof(collection));
			}
			int count = 0;
			foreach (T value in ReadPacked(valueReader))
			{
				collection.Add(value);
				++count;
			}
			return count;
		}

		/// <summary>
		/// Reads this current field as a collection of packed values of nullable type.
		/// </summary>
		/// <typeparam name="T">The type of element in the collection.</typeparam>
		/// <param name="collection">The collection to accept elements.</param>
		/// <param name="valueReader">A function to read an element from the buffer.</param>
		/// <returns>The count of elements read.</returns>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="collection" /> is <c>Null</c>.
		/// </exception>
		/// <exception cref="ProtoBadMessageException">
		/// The length of this field is less than 0.
		/// </exception>
		/// <exception cref="ProtoTruncatedMessageException">
		/// There is no more data to read.
		/// </exception>
		/// <exception cref="ProtoIncorrectWireTypeException">
		/// The expected wire type doesn't match the actual wire type.
		/// </exception>
		public int ReadPacked<T>(ICollection<T?> collection, ValueReader<T> valueReader) where T : struct
		{
			if (collection == null)
			{
				throw new System.ArgumentNullException(nameof(collection));
			}
			int count = 0;
			foreach (T value in ReadPacked(valueReader))
			{
				// Each T is wrapped as a T? when it is added, so the collection never gets null
				// from this method.
				collection.Add(value);
				++count;
			}
			return count;
		}

		/// <summary>
		/// Adapts ZigZag decoding to the ValueReader shape so packed lists can use it. The return
		/// value is the varint byte count, unchanged.
		/// </summary>
		private static int ReadVarint32WithZigZag(out int value, byte[] buffer, int start, int length)
		{
			uint unsignedValue;
			int result = ProtoVarint.Read(out unsignedValue, buffer, start, length);
			value = ProtoVarint.DecodeZigZag(unsignedValue);
			return result;
		}

		private static int ReadVarint64WithZigZag(out long value, byte[] buffer, int start, int length)
		{
			ulong unsignedValue;
			int result = ProtoVarint.Read(out unsignedValue, buffer, start, length);
			value = ProtoVarint.DecodeZigZag(unsignedValue);
			return result;
		}

		/// <summary>
		/// Reads this field as a value of type <see cref="System.Double"/>.
		/// </summary>
		/// <returns>The value.</returns>
		/// <remarks>
		/// This method doesn't perform any conversion of value.
		/// </remarks>
		/// <exception cref="ProtoIncorrectWireTypeException">
		/// The expected wire type doesn't match the actual wire type.
		/// </exception>
		/// <exception cref="ProtoTruncatedMessageException">
		/// There is no more data to read.
		/// </exception>
		public double ToDouble()
		{
			return Read<double>(ProtoWireType.Fixed64Bit, PrimitiveConverter.ReadDouble);
		}

		/// <summary>
		/// Reads this current field as enumerable of values of type <see cref="System.Double"/>.
		/// </summary>
		/// <returns>The reader which reads values in packed format.</returns>
		/// <exception cref="ProtoBadMessageException">
		/// The length of this field is less than 0.
		/// </exception>
		/// <exception cref="ProtoTruncatedMessageException">
		/// There is no more data to read.
		/// </exception>
		/// <exception cref="ProtoIncorrectWireTypeException">
		/// The expected wire type doesn't match the actual wire type.
		/// </exception>
		/// <remarks>
		/// This method doesn't perform any conversion of value.
		/// </remarks>
		public IEnumerable<double> ToPackedDoubles()
		{
			return ReadPacked<double>(PrimitiveConverter.ReadDouble);
		}

		/// <summary>
		/// Reads this current field as a collection of values of type <see cref="System.Double"/>.
		/// </summary>
		/// <param name="collection">The collection to accept elements.</param>
		/// <returns>The count of elements read.</returns>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="collection" /> is <c>Null</c>.
		/// </exception>
		/// <exception cref="ProtoBadMessageException">
		/// The length of this field is less than 0.
		/// </exception>
		/// <exception cref="ProtoTruncatedMessageException">
		/// There is no more data to read.
		/// </exception>
		/// <exception cref="ProtoIncorrectWireTypeException">
		/// The expected wire type doesn't match the actual wire type.
		/// </exception>
		/// <remarks>
		/// This method doesn't perform any conversion of value.
		/// </remarks>
		public int ToPackedDoubles(ICollection<double> collection)
		{
			return ReadPacked(collection, PrimitiveConverter.ReadDouble);
		}

		/// <summary>
		/// Reads this field as a value of type <see cref="System.Single"/>.
		/// </summary>
		/// <returns>The value.</returns>
		/// <remarks>
		/// This method doesn't perform any conversion of value.
		/// </remarks>
		/// <exception cref="ProtoIncorrectWireTypeException">
		/// The expected wire type doesn't match the actual wire type.
		/// </exception>
		/// <exception cref="ProtoTruncatedMessageException">
		/// There is no more data to read.
		/// </exception>
		public float ToFloat()
		{
			return Read<float>(ProtoWireType.Fixed32Bit, PrimitiveConverter.ReadFloat);
		}

		/// <summary>
		/// Reads this current field as enumerable of values of type <see cref="System.Single"/>.
		/// </summary>
		/// <returns>The reader which reads values in packed format.</returns>
		/// <exception cref="ProtoBadMessageException">
		/// The length of this field is less than 0.
		/// </exception>
		/// <exception cref="ProtoTruncatedMessageException">
		/// There is no more data to read.
		/// </exception>
		/// <exception cref="ProtoIncorrectWireTypeException">
		/// The expected wire type doesn't match the actual wire type.
		/// </exception>
		/// <remarks>
		/// This method doesn't perform any conversion of value.
		/// </remarks>
		public IEnumerable<float> ToPackedFloats()
		{
			return ReadPacked<float>(PrimitiveConverter.ReadFloat);
		}

		/// <summary>
		/// Reads this current field as a collection of values of type <see cref="System.Single"/>.
		/// </summary>
		/// <param name="collection">The collection to accept elements.</param>
		/// <returns>The count of elements read.</returns>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="collection" /> is <c>Null</c>.
		/// </exception>
		/// <exception cref="ProtoBadMessageException">
		/// The length of this field is less than 0.
		/// </exception>
		/// <exception cref="ProtoTruncatedMessageException">
		/// There is no more data to read.
		/// </exception>
		/// <exception cref="ProtoIncorrectWireTypeException">
		/// The expected wire type doesn't match the actual wire type.
		/// </exception>
		/// <remarks>
		/// This method doesn't perform any conversion of value.
		/// </remarks>
		public int ToPackedFloats(ICollection<float> collection)
		{
			return ReadPacked(collection, PrimitiveConverter.ReadFloat);
		}

		/// <summary>
		/// Reads this field as a value of type <see cref="System.Int32"/>.
		/// </summary>
		/// <param name="encoding">The encoding.</param>
		/// <returns>The value.</returns>
		/// <exception cref="System.ArgumentException">
		/// <paramref name="encoding" /> is <see cref="F:ProtoSharp.ProtoFieldEncoding.None" /> or <see cref="F:ProtoSharp.ProtoFieldEncoding.Utf8" /> or <see cref="F:ProtoSharp.ProtoFieldEncoding.Utf16" />;
		/// or it is not a valid <see cref="ProtoSharp.ProtoFieldEncoding" />.
		/// </exception>
		/// <exception cref="ProtoIncorrectWireTypeException">
		/// The expected wire type doesn't match the actual wire type.
		/// </exception>
		/// <exception cref="ProtoTruncatedMessageException">
		/// There is no more data to read.
		/// </exception>
		public int ToInt32(ProtoFieldEncoding encoding = ProtoFieldEncoding.Default)
		{
			// Default means ZigZag for signed types, so a plain varint needs Varint set
			// explicitly. None is rejected here.
			switch (encoding)
			{
				case ProtoFieldEncoding.Varint:
					return Read<int>(ProtoWireType.Varint, ProtoVarint.Read);
				case ProtoFieldEncoding.Default:
				case ProtoFieldEncoding.VarintZigZag:
					// The varint is read as uint and then ZigZag-decoded. For example, 1 decodes
					// to -1, 2 to 1, and 3 to -2.
					return ProtoVarint.DecodeZigZag(Read(ProtoWireType.Varint, (out uint value, byte[] buffer, int start, int length) => ProtoVarint.Read(out value, buffer, start, length)));
				case ProtoFieldEncoding.Fixed:
					// A fixed value is read as 4 little-endian bytes from a Fixed32Bit field.
					return Read<int>(ProtoWireType.Fixed32Bit, PrimitiveConverter.ReadFixed32);
				default:
					throw new System.ArgumentException("The encoding isn't allowed here.", nameof(encoding));
			}
		}

		/// <summary>
		/// Reads this current field as enumerable of values of type <see cref="System.Int32"/>.
		/// </summary>
		/// <param name="encoding">The encoding.</param>
		/// <returns>The reader which reads values in packed format.</returns>
		/// <exception cref="ProtoBadMessageException">
		/// The length of this field is less than 0.
		/// </exception>
		/// <exception cref="ProtoTruncatedMessageException">
		/// There is no more data to read.
		/// </exception>
		/// <exception cref="ProtoIncorrectWireTypeException">
		/// The expected wire type doesn't match the actual wire type.
		/// </exception>
		/// <exception cref="System.ArgumentException">
		/// <paramref name="encoding" /> is <see cref="F:ProtoSharp.ProtoFieldEncoding.None" /> or <see cref="F:ProtoSharp.ProtoFieldEncoding.Utf8" /> or <see cref="F:ProtoSharp.ProtoFieldEncoding.Utf16" />;
		/// or it is not a valid <see cref="ProtoSharp.ProtoFieldEncoding" />.
		/// </exception>
		public IEnumerable<int> ToPackedInt32s(ProtoFieldEncoding encoding = ProtoFieldEncoding.Default)
		{
			switch (encoding)
			{
				case ProtoFieldEncoding.Varint:
					return ReadPacked<int>(ProtoVarint.Read);
				case ProtoFieldEncoding.Default:
				case ProtoFieldEncoding.VarintZigZag:
					return ReadPacked<int>(ReadVarint32WithZigZag);
				case ProtoFieldEncoding.Fixed:
					return ReadPacked<int>(PrimitiveConverter.ReadFixed32);
				default:
					throw new System.ArgumentException("The encoding isn't allowed here.", nameof(encoding));
			}
		}

		/// <summary>
		/// Reads this current field as a collection of values of type <see cref="System.Int32"/>.
		/// </summary>
		/// <param name="collection">The collection to accept elements.</param>
		/// <param name="encoding">The encoding.</param>
		/// <returns>The count of elements read.</returns>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="collection" /> is <c>Null</c>.
		/// </exception>
		/// <exception cref="ProtoBadMessageException">
		/// The length of this field is less than 0.
		/// </exception>
		/// <exception cref="ProtoTruncatedMessageException">
		/// There is no more data to read.
		/// </exception>
		/// <exception cref="ProtoIncorrectWireTypeException">
		/// The expected wire type doesn't match the actual wire type.
		/// </exception>
		/// <exception cref="System.ArgumentException">
		/// <paramref name="encoding" /> is <see cref="F:ProtoSharp.ProtoFieldEncoding.None" /> or <see cref="F:ProtoSharp.ProtoFieldEncoding.Utf8" /> or <see cref="F:ProtoSharp.ProtoFieldEncoding.Utf16" />;
		/// or it is not a valid <see cref="ProtoSharp.ProtoFieldEncoding" />.
		/// </exception>
		public int ToPackedInt32s(ICollection<int> collection, ProtoFieldEncoding encoding = ProtoFieldEncoding.Default)
		{
			switch (encoding)
			{
				case ProtoFieldEncoding.Varint:
					return ReadPacked(collection, ProtoVarint.Read);
				case ProtoFieldEncoding.Default:
				case ProtoFieldEncoding.VarintZigZag:
					return ReadPacked(collection, ReadVarint32WithZigZag);
				case ProtoFieldEncoding.Fixed:
					return ReadPacked(collection, PrimitiveConverter.ReadFixed32);
				default:
					throw new System.ArgumentException("The encoding isn't allowed here.", nameof(encoding));
			}
		}

		/// <summary>
		/// Reads this field as a value of type <see cref="System.UInt32"/>.
		/// </summary>
		/// <param name="encoding">The encoding.</param>
		/// <returns>The value.</returns>
		/// <exception cref="System.ArgumentException">
		/// <paramref name="encoding" /> is <see cref="F:ProtoSharp.ProtoFieldEncoding.VarintZigZag" /> or <see cref="F:ProtoSharp.ProtoFieldEncoding.Utf8" />
		/// or <see cref="F:ProtoSharp.ProtoFieldEncoding.Utf16" />;
		/// or it is not a valid <see cref="ProtoSharp.ProtoFieldEncoding" />.
		/// </exception>
		/// <exception cref="ProtoIncorrectWireTypeException">
		/// The expected wire type doesn't match the actual wire type.
		/// </exception>
		/// <exception cref="ProtoTruncatedMessageException">
		/// There is no more data to read.
		/// </exception>
		public uint ToUInt32(ProtoFieldEncoding encoding = ProtoFieldEncoding.Default)
		{
			// For unsigned types, None and Default both mean a plain varint. ZigZag is rejected.
			switch (encoding)
			{
				case ProtoFieldEncoding.None:
				case ProtoFieldEncoding.Default:
				case ProtoFieldEncoding.Varint:
					return Read<uint>(ProtoWireType.Varint, ProtoVarint.Read);
				case ProtoFieldEncoding.Fixed:
					return Read<uint>(ProtoWireType.Fixed32Bit, PrimitiveConverter.ReadFixed32);
				default:
					throw new System.ArgumentException("The encoding isn't allowed here.", nameof(encoding));
			}
		}

		/// <summary>
		/// Reads this current field as enumerable of values of type <see cref="System.UInt32"/>.
		/// </summary>
		/// <param name="encoding">The encoding.</param>
		/// <returns>The reader which reads values in packed format.</returns>
		/// <exception cref="ProtoBadMessageException">
		/// The length of this field is less than 0.
		/// </exception>
		/// <exception cref="ProtoTruncatedMessageException">
		/// There is no more data to read.
		/// </exception>
		/// <exception cref="ProtoIncorrectWireTypeException">
		/// The expected wire type doesn't match the actual wire type.
		/// </exception>
		/// <exception cref="System.ArgumentException">
		/// <paramref name="encoding" /> is <see cref="F:ProtoSharp.ProtoFieldEncoding.VarintZigZag" /> or <see cref="F:ProtoSharp.ProtoFieldEncoding.Utf8" />
		/// or <see cref="F:ProtoSharp.ProtoFieldEncoding.Utf16" />;
		/// or it is not a valid <see cref="ProtoSharp.ProtoFieldEncoding" />.
		/// </exception>
		public IEnumerable<uint> ToPackedUInt32s(ProtoFieldEncoding encoding = ProtoFieldEncoding.Default)
		{
			switch (encoding)
			{
				case ProtoFieldEncoding.None:
				case ProtoFieldEncoding.Default:
				case ProtoFieldEncoding.Varint:
					return ReadPacked<uint>(ProtoVarint.Read);
				case ProtoFieldEncoding.Fixed:
					return ReadPacked<uint>(PrimitiveConverter.ReadFixed32);
				default:
					throw new System.ArgumentException("The encoding isn't allowed here.", nameof(encoding));
			}
		}

		/// <summary>
		/// Reads this current field as a collection of values of type <see cref="System.UInt32"/>.
		/// </summary>
		/// <param name="collection">The collection to accept elements.</param>
		/// <param name="encoding">The encoding.</param>
		/// <returns>The count of elements read.</returns>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="collection" /> is <c>Null</c>.
		/// </exception>
		/// <exception cref="ProtoBadMessageException">
		/// The length of this field is less than 0.
		/// </exception>
		/// <exception cref="ProtoTruncatedMessageException">
		/// There is no more data to read.
		/// </exception>
		/// <exception cref="ProtoIncorrectWireTypeException">
		/// The expected wire type doesn't match the actual wire type.
		/// </exception>
		/// <exception cref="System.ArgumentException">
		/// <paramref name="encoding" /> is <see cref="F:ProtoSharp.ProtoFieldEncoding.VarintZigZag" /> or <see cref="F:ProtoSharp.ProtoFieldEncoding.Utf8" />
		/// or <see cref="F:ProtoSharp.ProtoFieldEncoding.Utf16" />;
		/// or it is not a valid <see cref="ProtoSharp.ProtoFieldEncoding" />.
		/// </exception>
		public int ToPackedUInt32s(ICollection<uint> collection, ProtoFieldEncoding encoding = ProtoFieldEncoding.Default)
		{
			switch (encoding)
			{
				case ProtoFieldEncoding.None:
				case ProtoFieldEncoding.Default:
				case ProtoFieldEncoding.Varint:
					return ReadPacked(collection, ProtoVarint.Read);
				case ProtoFieldEncoding.Fixed:
					return ReadPacked(collection, PrimitiveConverter.ReadFixed32);
				default:
					throw new System.ArgumentException("The encoding isn't allowed here.", nameof(encoding));
			}
		}

		/// <summary>
		/// Reads this field as a value of type <see cref="System.Int64"/>.
		/// </summary>
		/// <param name="encoding">The encoding.</param>
		/// <returns>The value.</returns>
		/// <exception cref="ProtoIncorrectWireTypeException">
		/// The expected wire type doesn't match the actual wire type.
		/// </exception>
		/// <exception cref="ProtoTruncatedMessageException">
		/// There is no more data to read.
		/// </exception>
		public long ToInt64(ProtoFieldEncoding encoding = ProtoFieldEncoding.Default)
		{
			// Same mapping as ToInt32, using 64-bit varints and 8-byte fixed values.
			switch (encoding)
			{
				case ProtoFieldEncoding.Varint:
					return Read<long>(ProtoWireType.Varint, ProtoVarint.Read);
				case ProtoFieldEncoding.Default:
				case ProtoFieldEncoding.VarintZigZag:
					return ProtoVarint.DecodeZigZag(Read(ProtoWireType.Varint, (out ulong value, byte[] buffer, int start, int length) => ProtoVarint.Read(out value, buffer, start, length)));
				case ProtoFieldEncoding.Fixed:
					return Read<long>(ProtoWireType.Fixed64Bit, PrimitiveConverter.ReadFixed64);
				default:
					throw new System.ArgumentException("The encoding isn't allowed here.", nameof(encoding));
			}
		}

		/// <summary>
		/// Reads this current field as enumerable of values of type <see cref="System.Int64"/>.
		/// </summary>
		/// <param name="encoding">The encoding.</param>
		/// <returns>The reader which reads values in packed format.</returns>
		/// <exception cref="ProtoBadMessageException">
		/// The length of this field is less than 0.
		/// </exception>
		/// <exception cref="ProtoTruncatedMessageException">
		/// There is no more data to read.
		/// </exception>
		/// <exception cref="ProtoIncorrectWireTypeException">
		/// The expected wire type doesn't match the actual wire type.
		/// </exception>
		public IEnumerable<long> ToPackedInt64s(ProtoFieldEncoding encoding = ProtoFieldEncoding.Default)
		{
			switch (encoding)
			{
				case ProtoFieldEncoding.Varint:
					return ReadPacked<long>(ProtoVarint.Read);
				case ProtoFieldEncoding.Default:
				case ProtoFieldEncoding.VarintZigZag:
					return ReadPacked<long>(ReadVarint64WithZigZag);
				case ProtoFieldEncoding.Fixed:
					return ReadPacked<long>(PrimitiveConverter.ReadFixed64);
				default:
					throw new System.ArgumentException("The encoding isn't allowed here.", nameof(encoding));
			}
		}

		/// <summary>
		/// Reads this current field as a collection of values of type <see cref="System.Int64"/>.
		/// </summary>
		/// <param name="collection">The collection to accept elements.</param>
		/// <param name="encoding">The encoding.</param>
		/// <returns>The count of elements read.</returns>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="collection" /> is <c>Null</c>.
		/// </exception>
		/// <exception cref="ProtoBadMessageException">
		/// The length of this field is less than 0.
		/// </exception>
		/// <exception cref="ProtoTruncatedMessageException">
		/// There is no more data to read.
		/// </exception>
		/// <exception cref="ProtoIncorrectWireTypeException">
		/// The expected wire type doesn't match the actual wire type.
		/// </exception>
		public int ToPackedInt64s(ICollection<long> collection, ProtoFieldEncoding encoding = ProtoFieldEncoding.Default)
		{
			switch (encoding)
			{
				case ProtoFieldEncoding.Varint:
					return ReadPacked(collection, ProtoVarint.Read);
				case ProtoFieldEncoding.Default:
				case ProtoFieldEncoding.VarintZigZag:
					return ReadPacked(collection, ReadVarint64WithZigZag);
				case ProtoFieldEncoding.Fixed:
					return ReadPacked(collection, PrimitiveConverter.ReadFixed64);
				default:
					throw new System.ArgumentException("The encoding isn't allowed here.", nameof(encoding));
			}
		}

		/// <summary>
		/// Reads this field as a value of type <see cref="System.UInt64"/>.
		/// </summary>
		/// <param name="encoding">The encoding.</param>
		/// <returns>The value.</returns>
		/// <exception cref="System.ArgumentException">
		/// <paramref name="encoding" /> is <see cref="F:ProtoSharp.ProtoFieldEncoding.VarintZigZag" /> or <see cref="F:ProtoSharp.ProtoFieldEncoding.Utf8" />
		/// or <see cref="F:ProtoSharp.ProtoFieldEncoding.Utf16" />;
		/// or it is not a valid <see cref="ProtoSharp.ProtoFieldEncoding" />.
		/// </exception>
		/// <exception cref="ProtoIncorrectWireTypeException">
		/// The expected wire type doesn't match the actual wire type.
		/// </exception>
		/// <exception cref="ProtoTruncatedMessageException">
		/// There is no more data to read.
		/// </exception>
		public ulong ToUInt64(ProtoFieldEncoding encoding = ProtoFieldEncoding.Default)
		{
			switch (encoding)
			{
				case ProtoFieldEncoding.None:
				case ProtoFieldEncoding.Default:
				case ProtoFieldEncoding.Varint:
					return Read<ulong>(ProtoWireType.Varint, ProtoVarint.Read);
				case ProtoFieldEncoding.Fixed:
					return Read<ulong>(ProtoWireType.Fixed64Bit, PrimitiveConverter.ReadFixed64);
				default:
					throw new System.ArgumentException("The encoding isn't allowed here.", nameof(encoding));
			}
		}

		/// <summary>
		/// Reads this current field as enumerable of values of type <see cref="System.UInt64"/>.
		/// </summary>
		/// <param name="encoding">The encoding.</param>
		/// <returns>The reader which reads values in packed format.</returns>
		/// <exception cref="ProtoBadMessageException">
		/// The length of this field is less than 0.
		/// </exception>
		/// <exception cref="ProtoTruncatedMessageException">
		/// There is no more data to read.
		/// </exception>
		/// <exception cref="ProtoIncorrectWireTypeException">
		/// The expected wire type doesn't match the actual wire type.
		/// </exception>
		/// <exception cref="System.ArgumentException">
		/// <paramref name="encoding" /> is <see cref="F:ProtoSharp.ProtoFieldEncoding.VarintZigZag" /> or <see cref="F:ProtoSharp.ProtoFieldEncoding.Utf8" />
		/// or <see cref="F:ProtoSharp.ProtoFieldEncoding.Utf16" />;
		/// or it is not a valid <see cref="ProtoSharp.ProtoFieldEncoding" />.
		/// </exception>
		public IEnumerable<ulong> ToPackedUInt64s(ProtoFieldEncoding encoding = ProtoFieldEncoding.Default)
		{
			switch (encoding)
			{
				case ProtoFieldEncoding.None:
				case ProtoFieldEncoding.Default:
				case ProtoFieldEncoding.Varint:
					return ReadPacked<ulong>(ProtoVarint.Read);
				case ProtoFieldEncoding.Fixed:
					return ReadPacked<ulong>(PrimitiveConverter.ReadFixed64);
				default:
					throw new System.ArgumentException("The encoding isn't allowed here.", nameof(encoding));
			}
		}

		/// <summary>
		/// Reads this current field as a collection of values of type <see cref="System.UInt64"/>.
		/// </summary>
		/// <param name="collection">The collection to accept elements.</param>
		/// <param name="encoding">The encoding.</param>
		/// <returns>The count of elements read.</returns>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="collection" /> is <c>Null</c>.
		/// </exception>
		/// <exception cref="ProtoBadMessageException">
		/// The length of this field is less than 0.
		/// </exception>
		/// <exception cref="ProtoTruncatedMessageException">
		/// There is no more data to read.
		/// </exception>
		/// <exception cref="ProtoIncorrectWireTypeException">
		/// The expected wire type doesn't match the actual wire type.
		/// </exception>
		/// <exception cref="System.ArgumentException">
		/// <paramref name="encoding" /> is <see cref="F:ProtoSharp.ProtoFieldEncoding.VarintZigZag" /> or <see cref="F:ProtoSharp.ProtoFieldEncoding.Utf8" />
		/// or <see cref="F:ProtoSharp.ProtoFieldEncoding.Utf16" />;
		/// or it is not a valid <see cref="ProtoSharp.ProtoFieldEncoding" />.
		/// </exception>
		public int ToPackedUInt64s(ICollection<ulong> collection, ProtoFieldEncoding encoding = ProtoFieldEncoding.Default)
		{
			switch (encoding)
			{
				case ProtoFieldEncoding.None:
				case ProtoFieldEncoding.Default:
				case ProtoFieldEncoding.Varint:
					return ReadPacked(collection, ProtoVarint.Read);
				case ProtoFieldEncoding.Fixed:
					return ReadPacked(collection, PrimitiveConverter.ReadFixed64);
				default:
					throw new System.ArgumentException("The encoding isn't allowed here.", nameof(encoding));
			}
		}

		/// <summary>
		/// Reads this field as a value of type <see cref="System.Boolean"/>.
		/// </summary>
		/// <returns>The value.</returns>
		/// <remarks>
		/// This method doesn't perform any conversion of value.
		/// </remarks>
		/// <exception cref="ProtoIncorrectWireTypeException">
		/// The expected wire type doesn't match the actual wire type.
		/// </exception>
		/// <exception cref="ProtoTruncatedMessageException">
		/// There is no more data to read.
		/// </exception>
		public bool ToBool()
		{
			// The wire type must be Varint, but only the first byte is read. _valueSize is then 1
			// even if the varint is longer.
			return Read<bool>(ProtoWireType.Varint, PrimitiveConverter.ReadBool);
		}

		/// <summary>
		/// Reads this current field as enumerable of values of type <see cref="System.Boolean"/>.
		/// </summary>
		/// <returns>The reader which reads values in packed format.</returns>
		/// <exception cref="ProtoBadMessageException">
		/// The length of this field is less than 0.
		/// </exception>
		/// <exception cref="ProtoTruncatedMessageException">
		/// There is no more data to read.
		/// </exception>
		/// <exception cref="ProtoIncorrectWireTypeException">
		/// The expected wire type doesn't match the actual wire type.
		/// </exception>
		/// <remarks>
		/// This method doesn't perform any conversion of value.
		/// </remarks>
		public IEnumerable<bool> ToPackedBools()
		{
			// Every packed element uses exactly one byte and is true whenever that byte is
			// nonzero.
			return ReadPacked<bool>(PrimitiveConverter.ReadBool);
		}

		/// <summary>
		/// Reads this current field as a collection of values of type <see cref="System.Boolean"/>.
		/// </summary>
		/// <param name="collection">The collection to accept elements.</param>
		/// <returns>The count of elements read.</returns>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="collection" /> is <c>Null</c>.
		/// </exception>
		/// <exception cref="ProtoBadMessageException">
		/// The length of this field is less than 0.
		/// </exception>
		/// <exception cref="ProtoTruncatedMessageException">
		/// There is no more data to read.
		/// </exception>
		/// <exception cref="ProtoIncorrectWireTypeException">
		/// The expected wire type doesn't match the actual wire type.
		/// </exception>
		/// <remarks>
		/// This method doesn't perform any conversion of value.
		/// </remarks>
		public int ToPackedBools(ICollection<bool> collection)
		{
			return ReadPacked(collection, PrimitiveConverter.ReadBool);
		}

		/// <summary>
		/// Reads this current field as a value of type <see cref="System.String"/>.
		/// </summary>
		/// <param name="encoding">The encoding: see the remarks.</param>
		/// <returns>The value.</returns>
		/// <remarks>
		/// <see cref="F:ProtoSharp.ProtoFieldEncoding.Utf16" /> reads UTF-16; any other <paramref name="encoding" /> reads UTF-8.
		/// </remarks>
		/// <exception cref="ProtoIncorrectWireTypeException">
		/// The expected wire type doesn't match the actual wire type.
		/// </exception>
		/// <exception cref="ProtoTruncatedMessageException">
		/// There is no more data to read.
		/// </exception>
		public string ToString(ProtoFieldEncoding encoding = ProtoFieldEncoding.Default)
		{
			// Utf16 uses Encoding.Unicode, which is little-endian UTF-16; every other encoding decodes
			// as UTF-8, as ProtoWriter.WriteString writes it.
			return ReadLengthDelimited((byte[] buffer, int start, int length) => encoding != ProtoFieldEncoding.Utf16 ? Encoding.UTF8.GetString(buffer, start, length) : Encoding.Unicode.GetString(buffer, start, length));
		}

		/// <summary>
		/// Reads this field as a value of type <see cref="byte"/>[].
		/// </summary>
		/// <returns>The value.</returns>
		/// <exception cref="ProtoIncorrectWireTypeException">
		/// The expected wire type doesn't match the actual wire type.
		/// </exception>
		/// <exception cref="ProtoTruncatedMessageException">
		/// There is no more data to read.
		/// </exception>
		public byte[] ToBytes()
		{
			return ReadLengthDelimited((byte[] buffer, int start, int length) =>
			{
				// The bytes are copied so the returned array does not share storage with the
				// reader's buffer.
				byte[] copy = new byte[length];
				System.Array.Copy(buffer, start, copy, 0, length);
				return copy;
			});
		}

		/// <summary>
		/// Reads this field as a value of type <see cref="ProtoBufferRef"/>.
		/// </summary>
		/// <returns>The value.</returns>
		/// <exception cref="ProtoIncorrectWireTypeException">
		/// The expected wire type doesn't match the actual wire type.
		/// </exception>
		/// <exception cref="ProtoTruncatedMessageException">
		/// There is no more data to read.
		/// </exception>
		public ProtoBufferRef ToBytesRef()
		{
			WireFormat.ExpectWireType(_wireType, ProtoWireType.LengthDelimited);
			int lengthSize;
			int length = GetValueLength(out lengthSize);
			// Nothing is copied: the reference shares the reader's buffer. _valueSize is not set
			// here, so ValueSize is computed lazily later.
			return new ProtoBufferRef(Buffer, DataOffset + lengthSize, length);
		}
	}
}

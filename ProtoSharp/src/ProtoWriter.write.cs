/*
 * Serializes values into protobuf-style wire format, appending each field to one OutputBuffer in
 * call order. A scalar field is a key from WireFormat.MakeKey followed by the bytes from a
 * converter. Strings, byte arrays and packed lists go out as key, length and payload. The
 * ProtoFieldEncoding argument picks the converter and wire type, and Default maps to ZigZag for
 * signed integers and to plain varint for unsigned ones. ToBytesBuffer returns a copy of
 * everything written so far.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ProtoSharp
{
    public partial class ProtoWriter
    {
        /// <summary>
        /// The single output stream for this writer. Every Write method appends to it, and nothing
        /// is ever removed.
        /// </summary>
        OutputBuffer _buffer = new OutputBuffer();

        /// <summary>
        /// Emits the key and then the value bytes exactly as given, with no length prefix. The
        /// value's size must therefore follow from the wire type.
        /// </summary>
        private void Write(
            int tag,
            ProtoWireType wireType,
            byte[] value)
        {
            _buffer.Write(WireFormat.MakeKey(tag, wireType));
            _buffer.Write(value);
        }

        private void WriteLengthDelimited(
            int tag,
            byte[] value,
            int length,
            int start = 0)
        {
            // The key is always written, even for an empty payload, so an empty field is still
            // present in the output.
            _buffer.Write(WireFormat.MakeKey(tag, ProtoWireType.LengthDelimited));

            // An empty payload is a single 0 byte for the length, and value is never read, which
            // is why WriteString can pass null here.
            if (length == 0)
            {
                _buffer.Write(0);
                return;
            }

            _buffer.Write(ProtoVarint.ToBytes(length));
            // Copies count bytes starting at start, using OutputBuffer's length-before-start
            // parameter order.
            _buffer.Write(value, length, start);
        }

        public delegate byte[] ValueWriter<T>(T value);

        /// <summary>
        /// Values are encoded into a scratch buffer first, so an exception from the writer delegate
        /// leaves the main output unchanged.
        /// </summary>
        public void WritePacked<T>(int tag, IEnumerable<T> values, ValueWriter<T> writer)
        {
            if (values == null)
            {
                throw new ProtoNullValueException();
            }

            var temp = new OutputBuffer();
            foreach (var v in values)
            {
                temp.Write(writer(v));
            }

            // An empty sequence writes nothing at all, not even the key, so the field is absent
            // from the output.
            if (temp.Length > 0)
            {
                // temp.Buffer can be longer than the bytes written, so temp.Length bounds the
                // copy.
                WriteLengthDelimited(tag, temp.Buffer, temp.Length);
            }
        }

        /// <summary>
        /// Nullable variant: every element must have a value.
        /// </summary>
        public void WritePacked<T>(int tag, IEnumerable<T?> values, ValueWriter<T> writer) where T : struct
        {
            if (values == null)
            {
                throw new ProtoNullValueException();
            }

            var temp = new OutputBuffer();
            foreach (var v in values)
            {
                // A null element throws. The earlier elements are only in the scratch buffer, so
                // nothing reaches the output.
                if (v == null)
                {
                    throw new ProtoNullValueException();
                }
                temp.Write(writer(v.Value));
            }

            if (temp.Length > 0)
            {
                WriteLengthDelimited(tag, temp.Buffer, temp.Length);
            }
        }

        /// <summary>
        /// Returns a copy, so the writer can keep appending without affecting arrays already
        /// returned. If nothing was ever written, the result is the shared empty array.
        /// </summary>
        public byte[] ToBytesBuffer()
        {
            return _buffer.Duplicate();
        }

        public void WriteDouble(int tag, double value)
        {
            // A double is written as Fixed64Bit, with the bytes supplied by PrimitiveConverter.
            Write(tag, ProtoWireType.Fixed64Bit, PrimitiveConverter.GetDoubleBytes(value));
        }

        public void WritePackedDoubles(int tag, IEnumerable<double> values)
        {
            WritePacked(tag, values, PrimitiveConverter.GetDoubleBytes);
        }

        public void WritePackedDoubles(int tag, IEnumerable<double?> values)
        {
            WritePacked(tag, values, PrimitiveConverter.GetDoubleBytes);
        }

        public void WriteFloat(int tag, float value)
        {
            // A float is written as Fixed32Bit.
            Write(tag, ProtoWireType.Fixed32Bit, PrimitiveConverter.GetFloatBytes(value));
        }

        public void WritePackedFloats(int tag, IEnumerable<float> values)
        {
            WritePacked(tag, values, PrimitiveConverter.GetFloatBytes);
        }

        public void WritePackedFloats(int tag, IEnumerable<float?> values)
        {
            WritePacked(tag, values, PrimitiveConverter.GetFloatBytes);
        }

        public void WriteInt8(int tag, byte value, ProtoFieldEncoding encoding = ProtoFieldEncoding.Default)
        {
            // The byte is widened to Int32 and the encoding passed through, so by Default a byte
            // such as 200 takes the ZigZag varint path like any int.
            WriteInt32(tag, value, encoding);
        }

        public void WriteInt32(int tag, Int32 value, ProtoFieldEncoding encoding = ProtoFieldEncoding.Default)
        {
            // Varint writes the value as is, Default and VarintZigZag apply ZigZag before varint,
            // and Fixed writes a Fixed32Bit field. Any other encoding, such as Utf16, throws
            // ArgumentException.
            switch (encoding)
            {
                case ProtoFieldEncoding.Varint:
                    Write(tag, ProtoWireType.Varint, ProtoVarint.ToBytes(value));
                    break;

                case ProtoFieldEncoding.Default:
                case ProtoFieldEncoding.VarintZigZag:
                    Write(tag, ProtoWireType.Varint, ProtoVarint.ToBytes(ProtoVarint.EncodeZigZag(value)));
                    break;

                case ProtoFieldEncoding.Fixed:
                    Write(tag, ProtoWireType.Fixed32Bit, PrimitiveConverter.GetFixed32Bytes(value));
                    break;

                default:
                    throw new ArgumentException("The encoding isn't allowed here.", "encoding");
            }
        }

        public void WritePackedInt32s(int tag, IEnumerable<Int32> values, ProtoFieldEncoding encoding = ProtoFieldEncoding.Default)
        {
            // Same encoding choice as WriteInt32, applied to each element before packing. Every
            // element of one list shares one encoding.
            switch (encoding)
            {
                case ProtoFieldEncoding.Varint:
                    WritePacked(tag, values, ProtoVarint.ToBytes);
                    break;

                case ProtoFieldEncoding.Default:
                case ProtoFieldEncoding.VarintZigZag:
                    WritePacked(tag, values, (value) => ProtoVarint.ToBytes(ProtoVarint.EncodeZigZag(value)));
                    break;

                case ProtoFieldEncoding.Fixed:
                    WritePacked(tag, values, PrimitiveConverter.GetFixed32Bytes);
                    break;

                default:
                    throw new ArgumentException("The encoding isn't allowed here.", "encoding");
            }
        }

        public void WritePackedInt32s(int tag, IEnumerable<Int32?> values, ProtoFieldEncoding encoding = ProtoFieldEncoding.Default)
        {
            // Nullable form of the packed Int32 writer, with the same encoding choice.
            switch (encoding)
            {
                case ProtoFieldEncoding.Varint:
                    WritePacked(tag, values, ProtoVarint.ToBytes);
                    break;

                case ProtoFieldEncoding.Default:
                case ProtoFieldEncoding.VarintZigZag:
                    WritePacked(tag, values, (value) => ProtoVarint.ToBytes(ProtoVarint.EncodeZigZag(value)));
                    break;

                case ProtoFieldEncoding.Fixed:
                    WritePacked(tag, values, PrimitiveConverter.GetFixed32Bytes);
                    break;

                default:
                    throw new ArgumentException("The encoding isn't allowed here.", "encoding");
            }
        }

        public void WriteUInt32(int tag, UInt32 value, ProtoFieldEncoding encoding = ProtoFieldEncoding.Default)
        {
            // Unsigned values have no ZigZag step, so Varint, Default and VarintZigZag all produce
            // the same bytes.
            switch (encoding)
            {
                case ProtoFieldEncoding.Varint:
                case ProtoFieldEncoding.Default:
                case ProtoFieldEncoding.VarintZigZag:
                    Write(tag, ProtoWireType.Varint, ProtoVarint.ToBytes(value));
                    break;

                case ProtoFieldEncoding.Fixed:
                    // Fixed gives a Fixed32Bit field, matching the signed Fixed case.
                    Write(tag, ProtoWireType.Fixed32Bit, PrimitiveConverter.GetFixed32Bytes(value));
                    break;

                default:
                    throw new ArgumentException("The encoding isn't allowed here.", "encoding");
            }
        }

        public void WritePackedUInt32s(int tag, IEnumerable<UInt32> values, ProtoFieldEncoding encoding = ProtoFieldEncoding.Default)
        {
            // All three varint encodings map to the same converter here as well, for every
            // element.
            switch (encoding)
            {
                case ProtoFieldEncoding.Varint:
                case ProtoFieldEncoding.Default:
                case ProtoFieldEncoding.VarintZigZag:
                    WritePacked(tag, values, ProtoVarint.ToBytes);
                    break;

                case ProtoFieldEncoding.Fixed:
                    WritePacked(tag, values, PrimitiveConverter.GetFixed32Bytes);
                    break;

                default:
                    throw new ArgumentException("The encoding isn't allowed here.", "encoding");
            }
        }

        public void WritePackedUInt32s(int tag, IEnumerable<UInt32?> values, ProtoFieldEncoding encoding = ProtoFieldEncoding.Default)
        {
            // Nullable form of the packed UInt32 writer, with the same rules.
            switch (encoding)
            {
                case ProtoFieldEncoding.Varint:
                case ProtoFieldEncoding.Default:
                case ProtoFieldEncoding.VarintZigZag:
                    WritePacked(tag, values, ProtoVarint.ToBytes);
                    break;

                case ProtoFieldEncoding.Fixed:
                    WritePacked(tag, values, PrimitiveConverter.GetFixed32Bytes);
                    break;

                default:
                    throw new ArgumentException("The encoding isn't allowed here.", "encoding");
            }
        }

        public void WriteInt64(int tag, Int64 value, ProtoFieldEncoding encoding = ProtoFieldEncoding.Default)
        {
            // Same choice as WriteInt32, but Fixed writes a Fixed64Bit field with the 64-bit
            // converters.
            switch (encoding)
            {
                case ProtoFieldEncoding.Varint:
                    Write(tag, ProtoWireType.Varint, ProtoVarint.ToBytes(value));
                    break;

                case ProtoFieldEncoding.Default:
                case ProtoFieldEncoding.VarintZigZag:
                    Write(tag, ProtoWireType.Varint, ProtoVarint.ToBytes(ProtoVarint.EncodeZigZag(value)));
                    break;

                case ProtoFieldEncoding.Fixed:
                    Write(tag, ProtoWireType.Fixed64Bit, PrimitiveConverter.GetFixed64Bytes(value));
                    break;

                default:
                    throw new ArgumentException("The encoding isn't allowed here.", "encoding");
            }
        }

        public void WritePackedInt64s(int tag, IEnumerable<Int64> values, ProtoFieldEncoding encoding = ProtoFieldEncoding.Default)
        {
            // Packed 64-bit signed values, encoded per element as in WriteInt64.
            switch (encoding)
            {
                case ProtoFieldEncoding.Varint:
                    WritePacked(tag, values, ProtoVarint.ToBytes);
                    break;

                case ProtoFieldEncoding.Default:
                case ProtoFieldEncoding.VarintZigZag:
                    WritePacked(tag, values, (value) => ProtoVarint.ToBytes(ProtoVarint.EncodeZigZag(value)));
                    break;

                case ProtoFieldEncoding.Fixed:
                    WritePacked(tag, values, PrimitiveConverter.GetFixed64Bytes);
                    break;

                default:
                    throw new ArgumentException("The encoding isn't allowed here.", "encoding");
            }
        }

        public void WritePackedInt64s(int tag, IEnumerable<Int64?> values, ProtoFieldEncoding encoding = ProtoFieldEncoding.Default)
        {
            // Nullable form of the packed Int64 writer.
            switch (encoding)
            {
                case ProtoFieldEncoding.Varint:
                    WritePacked(tag, values, ProtoVarint.ToBytes);
                    break;

                case ProtoFieldEncoding.Default:
                case ProtoFieldEncoding.VarintZigZag:
                    WritePacked(tag, values, (value) => ProtoVarint.ToBytes(ProtoVarint.EncodeZigZag(value)));
                    break;

                case ProtoFieldEncoding.Fixed:
                    WritePacked(tag, values, PrimitiveConverter.GetFixed64Bytes);
                    break;

                default:
                    throw new ArgumentException("The encoding isn't allowed here.", "encoding");
            }
        }

        public void WriteUInt64(int tag, UInt64 value, ProtoFieldEncoding encoding = ProtoFieldEncoding.Default)
        {
            // As with UInt32, every varint encoding writes the raw unsigned varint, and Fixed
            // writes Fixed64Bit.
            switch (encoding)
            {
                case ProtoFieldEncoding.Varint:
                case ProtoFieldEncoding.Default:
                case ProtoFieldEncoding.VarintZigZag:
                    Write(tag, ProtoWireType.Varint, ProtoVarint.ToBytes(value));
                    break;

                case ProtoFieldEncoding.Fixed:
                    Write(tag, ProtoWireType.Fixed64Bit, PrimitiveConverter.GetFixed64Bytes(value));
                    break;

                default:
                    throw new ArgumentException("The encoding isn't allowed here.", "encoding");
            }
        }

        public void WritePackedUInt64s(int tag, IEnumerable<UInt64> values, ProtoFieldEncoding encoding = ProtoFieldEncoding.Default)
        {
            // Packed 64-bit unsigned values, encoded per element as in WriteUInt64.
            switch (encoding)
            {
                case ProtoFieldEncoding.Varint:
                case ProtoFieldEncoding.Default:
                case ProtoFieldEncoding.VarintZigZag:
                    WritePacked(tag, values, ProtoVarint.ToBytes);
                    break;

                case ProtoFieldEncoding.Fixed:
                    WritePacked(tag, values, PrimitiveConverter.GetFixed64Bytes);
                    break;

                default:
                    throw new ArgumentException("The encoding isn't allowed here.", "encoding");
            }
        }

        public void WritePackedUInt64s(int tag, IEnumerable<UInt64?> values, ProtoFieldEncoding encoding = ProtoFieldEncoding.Default)
        {
            // Nullable form of the packed UInt64 writer.
            switch (encoding)
            {
                case ProtoFieldEncoding.Varint:
                case ProtoFieldEncoding.Default:
                case ProtoFieldEncoding.VarintZigZag:
                    WritePacked(tag, values, ProtoVarint.ToBytes);
                    break;

                case ProtoFieldEncoding.Fixed:
                    WritePacked(tag, values, PrimitiveConverter.GetFixed64Bytes);
                    break;

                default:
                    throw new ArgumentException("The encoding isn't allowed here.", "encoding");
            }
        }

        public void WriteBool(int tag, bool value)
        {
            // A bool is written with the Varint wire type, using PrimitiveConverter's bytes.
            Write(tag, ProtoWireType.Varint, PrimitiveConverter.GetBoolBytes(value));
        }

        public void WritePackedBools(int tag, IEnumerable<bool> values)
        {
            // Packed bools use the same converter for each element.
            WritePacked(tag, values, PrimitiveConverter.GetBoolBytes);
        }

        public void WritePackedBools(int tag, IEnumerable<bool?> values)
        {
            WritePacked(tag, values, PrimitiveConverter.GetBoolBytes);
        }

        /// <summary>
        /// Null throws. Utf16 writes UTF-16 little-endian; any other encoding writes UTF-8.
        /// </summary>
        public void WriteString(int tag, string value, ProtoFieldEncoding encoding = ProtoFieldEncoding.Default)
        {
            if (value == null)
            {
                throw new ProtoNullValueException();
            }

            // An empty string becomes key plus a zero length, with no encoder call.
            if (value.Length == 0)
            {
                WriteLengthDelimited(tag, null, 0);
                return;
            }

            byte[] temp = null;

            switch (encoding)
            {
                // Only Utf16 changes the byte form. Every other ProtoFieldEncoding value falls
                // through to UTF-8 and does not throw.
                case ProtoFieldEncoding.Utf16:
                    temp = Encoding.Unicode.GetBytes(value);
                    break;

                default:
                    temp = Encoding.UTF8.GetBytes(value);
                    break;
            }

            // The length prefix counts encoded bytes, not characters. For example, "Hello" in
            // UTF-8 has length 5, and in Utf16 it has length 10.
            WriteLengthDelimited(tag, temp, temp.Length);
        }

        public void WriteBytes(int tag, byte[] value)
        {
            if (value == null)
            {
                throw new ProtoNullValueException();
            }

            WriteLengthDelimited(tag, value, value.Length);
        }

        public void WriteBytes(
            int tag,
            byte[] value,
            int start,
            int count)
        {
            if (value == null)
            {
                throw new ProtoNullValueException();
            }

            // start must index an existing byte. For example, start 5 on a 5-byte array throws.
            if (start < 0 || start >= value.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }

            // The range must end within the array. For example, start 2 and count 3 on a 5-byte
            // array end exactly at 5 and pass, while count 4 throws.
            if (count < 0 || start + count > value.Length)
            {
                throw new ArgumentOutOfRangeException("count");
            }

            // A count of 0 writes the key and a single zero length byte.
            WriteLengthDelimited(tag, value, count, start);
        }
    }
}

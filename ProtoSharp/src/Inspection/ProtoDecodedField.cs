/*
 * Holds one decoded protobuf field and reads its raw payload as typed values. Code in the same
 * assembly fills the properties through their internal setters. Every As* decoder first passes
 * ValidWireTypeAndLength, which checks wire type, offset and size, and then hands the bytes to
 * PrimitiveConverter or ProtoVarint. FormatValueString tries several readings of the payload to
 * build the text that ValueString caches. ToString decodes the payload as one chosen field type
 * through FormatValue, and FormatDecodeError turns negative codes into readable text.
 */
using System;
using System.Globalization;
using System.Text;

namespace ProtoSharp.Inspection {

    public class ProtoDecodedField {

        public int Offset {
            get { return _offset; }
            internal set { _offset = value; }
        }
        public int Tag {
            get { return _tag; }
            internal set { _tag = value; }
        }
        public ProtoWireType WireType {
            get { return _wireType; }
            internal set { _wireType = value; }
        }
        /// <summary>
        /// Payload size that every decoder treats as the end of the data. Decoders pass _length -
        /// offset as the count of available bytes, and this value is not compared with Value.Length
        /// here.
        /// </summary>
        public int Length {
            get { return _length; }
            internal set { _length = value; }
        }
        public int LengthOffset {
            get { return _lengthOffset; }
            internal set { _lengthOffset = value; }
        }
        /// <summary>
        /// Raw payload bytes. The offset argument of each As* method indexes into this array from
        /// 0.
        /// </summary>
        public byte[] Value {
            get { return _value; }
            internal set { _value = value; }
        }
        /// <summary>
        /// Built on first read and then cached. FormatValueString returns an empty string rather
        /// than null when nothing decodes, so that empty text is cached too and is not rebuilt.
        /// Text set through the internal setter takes the place of the formatted value.
        /// </summary>
        public string ValueString {
            get
            {
                if (_valueString == null) {
                    _valueString = FormatValueString();
                }
                return _valueString;
            }

            internal set { _valueString = value; }
        }
        public int ValueOffset {
            get { return _valueOffset; }
            internal set { _valueOffset = value; }
        }

        /// <summary>
        /// Decoders share one contract: a non-negative return is the number of bytes consumed, a
        /// negative one is a ProtoFieldDecodingError code, and the out value is reset to its
        /// default on failure.
        /// </summary>
        public int AsBool(out bool value, int offset = 0) {
            // A varint needs at least one byte, so the expected length is 1.
            int result = ValidWireTypeAndLength(ProtoWireType.Varint, offset, 1);
            if (result == 0) {
                return PrimitiveConverter.ReadBool(out value, _value, offset, _length - offset);
            }
            value = false;
            return result;
        }

        public int AsDouble(out double value, int offset = 0) {
            int result = ValidWireTypeAndLength(ProtoWireType.Fixed64Bit, offset, 8);
            if (result == 0) {
                result = PrimitiveConverter.ReadDouble(out value, _value, offset, _length - offset);
                // A NaN payload counts as a failure even though its bytes were read: value goes
                // back to 0 and the byte count is replaced by the NaN code.
                if (!double.IsNaN(value)) {
                    return result;
                }
                result = (int)ProtoFieldDecodingError.NaN;
            }
            value = 0;
            return result;
        }

        public int AsFloat(out float value, int offset = 0) {
            // Same flow as AsDouble, but with a 4-byte Fixed32Bit payload.
            int result = ValidWireTypeAndLength(ProtoWireType.Fixed32Bit, offset, 4);
            if (result == 0) {
                result = PrimitiveConverter.ReadFloat(out value, _value, offset, _length - offset);
                if (!float.IsNaN(value)) {
                    return result;
                }
                result = (int)ProtoFieldDecodingError.NaN;
            }
            value = 0;
            return result;
        }

        /// <summary>
        /// For signed types Default means zigzag, so a plain varint must be asked for with Varint.
        /// Fixed needs four bytes with wire type Fixed32Bit. Any encoding not listed, such as Utf8,
        /// leaves result at InvalidEncoding.
        /// </summary>
        public int AsInt32(ProtoFieldEncoding encoding, out int value, int offset = 0) {
            int result = (int)ProtoFieldDecodingError.InvalidEncoding;
            switch (encoding) {
            case ProtoFieldEncoding.Default:
            case ProtoFieldEncoding.VarintZigZag:
                if ((result = ValidWireTypeAndLength(ProtoWireType.Varint, offset, 1)) == 0) {
                    uint uvalue;
                    // The zigzag step is applied after the read, and the read's own return value
                    // is passed through unchanged.
                    var resultTmp = ProtoVarint.Read(out uvalue, _value, offset, _length - offset);
                    value = ProtoVarint.DecodeZigZag(uvalue);
                    return resultTmp;
                }
                break;
            case ProtoFieldEncoding.Varint:
                if ((result = ValidWireTypeAndLength(ProtoWireType.Varint, offset, 1)) == 0) {
                    return ProtoVarint.Read(out value, _value, offset, _length - offset);
                }
                break;
            case ProtoFieldEncoding.Fixed:
                if ((result = ValidWireTypeAndLength(ProtoWireType.Fixed32Bit, offset, 4)) == 0) {
                    return PrimitiveConverter.ReadFixed32(out value, _value, offset, _length - offset);
                }
                break;
            }
            value = 0;
            return result;
        }

        /// <summary>
        /// For unsigned types, Default, Varint and VarintZigZag all share one plain varint read,
        /// and no zigzag step is applied.
        /// </summary>
        public int AsUInt32(ProtoFieldEncoding encoding, out uint value, int offset = 0) {
            int result = (int)ProtoFieldDecodingError.InvalidEncoding;
            switch (encoding) {
            case ProtoFieldEncoding.Default:
            case ProtoFieldEncoding.Varint:
            case ProtoFieldEncoding.VarintZigZag:
                if ((result = ValidWireTypeAndLength(ProtoWireType.Varint, offset, 1)) == 0) {
                    return ProtoVarint.Read(out value, _value, offset, _length - offset);
                }
                break;
            case ProtoFieldEncoding.Fixed:
                if ((result = ValidWireTypeAndLength(ProtoWireType.Fixed32Bit, offset, 4)) == 0) {
                    return PrimitiveConverter.ReadFixed32(out value, _value, offset, _length - offset);
                }
                break;
            }
            value = 0;
            return result;
        }

        /// <summary>
        /// Mirrors AsInt32 with 64-bit values, except that Fixed needs eight bytes and wire type
        /// Fixed64Bit.
        /// </summary>
        public int AsInt64(ProtoFieldEncoding encoding, out long value, int offset = 0) {
            int result = (int)ProtoFieldDecodingError.InvalidEncoding;
            switch (encoding) {
            case ProtoFieldEncoding.Default:
            case ProtoFieldEncoding.VarintZigZag:
                if ((result = ValidWireTypeAndLength(ProtoWireType.Varint, offset, 1)) == 0) {
                    ulong uvalue;
                    var resultTmp = ProtoVarint.Read(out uvalue, _value, offset, _length - offset);
                    value = ProtoVarint.DecodeZigZag(uvalue);
                    return resultTmp;
                }
                break;
            case ProtoFieldEncoding.Varint:
                if ((result = ValidWireTypeAndLength(ProtoWireType.Varint, offset, 1)) == 0) {
                    return ProtoVarint.Read(out value, _value, offset, _length - offset);
                }
                break;
            case ProtoFieldEncoding.Fixed:
                if ((result = ValidWireTypeAndLength(ProtoWireType.Fixed64Bit, offset, 8)) == 0) {
                    return PrimitiveConverter.ReadFixed64(out value, _value, offset, _length - offset);
                }
                break;
            }
            value = 0;
            return result;
        }

        /// <summary>
        /// Unsigned 64-bit counterpart of AsUInt32. Fixed needs eight bytes with Fixed64Bit.
        /// </summary>
        public int AsUInt64(ProtoFieldEncoding encoding, out ulong value, int offset = 0) {
            int result = (int)ProtoFieldDecodingError.InvalidEncoding;
            switch (encoding) {
            case ProtoFieldEncoding.Default:
            case ProtoFieldEncoding.Varint:
            case ProtoFieldEncoding.VarintZigZag:
                if ((result = ValidWireTypeAndLength(ProtoWireType.Varint, offset, 1)) == 0) {
                    return ProtoVarint.Read(out value, _value, offset, _length - offset);
                }
                break;
            case ProtoFieldEncoding.Fixed:
                if ((result = ValidWireTypeAndLength(ProtoWireType.Fixed64Bit, offset, 8)) == 0) {
                    return PrimitiveConverter.ReadFixed64(out value, _value, offset, _length - offset);
                }
                break;
            }
            value = 0;
            return result;
        }

        /// <summary>
        /// Always decodes the whole payload from index 0 and returns _length, so it takes no
        /// offset. Default selects UTF-16 (Encoding.Unicode), not UTF-8. An empty payload returns
        /// 0.
        /// </summary>
        public int AsString(ProtoFieldEncoding encoding, out string value) {
            int result = (int)ProtoFieldDecodingError.InvalidEncoding;
            switch (encoding) {
            case ProtoFieldEncoding.Utf8:
                // Expected length 0 lets any length pass the size and offset checks, so an empty
                // payload reads as an empty string.
                if ((result = ValidWireTypeAndLength(ProtoWireType.LengthDelimited, 0, 0)) == 0) {
                    try {
                        value = Encoding.UTF8.GetString(_value, 0, _length);
                        return _length;
                    } catch (DecoderFallbackException) {
                        result = (int)ProtoFieldDecodingError.InvalidCharacter;
                    }
                }
                break;
            case ProtoFieldEncoding.Default:
            case ProtoFieldEncoding.Utf16:
                // Default falls through to this UTF-16 branch, with the same checks as the UTF-8
                // branch.
                if ((result = ValidWireTypeAndLength(ProtoWireType.LengthDelimited, 0, 0)) == 0) {
                    try {
                        value = Encoding.Unicode.GetString(_value, 0, _length);
                        return _length;
                    } catch (DecoderFallbackException) {
                        result = (int)ProtoFieldDecodingError.InvalidCharacter;
                    }
                }
                break;
            }
            value = null;
            return result;
        }

        /// <summary>
        /// Returns a new array holding the first _length bytes, so a caller can change it without
        /// touching Value. An empty payload gives an empty array and a return of 0.
        /// </summary>
        public int AsBytes(out byte[] value) {
            int result = ValidWireTypeAndLength(ProtoWireType.LengthDelimited, 0, 0);
            if (result == 0) {
                value = new byte[_length];
                Array.Copy(_value, 0, value, 0, _length);
                return _length;
            }
            value = null;
            return result;
        }

        /// <summary>
        /// Shared gate for all decoders. It checks, in this order, that a payload exists, the wire
        /// type, the offset and the remaining size. Only a return of 0 lets the read go ahead;
        /// anything else is handed back as the error code.
        /// </summary>
        private int ValidWireTypeAndLength(ProtoWireType expectedWireType, int offset, int expectedLength) {
            if (_value == null) {
                return (int)ProtoFieldDecodingError.Null;
            }
            // A LengthDelimited field passes for any expected wire type, so values inside a
            // length-delimited payload can be decoded at any offset.
            if (_wireType != expectedWireType && _wireType != ProtoWireType.LengthDelimited) {
                return (int)ProtoFieldDecodingError.ExpectedWireType;
            }
            // The offset must point inside the payload; offset equal to _length is allowed only
            // when expectedLength is 0, so an empty length-delimited field can be read.
            if (offset < 0 || offset > _length || (offset == _length && expectedLength > 0)) {
                return (int)ProtoFieldDecodingError.InvalidOffset;
            }
            // Example: with _length 10, an offset of 8 and an 8-byte double, 10 - 8 = 2 is less
            // than 8, giving NoEnoughData. An offset of 10 with expectedLength 1 has already
            // failed above as InvalidOffset.
            if (_length - offset < expectedLength) {
                return (int)ProtoFieldDecodingError.NoEnoughData;
            }
            return 0;
        }

        /// <summary>
        /// Lists every reading of the payload that decodes, joined by ", ", in the form int(5),
        /// uint(5). Wire types without a case, LengthDelimited among them, give an empty string, as
        /// does a payload where nothing decodes.
        /// </summary>
        private string FormatValueString() {
            StringBuilder result = new StringBuilder();
            switch (_wireType) {
            case ProtoWireType.Varint: {
                    long vint;
                    // Varint and VarintZigZag are named explicitly because Default would mean
                    // zigzag for AsInt64. Both signed readings and the unsigned one are shown side
                    // by side.
                    if (AsInt64(ProtoFieldEncoding.Varint, out vint) > 0) {
                        result.AppendFormat("{0}({1})", "int", vint);
                    }
                    if (AsInt64(ProtoFieldEncoding.VarintZigZag, out vint) > 0) {
                        if (result.Length > 0) { result.Append(", "); }
                        result.AppendFormat("{0}({1})", "int_zz", vint);
                    }
                    ulong vuint;
                    if (AsUInt64(ProtoFieldEncoding.Varint, out vuint) > 0) {
                        if (result.Length > 0) { result.Append(", "); }
                        result.AppendFormat("{0}({1})", "uint", vuint);
                    }
                } break;
            case ProtoWireType.Fixed32Bit: {
                    int v32;
                    if (AsInt32(ProtoFieldEncoding.Fixed, out v32) > 0) {
                        result.AppendFormat("{0}({1})", "int32", v32);
                    }
                    uint uv32;
                    if (AsUInt32(ProtoFieldEncoding.Fixed, out uv32) > 0) {
                        if (result.Length > 0 ) { result.Append(", "); }
                        result.AppendFormat("{0}({1})", "int32", uv32);
                    }
                    float vf;
                    // The float reading is kept on any non-negative return, while the integer
                    // readings need a positive byte count.
                    if (AsFloat(out vf) >= 0) {
                        if (result.Length > 0) { result.Append(", "); }
                        result.AppendFormat("{0}({1})", "float", vf);
                    }
                } break;
            case ProtoWireType.Fixed64Bit: {
                    long v64;
                    if (AsInt64(ProtoFieldEncoding.Fixed, out v64) > 0) {
                        result.AppendFormat("{0}({1})", "int64", v64);
                    }
                    ulong uv64;
                    if (AsUInt64(ProtoFieldEncoding.Fixed, out uv64) > 0) {
                        if (result.Length > 0) { result.Append(", "); }
                        result.AppendFormat("{0}({1})", "int64", uv64);
                    }
                    double vd;
                    if (AsDouble(out vd) > 0) {
                        if (result.Length > 0) { result.Append(", "); }
                        result.AppendFormat("{0}({1})", "double", vd);
                    }
                } break;
            }
            return result.ToString();
        }

        /// <summary>
        /// Decodes the payload at offset as the requested field type, puts display text in result
        /// and returns the decoder's code. The caller gets both the bytes consumed and the text,
        /// and the text explains the error on failure. String and Bytes ignore offset and always
        /// cover the whole payload.
        /// </summary>
        public int ToString(ProtoFieldType type, ProtoFieldEncoding encoding, int offset, out string result) {
            switch (type) {
            case ProtoFieldType.Bool:
                return FormatValue<bool>(offset, out result,
                    delegate(out bool v, int o) { return AsBool(out v, o); },
                    delegate(bool v) { return v ? "true" : "false"; });
            case ProtoFieldType.Double:
                return FormatValue<double>(offset, out result,
                    delegate(out double v, int o) { return AsDouble(out v, o); },
                    delegate(double v) { return v.ToString(CultureInfo.InvariantCulture); });
            case ProtoFieldType.Float:
                return FormatValue<float>(offset, out result,
                    delegate(out float v, int o) { return AsFloat(out v, o); },
                    delegate(float v) { return v.ToString(CultureInfo.InvariantCulture); });
            case ProtoFieldType.Int32:
                return FormatValue<int>(offset, out result,
                    delegate(out int v, int o) { return AsInt32(encoding, out v, o); },
                    delegate(int v) { return v.ToString(CultureInfo.InvariantCulture); });
            case ProtoFieldType.UInt32:
                return FormatValue<uint>(offset, out result,
                    delegate(out uint v, int o) { return AsUInt32(encoding, out v, o); },
                    delegate(uint v) { return v.ToString(CultureInfo.InvariantCulture); });
            case ProtoFieldType.Int64:
                return FormatValue<long>(offset, out result,
                    delegate(out long v, int o) { return AsInt64(encoding, out v, o); },
                    delegate(long v) { return v.ToString(CultureInfo.InvariantCulture); });
            case ProtoFieldType.UInt64:
                return FormatValue<ulong>(offset, out result,
                    delegate(out ulong v, int o) { return AsUInt64(encoding, out v, o); },
                    delegate(ulong v) { return v.ToString(CultureInfo.InvariantCulture); });
            case ProtoFieldType.String:
                return FormatValue<string>(offset, out result,
                    delegate(out string v, int o) { return AsString(encoding, out v); },
                    delegate(string v) { return v; });
            case ProtoFieldType.Bytes:
                return FormatValue<byte[]>(offset, out result,
                    delegate(out byte[] v, int o) { return AsBytes(out v); },
                    delegate(byte[] v) { return ProtoInspector.BytesToString(v); });
            // Types not listed give null text and report the rest of the payload as consumed: with
            // _length 12 and offset 4 the return is 8.
            default: 
                result = null;
                return _length - offset;
            }
        }
        
        /// <summary>
        /// Own delegate types are needed because the decoders return their value through an out
        /// parameter, which Func cannot express.
        /// </summary>
        private delegate int ConvertType<T>(out T value, int offset);
        private delegate string FormatType<T>(T value);

        /// <summary>
        /// Runs converter, then either formatter or FormatDecodeError, and returns the converter's
        /// code unchanged.
        /// </summary>
        private int FormatValue<T>(int offset, out string result, ConvertType<T> converter, FormatType<T> formatter)
        {
            T value;
            int decodingResult = converter(out value, offset);
            // Any return of 0 or below goes to FormatDecodeError instead of formatter, and that
            // includes the 0 returned for an empty string or byte payload.
            if (decodingResult <= 0) {
                result = FormatDecodeError(decodingResult, offset);
            } else {
                result = formatter(value);
            }
            return decodingResult;
        }

        /// <summary>
        /// Turns each code into a message in parentheses. The wire-type and offset messages include
        /// the current wire type and the offset that was asked for.
        /// </summary>
        private string FormatDecodeError(int error, int offset) {
            switch ((ProtoFieldDecodingError)error) {
            case ProtoFieldDecodingError.None: return "(unknown)";
            case ProtoFieldDecodingError.Null: return "(null)";
            case ProtoFieldDecodingError.ExpectedWireType: return string.Format(CultureInfo.InvariantCulture, "(unexpected wire type: {0})", _wireType);
            case ProtoFieldDecodingError.InvalidOffset: return string.Format(CultureInfo.InvariantCulture, "(invalid offset: {0})", offset);
            case ProtoFieldDecodingError.NoEnoughData: return "(no enough data)";
            case ProtoFieldDecodingError.NaN: return "(not a number)";
            case ProtoFieldDecodingError.InvalidCharacter: return "(invalid character)";
            default:
                // Negative codes not listed print their number, and a non-negative code not listed
                // gives an empty string.
                if (error < 0) {
                    return string.Format(CultureInfo.InvariantCulture, "(unknown error: {0})", error);                    
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Offset, LengthOffset and ValueOffset are only stored and returned here, and no decoder
        /// reads them. The decoders index _value from 0 plus their own offset argument.
        /// </summary>
        private int _offset, _tag, _length, _lengthOffset, _valueOffset;
        private ProtoWireType _wireType;
        private byte[] _value;
        private string _valueString;
    }
}

/*
 * Packs a field's description into one integer. The low 4 bits hold a type code, bits 4–10 are
 * independent flags, bits 12–15 a field type and bits 16–19 an encoding.
 */
using System;


namespace ProtoSharp.Inspection
{
	[Flags]
	internal enum MetaFieldFlag
	{
		Default = 0x00000000,

		/// <summary>
		/// Values 1–15 are codes, not bits: mask with CSTypeMask and compare, since e.g. CSTypeChar
		/// (3) equals CSTypeByte | CSTypeSByte bitwise.
		/// </summary>
		CSTypeByte = 0x00000001,
		CSTypeSByte = 0x00000002,
		CSTypeChar = 0x00000003,
		CSTypeShort = 0x00000004,
		CSTypeUShort = 0x00000005,
		CSTypeInt = 0x00000006,
		CSTypeUInt = 0x00000007,
		CSTypeLong = 0x00000008,
		CSTypeULong = 0x00000009,
		CSTypeFloat = 0x0000000A,
		CSTypeDouble = 0x0000000B,
		CSTypeDecimal = 0x0000000C,
		CSTypeBool = 0x0000000D,
		CSTypeString = 0x0000000E,
		CSTypeBytes = 0x0000000F,
		CSTypeMask = 0x0000000F,

		IsRequired = 0x00000010,
		IsRepeated = 0x00000020,
		IsPacked = 0x00000040,
		IsCustomCollection = 0x00000080,
		IsEnum = 0x00000100,
		IsCustomSerializing = 0x00000200,
		IsNullable = 0x00000400,

		FieldTypeMask = 0x0000f000,
		/// <summary>
		/// Shift count, not a flag: (flags &amp; FieldTypeMask) &gt;&gt; 12 extracts the stored
		/// field-type value.
		/// </summary>
		FieldTypeLsh = 12,

		FieldEncodingMark = 0x000F0000,
		FieldEncodingLsh = 16,
	}
}

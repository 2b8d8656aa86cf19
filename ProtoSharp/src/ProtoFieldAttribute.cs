using System;

namespace ProtoSharp
{
	/// <summary>
	/// Indicates a field in a class or struct.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class ProtoFieldAttribute : Attribute
	{
		private int _tag;
		/// <summary>
		/// Unless a caller sets Rule, a field is Required.
		/// </summary>
		private ProtoFieldRule _rule = ProtoFieldRule.Required;
		private ProtoFieldType _type;
		private ProtoFieldEncoding _encoding;

		public ProtoFieldAttribute(int tag)
		{
			_tag = tag;
		}

		public ProtoFieldAttribute()
		{
		}

		/// <summary>
		/// Gets the tag of the field.
		/// </summary>
		public int Tag
		{
			get
			{
				return _tag;
			}
		}

		/// <summary>
		/// Gets or sets the tag of the field.
		/// </summary>
		public int FieldNumber
		{
			get { return _tag; }
			set { _tag = value; }
		}

		/// <summary>
		/// Gets or sets the rule of the field.
		/// </summary>
		public ProtoFieldRule Rule
		{
			get { return _rule; }
			set { _rule = value; }
		}

		/// <summary>
		/// Type is internal, so it can be set only inside this library and not from an attribute
		/// usage.
		/// </summary>
		internal ProtoFieldType Type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// Gets or sets the encoding of the field.
		/// </summary>
		public ProtoFieldEncoding Encoding
		{
			get { return _encoding; }
			set { _encoding = value; }
		}
	}
}

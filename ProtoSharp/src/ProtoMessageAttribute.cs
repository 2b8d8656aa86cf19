using System;

namespace ProtoSharp
{
	/// <summary>
	/// Indicates a class or struct is a protocol buffer message.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
	public class ProtoMessageAttribute : Attribute
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoMessageAttribute"/> class.
		/// </summary>
		public ProtoMessageAttribute()
		{
		}
	}
}

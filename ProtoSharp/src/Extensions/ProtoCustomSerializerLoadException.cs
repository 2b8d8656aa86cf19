/*
 * Exception thrown when a custom serializer can't be registered; its formatting constructors use
 * the invariant culture, so numbers and dates in the message don't vary with the current culture.
 */
using System;
using System.Globalization;


namespace ProtoSharp.Extensions
{
	// *DESIGN* ProtoSerializer.Extensions.ProtoCustomSerializerLoadException
	[Serializable]
	public class ProtoCustomSerializerLoadException : ProtoException
	{
		public ProtoCustomSerializerLoadException()
			: base()
		{
		}

		/// <summary>
		/// format follows String.Format rules, so a malformed format string throws FormatException
		/// before this exception is created.
		/// </summary>
		public ProtoCustomSerializerLoadException(string format, params object[] args)
			: base(String.Format(CultureInfo.InvariantCulture, format, args))
		{
		}

		public ProtoCustomSerializerLoadException(Exception innerException, string format, params object[] args)
			: base(String.Format(CultureInfo.InvariantCulture, format, args), innerException)
		{
		}
	}
}

using System;
using System.Runtime.Serialization;

namespace ProtoSharp
{
	/// <summary>
	/// The null value type exception.
	/// </summary>
	[Serializable]
	public class ProtoNullValueException : ProtoException
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoNullValueException"/> class.
		/// </summary>
		public ProtoNullValueException()
			: base("The null value cannot be serialized.")
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoNullValueException"/> class.
		/// </summary>
		/// <param name="message">The error message.</param>
		public ProtoNullValueException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoNullValueException"/> class.
		/// </summary>
		/// <param name="message">The error message.</param>
		/// <param name="innerException">The inner exception object.</param>
		public ProtoNullValueException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoNullValueException"/> class.
		/// </summary>
		/// <param name="info">The serialization info object.</param>
		/// <param name="context">The streaming context object.</param>
		protected ProtoNullValueException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}

using System;
using System.Runtime.Serialization;

namespace ProtoSharp
{
	/// <summary>
	/// The exception that is thrown when the varint is malformed.
	/// </summary>
	[Serializable]
	public class ProtoMalformedVarintException : ProtoException
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoMalformedVarintException"/> class.
		/// </summary>
		public ProtoMalformedVarintException()
			: base("The varint is malformed.")
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoMalformedVarintException"/> class with a specified error message.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public ProtoMalformedVarintException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoMalformedVarintException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception.</param>
		/// <param name="innerException">The exception that is the cause of the current exception. If the innerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
		public ProtoMalformedVarintException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoMalformedVarintException"/> class with serialized data.
		/// </summary>
		/// <param name="info">The serialized object data about the exception being thrown.</param>
		/// <param name="context">The contextual information about the source or destination.</param>
		protected ProtoMalformedVarintException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}

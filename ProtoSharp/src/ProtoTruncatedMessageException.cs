using System;
using System.Runtime.Serialization;

namespace ProtoSharp
{
	/// <summary>
	/// The message buffer was truncated or incomplete exception.
	/// </summary>
	[Serializable]
	public class ProtoTruncatedMessageException : ProtoException
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoTruncatedMessageException"/> class.
		/// </summary>
		public ProtoTruncatedMessageException() : base("The message was truncated or incomplete.")
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoTruncatedMessageException"/> class.
		/// </summary>
		/// <param name="message">The error description message.</param>
		public ProtoTruncatedMessageException(string message) : base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoTruncatedMessageException"/> class.
		/// </summary>
		/// <param name="message">The error description message.</param>
		/// <param name="innerException">The inner exception object.</param>
		public ProtoTruncatedMessageException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoTruncatedMessageException"/> class.
		/// </summary>
		/// <param name="info">The serialization info object.</param>
		/// <param name="context">The streaming context object.</param>
		protected ProtoTruncatedMessageException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}

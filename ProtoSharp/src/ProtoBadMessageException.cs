using System;
using System.Runtime.Serialization;

namespace ProtoSharp
{
	/// <summary>
	/// The exception that is thrown when the content of message is invalid.
	/// </summary>
	[Serializable]
	public class ProtoBadMessageException : ProtoException
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoBadMessageException"/> class.
		/// </summary>
		public ProtoBadMessageException()
			: base("The content of message is invalid.")
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoBadMessageException"/> class with a specified error message.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public ProtoBadMessageException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoBadMessageException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception.</param>
		/// <param name="innerException">The exception that is the cause of the current exception. If the innerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
		public ProtoBadMessageException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoBadMessageException"/> class with serialized data.
		/// </summary>
		/// <param name="info">The serialized object data about the exception being thrown.</param>
		/// <param name="context">The contextual information about the source or destination.</param>
		protected ProtoBadMessageException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}

using System;
using System.Runtime.Serialization;

namespace ProtoSharp
{
	/// <summary>
	/// The exception that is thrown when the expected wire type doesn't match actual wire type.
	/// </summary>
	[Serializable]
	public class ProtoIncorrectWireTypeException : ProtoException
	{
		/// <summary>
		/// The message names both the expected and the actual wire type, so a mismatch can be
		/// diagnosed from the message alone.
		/// </summary>
		private static string FormatMessage(ProtoWireType expected, ProtoWireType actual)
		{
			return $"Incorrect wire type in the buffer, expected '{expected}', actual is '{actual}'.";
		}

		/// <summary>
		/// This constructor is internal and used when a wire-type check fails. The public
		/// constructors cover standard exception usage and serialization.
		/// </summary>
		internal ProtoIncorrectWireTypeException(ProtoWireType expected, ProtoWireType actual)
			: base(FormatMessage(expected, actual))
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoIncorrectWireTypeException"/> class.
		/// </summary>
		public ProtoIncorrectWireTypeException()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoIncorrectWireTypeException"/> class with a specified error message.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public ProtoIncorrectWireTypeException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoIncorrectWireTypeException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception.</param>
		/// <param name="innerException">The exception that is the cause of the current exception. If the innerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
		public ProtoIncorrectWireTypeException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoIncorrectWireTypeException"/> class with serialized data.
		/// </summary>
		/// <param name="info">The serialized object data about the exception being thrown.</param>
		/// <param name="context">The contextual information about the source or destination.</param>
		protected ProtoIncorrectWireTypeException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}

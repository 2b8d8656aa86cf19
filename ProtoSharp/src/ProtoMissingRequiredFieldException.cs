using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace ProtoSharp
{
	/// <summary>
	/// The exception that is thrown when a required field is missing in the buffer.
	/// </summary>
	[Serializable]
	public class ProtoMissingRequiredFieldException : ProtoException
	{
		/// <summary>
		/// The message type of the missed field.
		/// </summary>
		private Type _messageType;

		/// <summary>
		/// The tag of the missed field.
		/// </summary>
		private int _fieldTag;

		/// <summary>
		/// The name of the missed field.
		/// </summary>
		private string _fieldName;

		/// <summary>
		/// Each part that is missing appears as "&lt;Unknown&gt;". A blank name, a tag of 0 and a
		/// null type all count as missing, so a real tag of 0 is also shown as unknown.
		/// </summary>
		private static string FormatMessage(Type messageType, int fieldTag, string fieldName)
		{
			// The tag is formatted with the invariant culture, so the message text does not change
			// with the current thread culture.
			return $"Missing required field '{(StringHelper.IsNullOrWhiteSpace(fieldName) ? "<Unknown>" : fieldName)}' (tag = {(fieldTag == 0 ? "<Unknown>" : fieldTag.ToString(CultureInfo.InvariantCulture))}) for message type '{(messageType == null ? "<Unknown>" : messageType.FullName)}'.";
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoMissingRequiredFieldException"/> class.
		/// </summary>
		public ProtoMissingRequiredFieldException() : base(FormatMessage(null, 0, null))
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoMissingRequiredFieldException"/> class with a specified error message.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public ProtoMissingRequiredFieldException(string message) : base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoMissingRequiredFieldException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception.</param>
		/// <param name="innerException">The exception that is the cause of the current exception. If the innerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
		public ProtoMissingRequiredFieldException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoMissingRequiredFieldException"/> class, with the type of message read, the tag and the name of the missed field.
		/// </summary>
		/// <param name="messageType">The type of the message read.</param>
		/// <param name="fieldTag">The tag of the field.</param>
		/// <param name="fieldName">The name of the field.</param>
		public ProtoMissingRequiredFieldException(Type messageType, int fieldTag, string fieldName)
			: base(FormatMessage(messageType, fieldTag, fieldName))
		{
			// These values are kept apart from the message text so that callers can read them
			// through the properties and they survive serialization.
			_messageType = messageType;
			_fieldTag = fieldTag;
			_fieldName = fieldName;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoMissingRequiredFieldException"/> class, with the type of message read, the tag and the name of the missed field.
		/// </summary>
		public ProtoMissingRequiredFieldException(Type messageType, uint tag, string name)
			: this(messageType, (int)tag, name)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoMissingRequiredFieldException"/> class with serialized data.
		/// </summary>
		/// <param name="info">The serialized object data about the exception being thrown.</param>
		/// <param name="context">The contextual information about the source or destination.</param>
		protected ProtoMissingRequiredFieldException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// The base constructor has already run by this point, so this check comes after base
			// deserialization.
			if (info == null)
			{
				throw new ArgumentNullException(nameof(info));
			}
			// These keys must match the ones written in GetObjectData, or deserialization fails to
			// find the values.
			_messageType = (Type)info.GetValue("MessageType", typeof(Type));
			_fieldTag = info.GetInt32("FieldTag");
			_fieldName = info.GetString("FieldName");
		}

		/// <summary>
		/// When overridden in a derived class, sets the <see cref="T:System.Runtime.Serialization.SerializationInfo" /> with information about the exception.
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext" /> that contains contextual information about the source or destination.</param>
		/// <exception cref="T:System.ArgumentNullException">
		/// <paramref name="info" /> is <c>Null</c>.
		/// </exception>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Writes this type's fields, then calls base so the standard exception state is saved
			// as well. The key names must stay in step with the serialization constructor.
			if (info == null)
			{
				throw new ArgumentNullException(nameof(info));
			}
			info.AddValue("MessageType", _messageType);
			info.AddValue("FieldTag", _fieldTag);
			info.AddValue("FieldName", _fieldName);
			base.GetObjectData(info, context);
		}

		/// <summary>
		/// Gets the type of the message read.
		/// </summary>
		public Type MessageType
		{
			get { return _messageType; }
		}

		/// <summary>
		/// Gets the tag of the missed field.
		/// </summary>
		public int FieldTag
		{
			get { return _fieldTag; }
		}

		/// <summary>
		/// Gets the name of the missed field.
		/// </summary>
		public string FieldName
		{
			get { return _fieldName; }
		}
	}
}

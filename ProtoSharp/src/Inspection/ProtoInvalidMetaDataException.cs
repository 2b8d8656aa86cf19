/*
 * ProtoException subtype with the four standard constructors; the protected one takes
 * SerializationInfo so that runtime serialization can rebuild this [Serializable] type.
 */
using System;
using System.Runtime.Serialization;

namespace ProtoSharp.Inspection
{
	[Serializable]
	public class ProtoInvalidMetaDataException : ProtoException
	{
		public ProtoInvalidMetaDataException()
			: base()
		{
		}

		public ProtoInvalidMetaDataException(string message)
			: base(message)
		{
		}

		public ProtoInvalidMetaDataException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		protected ProtoInvalidMetaDataException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}

using ProtoSharp.Inspection;
using System;

namespace ProtoSharp
{
	/// <summary>
	/// Provides static methods for the specified type.
	/// </summary>
	/// <typeparam name="T">The type of the message to serialize.</typeparam>
	public class ProtoSerializer<T>
	{
		/// <summary>
		/// Static per closed generic type, so each T has its own single serializer slot for the
		/// life of the AppDomain.
		/// </summary>
		private static IProtoSerializer<T> _instance;

		/// <summary>
		/// Initializes the serializer instance.
		/// </summary>
		/// <param name="instance">The serializer.</param>
		/// <exception cref="System.InvalidOperationException">Can't initialize serializer instance more than one time.</exception>
		public static void InitializeInstance(IProtoSerializer<T> instance)
		{
			if (instance == null)
			{
				throw new ArgumentNullException("instance");
			}

			// Write-once: replacing a serializer would make readers of Instance see different
			// encoders for the same T.
			if (_instance != null)
			{
				throw new InvalidOperationException("Can't initialize serializer instance more than one time.");
			}

			_instance = instance;
		}

		/// <summary>
		/// Gets the serializer object instance.
		/// The ProtoSerializer should be initialized before using.
		/// </summary>
		/// <value>
		/// The serializer.
		/// </value>
		/// <exception cref="System.InvalidOperationException">The ProtoSerializer should be initialized before using.</exception>
		public static IProtoSerializer<T> Instance
		{
			get
			{
				// Serializers are never created lazily; InitializeInstance must run first, usually
				// via a module's Initialize.
				if (_instance == null)
				{
					throw new InvalidOperationException("The ProtoSerializer should be initialized before using.");
				}

				return _instance;
			}
		}

		/// <summary>
		/// Gets the unique identification of the binary schema meta.
		/// </summary>
		public static Guid MetaId
		{
			get { return Instance.MetaId; }
		}

		/// <summary>
		/// Gets the meta data human non-readable buffer.
		/// </summary>
		public static byte[] MetaData
		{
			get { return Instance.MetaData; }
		}

		/// <summary>
		/// Gets the referenced meta providers.
		/// </summary>
		public static IProtoMetaProvider[] ReferenceMetaProviders
		{
			get { return Instance.ReferenceMetaProviders; }
		}

		/// <summary>
		/// Serializes the specify object to a buffer.
		/// The object should be T type.
		/// </summary>
		/// <param name="message">The message object to serialize.</param>
		/// <returns>The serialized buffer.</returns>
		public static byte[] SerializeObject(Object message)
		{
			// The non-generic interface takes object, so a message of the wrong type is detected
			// by the serializer, not here.
			return Instance.Serialize(message);
		}

		/// <summary>
		/// Deserializes the specify buffer to the message object.
		/// </summary>
		/// <param name="buffer">The buffer.</param>
		/// <returns>The message object.</returns>
		public static Object DeserializeObject(byte[] buffer)
		{
			return ((IProtoSerializer)Instance).Deserialize(buffer);
		}

		/// <summary>
		/// Deserializes the specify buffer range to the message object.
		/// </summary>
		/// <param name="buffer">The buffer.</param>
		/// <param name="start">The start offset of the buffer to read.</param>
		/// <param name="length">The length of the buffer to read.</param>
		/// <returns>The message object.</returns>
		public static Object DeserializeObject(byte[] buffer, int start, int length)
		{
			return ((IProtoSerializer)Instance).Deserialize(buffer, start, length);
		}

		/// <summary>
		/// Serializes the specify message object to buffer.
		/// </summary>
		/// <param name="message">The message object.</param>
		/// <returns>The serialized buffer.</returns>
		public static byte[] Serialize(T message)
		{
			return Instance.Serialize(message);
		}


		/// <summary>
		/// Deserializes the specify binary buffer to message object.
		/// </summary>
		/// <param name="buffer">The buffer.</param>
		/// <returns>The message object.</returns>
		public static T Deserialize(byte[] buffer)
		{
			return Instance.Deserialize(buffer);
		}

		/// <summary>
		/// Deserializes the specify binary buffer to message object.
		/// </summary>
		/// <param name="buffer">The buffer.</param>
		/// <param name="start">The start offset of the buffer to read.</param>
		/// <param name="length">The length of the buffer to read.</param>
		/// <returns>The message object.</returns>
		public static T Deserialize(byte[] buffer, int start, int length)
		{
			return Instance.Deserialize(buffer, start, length);
		}
	}
}

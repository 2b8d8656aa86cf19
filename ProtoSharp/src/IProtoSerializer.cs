/*
 * Non-generic and generic serializer contracts: each turns a message into bytes and back, from a
 * whole buffer or a start/length window, and supplies meta data as an IProtoMetaProvider.
 */
using System;
using ProtoSharp.Inspection;


namespace ProtoSharp
{
	public interface IProtoSerializer : IProtoMetaProvider
	{
		Byte[] Serialize(Object message);

		Object Deserialize(Byte[] buffer);
		Object Deserialize(Byte[] buffer, Int32 start, Int32 length);
	}


	public interface IProtoSerializer<T> : IProtoSerializer, IProtoMetaProvider
	{
		Byte[] Serialize(T message);

		T Deserialize(Byte[] buffer);
		T Deserialize(Byte[] buffer, Int32 start, Int32 length);
	}
}

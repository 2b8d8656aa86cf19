/*
 * Handles NotSkatingBananaPeelSnapshot, a message with no fields, through the same serializer
 * interfaces as the other messages. Serializing checks only for null and returns a zero-length
 * array from ProtoZeroLengthByteArray.Value. Deserializing ignores its buffer arguments entirely:
 * no range checks run, nothing is read, and each call returns a new empty instance, so null, empty
 * or any other bytes give the same result. The overloads only forward to the two static methods,
 * and the shared Instance holds no state.
 */
using System;
using System.Diagnostics;
using ProtoSharp;
using ProtoSharp.Inspection;
namespace Brivabex.Protocol.Battle
{
public class NotSkatingBananaPeelSnapshot_Serializer : IProtoSerializer<NotSkatingBananaPeelSnapshot>, IProtoSerializer, IProtoMetaProvider
{
    public static readonly NotSkatingBananaPeelSnapshot_Serializer Instance = new NotSkatingBananaPeelSnapshot_Serializer();
	#region IProtoMetaProvider implementation
	/// <summary>
	/// Identifier returned by MetaId; the other two meta getters return null.
	/// </summary>
	public static readonly Guid MetaId_Static = new Guid("32c4368a-3488-3fa2-953e-85d9edb7150d");
    public Guid MetaId
    {
        [DebuggerStepThrough]
        get
        {
            return MetaId_Static;
        }
    }
	public static readonly byte[] MetaData_Static = null;
    public byte[] MetaData
    {
        [DebuggerStepThrough]
        get
        {
            return MetaData_Static;
        }
    }
	public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
    public IProtoMetaProvider[] ReferenceMetaProviders
    {
        [DebuggerStepThrough]
        get
        {
            return ReferenceMetaProviders_Static;
        }
    }
	#endregion
	#region Serialization implementation
    public static byte[] Serialize_Static(NotSkatingBananaPeelSnapshot message)
    {
        if ((message == null))
        {
            throw new ArgumentNullException("message");
        }
        // With no fields there is nothing to write, so no ProtoWriter is created.
        return ProtoZeroLengthByteArray.Value;
    }
    public byte[] Serialize(NotSkatingBananaPeelSnapshot message)
    {
        return Serialize_Static(message);
    }
    [DebuggerStepThrough]
    public static byte[] SerializeObject_Static(object message)
    {
        return Serialize_Static(((NotSkatingBananaPeelSnapshot)(message)));
    }
    [DebuggerStepThrough]
    byte[] IProtoSerializer.Serialize(object message)
    {
        return Serialize_Static(((NotSkatingBananaPeelSnapshot)(message)));
    }
    /// <summary>
    /// Reads nothing from reader, so any fields present in the input are left unread.
    /// </summary>
    public static void DeserializeFields_Static(NotSkatingBananaPeelSnapshot message, ProtoReader reader)
    {
    }
    public static NotSkatingBananaPeelSnapshot Deserialize_Static(byte[] buffer, int start, int length)
    {
        // Unlike the other serializers, buffer, start and length are never inspected, so invalid
        // ranges do not throw.
        NotSkatingBananaPeelSnapshot result = new NotSkatingBananaPeelSnapshot();
        return result;
    }
    [DebuggerStepThrough]
    public static object DeserializeObject_Static(byte[] buffer, int start, int length)
    {
        return Deserialize_Static(buffer, start, length);
    }
    [DebuggerStepThrough]
    public NotSkatingBananaPeelSnapshot Deserialize(byte[] buffer, int start, int length)
    {
        return Deserialize_Static(buffer, start, length);
    }
    [DebuggerStepThrough]
    public NotSkatingBananaPeelSnapshot Deserialize(byte[] buffer)
    {
        // Both branches reach the same argument-ignoring method, so null and non-null buffers give
        // equal results.
        if ((buffer == null))
        {
            return Deserialize_Static(null, 0, 0);
        }
        else
        {
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
    [DebuggerStepThrough]
    object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
    {
        return Deserialize_Static(buffer, start, length);
    }
    [DebuggerStepThrough]
    object IProtoSerializer.Deserialize(byte[] buffer)
    {
        if ((buffer == null))
        {
            return Deserialize_Static(null, 0, 0);
        }
        else
        {
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
	#endregion
}
}

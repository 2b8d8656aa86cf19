/*
 * Converts FloatPropertyModifier messages to and from the ProtoSharp wire format, with the enum
 * Name as tag 1, the enum Type as tag 2 and the float Value as tag 3. The typed, object and
 * interface serialize calls all reach Serialize_Static. The deserialize calls all reach
 * Deserialize_Static, which validates the buffer range, creates an empty message and lets
 * DeserializeFields_Static read the fields into it. The class holds no per-instance state, so the
 * shared Instance behaves like the static methods. All three fields are required when reading, and
 * the first one missing, checked in tag order, throws ProtoMissingRequiredFieldException.
 */
using System;
using System.Diagnostics;
using ProtoSharp;
using ProtoSharp.Inspection;
namespace Brivabex.Protocol.Battle
{
public class FloatPropertyModifier_Serializer : IProtoSerializer<FloatPropertyModifier>, IProtoSerializer, IProtoMetaProvider
{
    /// <summary>
    /// One shared, stateless instance for callers that use the interface forms.
    /// </summary>
    public static readonly FloatPropertyModifier_Serializer Instance = new FloatPropertyModifier_Serializer();
	#region IProtoMetaProvider implementation
	/// <summary>
	/// Identifier returned by MetaId; the getters in this region just return these static fields,
	/// and MetaData and ReferenceMetaProviders are null.
	/// </summary>
	public static readonly Guid MetaId_Static = new Guid("cd323491-db79-37f6-b833-8fadb0d98fef");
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
    public static byte[] Serialize_Static(FloatPropertyModifier message)
    {
        if ((message == null))
        {
            throw new ArgumentNullException("message");
        }
        ProtoWriter writer = new ProtoWriter();
        // Both enums go out as their underlying integers, so the wire values follow the numbers of
        // the enum members.
        writer.WriteInt32(1, ((int)(message.Name)), ProtoFieldEncoding.Default);
        writer.WriteInt32(2, ((int)(message.Type)), ProtoFieldEncoding.Default);
        writer.WriteFloat(3, message.Value);
        return writer.ToBytesBuffer();
    }
    public byte[] Serialize(FloatPropertyModifier message)
    {
        return Serialize_Static(message);
    }
    [DebuggerStepThrough]
    public static byte[] SerializeObject_Static(object message)
    {
        return Serialize_Static(((FloatPropertyModifier)(message)));
    }
    [DebuggerStepThrough]
    byte[] IProtoSerializer.Serialize(object message)
    {
        return Serialize_Static(((FloatPropertyModifier)(message)));
    }
    public static void DeserializeFields_Static(FloatPropertyModifier message, ProtoReader reader)
    {
        // One flag per required tag, checked only after the loop, so the three fields can arrive
        // in any order.
        bool name_Required = false;
        bool type_Required = false;
        bool value_Required = false;
        foreach (ProtoFieldReader fieldReader in reader)
        {
            // The switch has no default, so tags other than 1 to 3 are skipped; a repeated tag
            // leaves its last value.
            switch (fieldReader.Tag)
            {
            case 1:
                message.Name = ((Brivabex.Protocol.Battle.FloatPropertyName)(fieldReader.ToInt32(ProtoFieldEncoding.Default)));
                name_Required = true;
                break;
            case 2:
                // Type is read with the same integer encoding as Name and cast to
                // ChangableFloatProperty.ModifierType without a range check.
                message.Type = ((ChangableFloatProperty.ModifierType)(fieldReader.ToInt32(ProtoFieldEncoding.Default)));
                type_Required = true;
                break;
            case 3:
                message.Value = fieldReader.ToFloat();
                value_Required = true;
                break;
            }
        }
        // The checks run Name, Type, Value, so input holding only tag 3 reports tag 1 as missing.
        if ((name_Required == false))
        {
            throw new ProtoMissingRequiredFieldException(typeof(FloatPropertyModifier), 1, "Name");
        }
        if ((type_Required == false))
        {
            throw new ProtoMissingRequiredFieldException(typeof(FloatPropertyModifier), 2, "Type");
        }
        if ((value_Required == false))
        {
            throw new ProtoMissingRequiredFieldException(typeof(FloatPropertyModifier), 3, "Value");
        }
    }
    public static FloatPropertyModifier Deserialize_Static(byte[] buffer, int start, int length)
    {
        // A null or empty buffer, or a zero length, cannot hold the required tags, so it is
        // reported as a missing Name.
        if (((buffer == null) 
                    || (((buffer.Length == 0) 
                    || (length == 0)))))
        {
            throw new ProtoMissingRequiredFieldException(typeof(FloatPropertyModifier), 1, "Name");
        }
        // start must index a real byte; with a 12-byte buffer, start 4 allows length 0 to 8, and
        // larger values fail the next check.
        if (((start < 0) 
                    || (start >= buffer.Length)))
        {
            throw new System.ArgumentOutOfRangeException("start");
        }
        if (((length < 0) 
                    || ((start + length) > buffer.Length)))
        {
            throw new System.ArgumentOutOfRangeException("length");
        }
        FloatPropertyModifier result = new FloatPropertyModifier();
        ProtoReader reader = new ProtoReader(buffer, start, length);
        DeserializeFields_Static(result, reader);
        return result;
    }
    [DebuggerStepThrough]
    public static object DeserializeObject_Static(byte[] buffer, int start, int length)
    {
        return Deserialize_Static(buffer, start, length);
    }
    [DebuggerStepThrough]
    public FloatPropertyModifier Deserialize(byte[] buffer, int start, int length)
    {
        return Deserialize_Static(buffer, start, length);
    }
    [DebuggerStepThrough]
    public FloatPropertyModifier Deserialize(byte[] buffer)
    {
        // null is forwarded so it raises the same missing-field exception as an empty buffer.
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

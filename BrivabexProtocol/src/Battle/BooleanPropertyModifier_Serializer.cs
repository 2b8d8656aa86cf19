/*
 * Converts BooleanPropertyModifier messages to and from the ProtoSharp wire format, with the enum
 * Name as tag 1 and the bool Value as tag 2. Every serialize entry point, whether typed,
 * object-typed or interface, ends in Serialize_Static. Every deserialize entry point ends in
 * Deserialize_Static, which checks the buffer range, creates an empty message and lets
 * DeserializeFields_Static fill it. The class keeps no per-instance state, so the shared Instance
 * and the static methods behave the same. Both fields are required, and input lacking either one
 * throws ProtoMissingRequiredFieldException instead of returning a partial message.
 */
using System;
using System.Diagnostics;
using ProtoSharp;
using ProtoSharp.Inspection;
namespace Brivabex.Protocol.Battle
{
public class BooleanPropertyModifier_Serializer : IProtoSerializer<BooleanPropertyModifier>, IProtoSerializer, IProtoMetaProvider
{
    /// <summary>
    /// Shared object for callers that need the interface forms; it carries no state, so one
    /// instance serves every caller.
    /// </summary>
    public static readonly BooleanPropertyModifier_Serializer Instance = new BooleanPropertyModifier_Serializer();
	#region IProtoMetaProvider implementation
	/// <summary>
	/// Fixed identifier exposed through MetaId; each getter in this region only forwards its static
	/// field, so static and instance access return the same value.
	/// </summary>
	public static readonly Guid MetaId_Static = new Guid("227310b6-654a-3ccc-9229-f75a15dc4492");
    public Guid MetaId
    {
        [DebuggerStepThrough]
        get
        {
            return MetaId_Static;
        }
    }
	/// <summary>
	/// Both meta fields here are null, and their getters hand that null straight back to callers.
	/// </summary>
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
    public static byte[] Serialize_Static(BooleanPropertyModifier message)
    {
        if ((message == null))
        {
            throw new ArgumentNullException("message");
        }
        ProtoWriter writer = new ProtoWriter();
        // The enum is written as its underlying integer, so the wire value depends on the numbers
        // the enum members carry.
        writer.WriteInt32(1, ((int)(message.Name)), ProtoFieldEncoding.Default);
        writer.WriteBool(2, message.Value);
        return writer.ToBytesBuffer();
    }
    public byte[] Serialize(BooleanPropertyModifier message)
    {
        return Serialize_Static(message);
    }
    [DebuggerStepThrough]
    public static byte[] SerializeObject_Static(object message)
    {
        return Serialize_Static(((BooleanPropertyModifier)(message)));
    }
    [DebuggerStepThrough]
    byte[] IProtoSerializer.Serialize(object message)
    {
        return Serialize_Static(((BooleanPropertyModifier)(message)));
    }
    public static void DeserializeFields_Static(BooleanPropertyModifier message, ProtoReader reader)
    {
        // These flags record which required tags were seen and are checked only after the whole
        // buffer is read, so the order of fields in the input does not matter.
        bool name_Required = false;
        bool value_Required = false;
        foreach (ProtoFieldReader fieldReader in reader)
        {
            // The switch has no default, so tags other than 1 and 2 are skipped; a repeated tag
            // overwrites the earlier value, so the last one wins.
            switch (fieldReader.Tag)
            {
            case 1:
                // The integer is cast without a range check, so any number read is stored in Name
                // as is.
                message.Name = ((Brivabex.Protocol.Battle.BooleanPropertyName)(fieldReader.ToInt32(ProtoFieldEncoding.Default)));
                name_Required = true;
                break;
            case 2:
                message.Value = fieldReader.ToBool();
                value_Required = true;
                break;
            }
        }
        // Name is checked before Value, so a buffer missing both reports tag 1.
        if ((name_Required == false))
        {
            throw new ProtoMissingRequiredFieldException(typeof(BooleanPropertyModifier), 1, "Name");
        }
        if ((value_Required == false))
        {
            throw new ProtoMissingRequiredFieldException(typeof(BooleanPropertyModifier), 2, "Value");
        }
    }
    public static BooleanPropertyModifier Deserialize_Static(byte[] buffer, int start, int length)
    {
        // A null or empty buffer, or a zero length, cannot hold the required tags, so it is
        // reported as a missing Name rather than as an argument error.
        if (((buffer == null) 
                    || (((buffer.Length == 0) 
                    || (length == 0)))))
        {
            throw new ProtoMissingRequiredFieldException(typeof(BooleanPropertyModifier), 1, "Name");
        }
        // start must index an existing byte and start + length may not pass the end; with a
        // 10-byte buffer, start 2 allows length 0 to 8.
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
        BooleanPropertyModifier result = new BooleanPropertyModifier();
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
    public BooleanPropertyModifier Deserialize(byte[] buffer, int start, int length)
    {
        return Deserialize_Static(buffer, start, length);
    }
    [DebuggerStepThrough]
    public BooleanPropertyModifier Deserialize(byte[] buffer)
    {
        // null is forwarded, not rejected, so it ends in the same missing-field exception as an
        // empty buffer.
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

/*
 * Converts EnumPropertyModifier messages to and from the ProtoSharp wire format, with the enum
 * Name as tag 1 and a UTF-8 string Value as tag 2. All serialize overloads funnel into
 * Serialize_Static. All deserialize overloads funnel into Deserialize_Static, which checks the
 * buffer range, creates an empty message and fills it through DeserializeFields_Static. No
 * per-instance state exists, so Instance and the static methods are interchangeable. Both fields
 * are required in both directions: a null Value cannot be written, and input missing either tag
 * throws ProtoMissingRequiredFieldException.
 */
using System;
using System.Diagnostics;
using ProtoSharp;
using ProtoSharp.Inspection;
namespace Brivabex.Protocol.Battle
{
public class EnumPropertyModifier_Serializer : IProtoSerializer<EnumPropertyModifier>, IProtoSerializer, IProtoMetaProvider
{
    /// <summary>
    /// Stateless shared instance for code that works through the serializer interfaces.
    /// </summary>
    public static readonly EnumPropertyModifier_Serializer Instance = new EnumPropertyModifier_Serializer();
	#region IProtoMetaProvider implementation
	/// <summary>
	/// Identifier returned by MetaId; the three getters in this region only return their static
	/// fields, two of which are null.
	/// </summary>
	public static readonly Guid MetaId_Static = new Guid("26453f19-ee13-3607-89e0-2f2ce7041864");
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
    public static byte[] Serialize_Static(EnumPropertyModifier message)
    {
        if ((message == null))
        {
            throw new ArgumentNullException("message");
        }
        ProtoWriter writer = new ProtoWriter();
        // The enum goes out as its underlying integer and is read back with the same integer
        // encoding.
        writer.WriteInt32(1, ((int)(message.Name)), ProtoFieldEncoding.Default);
        // A null string cannot fill the required tag 2, so it is rejected here instead of being
        // left out.
        if ((message.Value == null))
        {
            throw new ProtoMissingRequiredFieldException(typeof(EnumPropertyModifier), 2, "Value");
        }
        // Value is encoded as UTF-8, matching the decoding of tag 2 in DeserializeFields_Static.
        writer.WriteString(2, message.Value, ProtoFieldEncoding.Utf8);
        return writer.ToBytesBuffer();
    }
    public byte[] Serialize(EnumPropertyModifier message)
    {
        return Serialize_Static(message);
    }
    [DebuggerStepThrough]
    public static byte[] SerializeObject_Static(object message)
    {
        return Serialize_Static(((EnumPropertyModifier)(message)));
    }
    [DebuggerStepThrough]
    byte[] IProtoSerializer.Serialize(object message)
    {
        return Serialize_Static(((EnumPropertyModifier)(message)));
    }
    public static void DeserializeFields_Static(EnumPropertyModifier message, ProtoReader reader)
    {
        // Tracks which required tags were seen and is checked after the loop, so fields may arrive
        // in any order.
        bool name_Required = false;
        bool value_Required = false;
        foreach (ProtoFieldReader fieldReader in reader)
        {
            // Unknown tags find no case and are skipped; a tag seen twice keeps its last value.
            switch (fieldReader.Tag)
            {
            case 1:
                // The cast does not validate the integer, so any number read becomes the Name.
                message.Name = ((Brivabex.Protocol.Battle.EnumPropertyName)(fieldReader.ToInt32(ProtoFieldEncoding.Default)));
                name_Required = true;
                break;
            case 2:
                message.Value = fieldReader.ToString(ProtoFieldEncoding.Utf8);
                value_Required = true;
                break;
            }
        }
        // Name is checked first, so input missing both fields reports tag 1.
        if ((name_Required == false))
        {
            throw new ProtoMissingRequiredFieldException(typeof(EnumPropertyModifier), 1, "Name");
        }
        if ((value_Required == false))
        {
            throw new ProtoMissingRequiredFieldException(typeof(EnumPropertyModifier), 2, "Value");
        }
    }
    public static EnumPropertyModifier Deserialize_Static(byte[] buffer, int start, int length)
    {
        // A null or empty buffer, or a zero length, has no room for the required tags and is
        // reported as a missing Name.
        if (((buffer == null) 
                    || (((buffer.Length == 0) 
                    || (length == 0)))))
        {
            throw new ProtoMissingRequiredFieldException(typeof(EnumPropertyModifier), 1, "Name");
        }
        // start must point inside the buffer, and start + length may reach the end but not pass
        // it; with 8 bytes and start 3, length can be 0 to 5.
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
        EnumPropertyModifier result = new EnumPropertyModifier();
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
    public EnumPropertyModifier Deserialize(byte[] buffer, int start, int length)
    {
        return Deserialize_Static(buffer, start, length);
    }
    [DebuggerStepThrough]
    public EnumPropertyModifier Deserialize(byte[] buffer)
    {
        // null goes on to Deserialize_Static so it fails with the same missing-field exception as
        // an empty buffer.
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

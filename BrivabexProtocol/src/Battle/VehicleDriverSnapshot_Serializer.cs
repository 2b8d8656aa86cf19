/*
 * Converts VehicleDriverSnapshot objects to and from ProtoSharp byte buffers, with the required
 * CanDriveVehicle property carried at tag 1 as a nested block handled by
 * ChangableBooleanProperty_Serializer. Serialize_Static refuses a null message or property.
 * Deserialize_Static checks the buffer bounds, creates an empty snapshot and passes it with a
 * bounded reader to DeserializeFields_Static. The typed, object-typed and interface overloads all
 * forward to these static methods.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Battle
{
    public class VehicleDriverSnapshot_Serializer : IProtoSerializer<VehicleDriverSnapshot>, IProtoMetaProvider
    {
        /// <summary>
        /// One shared instance; the serializer carries no state of its own.
        /// </summary>
        public readonly static VehicleDriverSnapshot_Serializer Instance = new VehicleDriverSnapshot_Serializer();
        public readonly static Guid MetaId_Static = new Guid("6c880033-3adc-32bf-bc7d-c8bd8d0f730c");
        /// <summary>
        /// The meta properties pass the static fields straight through: a fixed id, and null for
        /// MetaData and ReferenceMetaProviders.
        /// </summary>
        public Guid MetaId { get { return MetaId_Static; } }
        public readonly static byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public readonly static IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        public static byte[] Serialize_Static(VehicleDriverSnapshot message)
        {
            if (message == null)
            {
                throw new System.ArgumentNullException("message");
            }
            
            ProtoWriter writer = new ProtoWriter();
            // Without CanDriveVehicle nothing is written, because the exception leaves before a
            // buffer is returned.
            if (message.CanDriveVehicle == null)
            {
                throw new ProtoMissingRequiredFieldException(typeof(VehicleDriverSnapshot), 1, "CanDriveVehicle");
            }
            else
            {
                // The property's bytes come from its own serializer and are stored whole under tag
                // 1.
                writer.WriteBytes(1, ChangableBooleanProperty_Serializer.Serialize_Static(message.CanDriveVehicle));
            }
            
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((VehicleDriverSnapshot)message);
        }
        public byte[] Serialize(VehicleDriverSnapshot message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((VehicleDriverSnapshot)message);

        }

        /// <summary>
        /// Only tag 1 is acted on; other tags are ignored, and a repeated tag 1 replaces the
        /// earlier value. If no tag 1 was seen, the check after the loop throws, so a returned
        /// snapshot always has CanDriveVehicle set from the buffer.
        /// </summary>
        public static void DeserializeFields_Static(VehicleDriverSnapshot message, ProtoReader reader)
        {
            bool foundCanDriveVehicle = false;

            foreach (ProtoFieldReader fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                    case 1:
                        {
                            ProtoBufferRef CanDriveVehicleFieldRef = fieldReader.ToBytesRef();
                            // The slice is handed to ChangableBooleanProperty_Serializer with no
                            // local length check, so that serializer decides what an empty block
                            // means.
                            var CanDriveVehicleValue = ChangableBooleanProperty_Serializer.Deserialize_Static(CanDriveVehicleFieldRef.Buffer, CanDriveVehicleFieldRef.Start, CanDriveVehicleFieldRef.Length);
                            message.CanDriveVehicle = CanDriveVehicleValue;
                            foundCanDriveVehicle = true;
                            break;
                        }
                        
                }
            }
            
            if (!foundCanDriveVehicle)
            {
                throw new ProtoMissingRequiredFieldException(typeof(VehicleDriverSnapshot), 1, "CanDriveVehicle");
            }
            
        }
        
        public static VehicleDriverSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty input is reported as a missing CanDriveVehicle. Range example: with a 4-byte
            // buffer, start 3 and length 1 pass, start 4 fails the start check, and start 3 with
            // length 2 fails because 3 + 2 > 4.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(VehicleDriverSnapshot), 1, "CanDriveVehicle");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }

            VehicleDriverSnapshot message = new VehicleDriverSnapshot();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            
            DeserializeFields_Static(message, reader);
            
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return (VehicleDriverSnapshot)Deserialize_Static(buffer, start, length);
        }
        public VehicleDriverSnapshot Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public VehicleDriverSnapshot Deserialize(byte[] buffer)
        {
            // A null buffer takes the empty-input path, so callers see
            // ProtoMissingRequiredFieldException rather than ArgumentNullException.
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            else
            {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }
        }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);

        }
        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            // Same null handling as the typed overload, for callers holding only IProtoSerializer.
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            else
            {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }

        }
        
    }

}

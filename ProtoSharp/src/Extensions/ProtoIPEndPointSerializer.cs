/*
 * Encodes an IPEndPoint as the IPAddress serializer's address bytes followed by a 2-byte port, and
 * decodes the same layout, returning the total bytes consumed.
 */
using System;
using System.Net;
using System.Text;

namespace ProtoSharp.Extensions
{
    // *DESIGN* ProtoSerializer.Extensions.ProtoIPEndPointSerializer
    public class ProtoIPEndPointSerializer : ProtoCustomSerializer<IPEndPoint>
    {
        public static readonly ProtoIPEndPointSerializer Instance = new ProtoIPEndPointSerializer();


        public override byte[] Serialize(IPEndPoint value)
        {
            if (value == null) throw new ArgumentNullException("value");

            var addrBytes = ProtoIPAddressSerializer.Serialize_Static(value.Address);
            // The port is narrowed to UInt16 (0–65535) and written in BitConverter's machine byte
            // order.
            var portBytes = BitConverter.GetBytes((UInt16)value.Port);

            var bytes = new Byte[addrBytes.Length + portBytes.Length];
            Array.Copy(addrBytes, 0, bytes, 0, addrBytes.Length);
            Array.Copy(portBytes, 0, bytes, addrBytes.Length, portBytes.Length);

            return bytes;
        }

        public override int Deserialize(out IPEndPoint value, byte[] buffer, int start, int length)
        {
            IPAddress address;

            // Subtracting 2 from length keeps the address read from reaching into the trailing
            // port bytes.
            int addrLength = ProtoIPAddressSerializer.Deserialize_Static(out address, buffer, start, length - sizeof(UInt16));
            // The port starts right after however many bytes the address used, e.g. at start + 5
            // for a plain IPv4 address.
            UInt16 port = BitConverter.ToUInt16(buffer, start + addrLength);

            // Total consumed is the address bytes plus 2, e.g. 7 for IPv4 or 3 for a tagged
            // well-known address.
            addrLength += sizeof(UInt16);

            value = new IPEndPoint(address, port);
            return addrLength;
        }

        public override int Inspect(ProtoBufferRef metaData, ProtoBufferRef data, out String result)
        {
            IPEndPoint value;
            int length = Deserialize(out value, data.Buffer, data.Start, data.Length);

            result = value.ToString();
            return length;
        }
    }
}

/*
 * Encodes an IPAddress as one leading byte plus optional address bytes. Seven well-known addresses
 * become a single tag byte from 0xF9 to 0xFF. Any other address becomes its length byte followed
 * by its GetAddressBytes output. Decoding reads the first byte and either maps a tag back to its
 * address or uses the byte as the count of bytes that follow. The static Serialize_Static and
 * Deserialize_Static are shared with the IPEndPoint serializer, so an endpoint's address part uses
 * this same layout.
 */
using System;
using System.Net;

namespace ProtoSharp.Extensions
{
    // *DESIGN* ProtoSerializer.Extensions.ProtoIPAddressSerializer
    public class ProtoIPAddressSerializer : ProtoCustomSerializer<IPAddress>
    {
        /// <summary>
        /// Tags lie above every length the encoder writes, so the first byte alone tells a tag from
        /// a length.
        /// </summary>
        const byte Tag_Broadcast    = 0xFF;
        const byte Tag_None         = 0xFE;
        const byte Tag_None_IPv6    = 0xFD;
        const byte Tag_Any          = 0xFC;
        const byte Tag_Any_IPv6     = 0xFB;
        const byte Tag_Loopback     = 0xFA;
        /// <summary>
        /// Lowest tag; written lengths must stay below it, which caps them at 0xF8 (248).
        /// </summary>
        const byte Tag_Loopback_IPv6 = 0xF9;

        /// <summary>
        /// このサイズの有効アドレスはタグに重複するため、0xF8（248）を最大サイズにした。
        /// </summary>
        /// <remarks>Tag(1) + Address data</remarks>
        const byte AllowedMaxAddressBytes = Tag_Loopback_IPv6 - 1;


        public static readonly ProtoIPAddressSerializer Instance = new ProtoIPAddressSerializer();


        #region ProtoCustomSerializer implement

        public override byte[] Serialize(IPAddress value)
        {
            return Serialize_Static(value);
        }

        internal static byte[] Serialize_Static(IPAddress value)
        {
            if (value == null) throw new ArgumentNullException("value");

            if (value == IPAddress.Broadcast)
                return new byte[] { Tag_Broadcast };
            if (value == IPAddress.None)
                return new byte[] { Tag_None };
            if (value == IPAddress.Any)
                return new byte[] { Tag_Any };
            if (value == IPAddress.Loopback)
                return new byte[] { Tag_Loopback };

            if (value == IPAddress.IPv6None)
                return new byte[] { Tag_None_IPv6 };
            if (value == IPAddress.IPv6Any)
                return new byte[] { Tag_Any_IPv6 };
            if (value == IPAddress.IPv6Loopback)
                return new byte[] { Tag_Loopback_IPv6 };

            // An IPv4 address gives 4 bytes and an IPv6 address gives 16, both well under the 248
            // limit.
            var addressBytes = value.GetAddressBytes();
            // A length above 248 would be read back as a tag on decode, so it is rejected here.
            if (addressBytes.Length > AllowedMaxAddressBytes)
                throw new ArgumentOutOfRangeException(String.Format("IPAddress's data length({0}) > max allowed size({1})", addressBytes.Length, AllowedMaxAddressBytes));

            byte[] bytes = new byte[1 + addressBytes.Length];

            bytes[0] = (byte)addressBytes.Length;
            Array.Copy(addressBytes, 0, bytes, 1, addressBytes.Length);

            return bytes;
        }

        public override int Deserialize(out IPAddress value, byte[] buffer, int start, int length)
        {
            return Deserialize_Static(out value, buffer, start, length);
        }

        /// <summary>
        /// Returns the bytes consumed: 1 for a tag, or 1 plus the length for a length-prefixed
        /// address.
        /// </summary>
        internal static int Deserialize_Static(out IPAddress value, byte[] buffer, int start, int length)
        {
            // One byte is needed to read either the tag or the length.
            ProtoBufferRef.Check(buffer, start, length, 1);

            var size = buffer[start];
            switch (size)
            {
                case Tag_Broadcast:
                    value = IPAddress.Broadcast;
                    return 1;

                case Tag_None:
                    value = IPAddress.None;
                    return 1;

                case Tag_Any:
                    value = IPAddress.Any;
                    return 1;

                case Tag_Loopback:
                    value = IPAddress.Loopback;
                    return 1;

                case Tag_None_IPv6:
                    value = IPAddress.IPv6None;
                    return 1;

                case Tag_Any_IPv6:
                    value = IPAddress.IPv6Any;
                    return 1;

                case Tag_Loopback_IPv6:
                    value = IPAddress.IPv6Loopback;
                    return 1;

                default:
                    {
                        // The second check covers the length byte plus the bytes it announces,
                        // e.g. 1 + 4 = 5 for IPv4.
                        ProtoBufferRef.Check(buffer, start, length, 1 + size);

                        var addressBytes = new byte[size];
                        Array.Copy(buffer, start + 1, addressBytes, 0, addressBytes.Length);

                        // new IPAddress(byte[]) accepts only 4- or 16-byte arrays, so any other
                        // decoded length, including 0, throws here.
                        value = new IPAddress(addressBytes);

                        return 1 + size;
                    }
            }
        }

        public override int Inspect(ProtoBufferRef metaData, ProtoBufferRef data, out String result)
        {
            IPAddress value;
            var length = Deserialize_Static(out value, data.Buffer, data.Start, data.Length);

            result = value.ToString();
            return length;
        }

        #endregion
    }
}

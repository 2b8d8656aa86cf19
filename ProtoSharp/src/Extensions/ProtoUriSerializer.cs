/*
 * Encodes a Uri as a varint byte count followed by the UTF-8 bytes of OriginalString. Decoding
 * rebuilds it as a relative-or-absolute Uri and returns the prefix size plus the string size.
 */
using System;
using System.Text;

namespace ProtoSharp.Extensions
{
    // *DESIGN* ProtoSerializer.Extensions.ProtoUriSerializer
    public class ProtoUriSerializer : ProtoCustomSerializer<Uri>
    {
        public static readonly ProtoUriSerializer Instance = new ProtoUriSerializer();


        #region ProtoCustomSerializer implement

        public override byte[] Serialize(Uri value)
        {
            if (value == null) throw new ArgumentNullException("value");

            // OriginalString keeps the text exactly as given, not the normalized form.
            byte[] host = Encoding.UTF8.GetBytes(value.OriginalString);
            byte[] length = ProtoVarint.ToBytes(host.Length);

            byte[] bytes = new byte[length.Length + host.Length];

            Array.Copy(length, bytes, length.Length);
            Array.Copy(host, 0, bytes, length.Length, host.Length);

            return bytes;
        }

        public override int Deserialize(out Uri value, byte[] buffer, int start, int length)
        {
            int uriSize;
            // lengthSize is the number of bytes the prefix used; uriSize is the string byte count
            // the prefix holds.
            int lengthSize = ProtoVarint.Read(out uriSize, buffer, start, length);

            // Checking prefix and string together keeps the string bytes inside the window before
            // decoding them.
            ProtoBufferRef.Check(buffer, start, length, lengthSize + uriSize);

            var host = Encoding.UTF8.GetString(buffer, start + lengthSize, uriSize);
            // RelativeOrAbsolute lets relative text such as a bare path decode without throwing.
            value = new Uri(host, UriKind.RelativeOrAbsolute);

            return lengthSize + uriSize;
        }

        public override int Inspect(ProtoBufferRef metaData, ProtoBufferRef data, out String result)
        {
            Uri uri;
            var length = Deserialize(out uri, data.Buffer, data.Start, data.Length);

            // Uri.ToString gives the canonical unescaped form, which can differ from the
            // OriginalString that was stored.
            result = uri.ToString();
            return length;
        }

        #endregion
    }
}

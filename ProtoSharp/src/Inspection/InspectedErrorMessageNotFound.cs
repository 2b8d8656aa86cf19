/*
 * Error item of type MessageNotFound that records a message meta id and the raw bytes involved. It
 * has no decoded field, so it passes null to the base.
 */
using System;

namespace ProtoSharp.Inspection
{
    class InspectedErrorMessageNotFound : InspectedError
    {
        Guid _metaId;
        byte[] _buffer;

        internal InspectedErrorMessageNotFound(
            Guid metaId,
            byte[] buffer,
            int start, int length)
            : base(null, InspectedErrorType.MessageNotFound)
        {
            _metaId = metaId;
            _buffer = buffer;

            // Only a true sub-range is copied. For example, start 4 and length 10 on a 20-byte
            // array give a new 10-byte array. A whole-array range, or a null buffer, keeps the
            // caller's reference.
            if (buffer != null && (start != 0 || length != buffer.Length))
            {
                _buffer = new byte[length];
                Array.Copy(buffer, start, _buffer, 0, length);
            }
        }

        public Guid MetaId
        { 
            get { return _metaId; }
        }

        public byte[] Buffer
        {
            get { return _buffer; }
        }
    }
}

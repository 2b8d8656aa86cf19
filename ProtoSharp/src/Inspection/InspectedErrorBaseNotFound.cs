/*
 * Error item of type BaseNotFound that adds the Guid of the base in question to the decoded field
 * held by InspectedError.
 */
using System;

namespace ProtoSharp.Inspection
{
    class InspectedErrorBaseNotFound : InspectedError
    {
        Guid _baseId;

        internal InspectedErrorBaseNotFound(
            Guid baseId, 
            ProtoDecodedField decodedField)
            : base(decodedField, InspectedErrorType.BaseNotFound)
        {
            _baseId = baseId;
        }

        // associated data
        public Guid BaseId
        {
            get { return _baseId; }
        }
    }
}

/*
 * Error item of type FieldNotFound that adds the meta field, its meta id and an array index to the
 * decoded field held by InspectedError. Nothing is null-checked, and every value is fixed at
 * construction.
 */
using System;

namespace ProtoSharp.Inspection
{
    class InspectedErrorFieldNotFound : InspectedError
    {
        MetaField _field;
        Guid _fieldMetaId;
        int _arrayIndex;

        internal InspectedErrorFieldNotFound(
            MetaField field, 
            ProtoDecodedField decodedField,
            int arrayIndex,
            Guid fieldMetaId)
            : base(decodedField, InspectedErrorType.FieldNotFound)
        {
            _field = field;
            _fieldMetaId = fieldMetaId;
            _arrayIndex = arrayIndex;
        }

        /// <summary>
        /// Shorthand that chains to the full constructor with array index 0, so ArrayIndex reads 0
        /// for errors built this way.
        /// </summary>
        internal InspectedErrorFieldNotFound(
            MetaField field,
            ProtoDecodedField decodedField,
            Guid fieldMetaId)
            : this(field, decodedField, 0, fieldMetaId)
        { }

        // associated data
        public MetaField MetaField
        {
            get { return _field; }
        }

        public Guid FieldMetaId
        {
            get { return _fieldMetaId; }
        }

        public int ArrayIndex
        {
            get { return _arrayIndex; }
        }
    }
}

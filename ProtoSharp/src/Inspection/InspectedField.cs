/*
 * Inspection item for one decoded field matched to its meta field, with ItemType always Field. It
 * may also carry a referenced meta object, which stays null when none is passed, and an array
 * index. The index is only reported for repeated fields. The meta field and decoded field are
 * required.
 */
using System;

namespace ProtoSharp.Inspection
{
    class InspectedField : InspectedItem
    {
        MetaField _metaField;
        int _arrayIndex;
        ProtoDecodedField _decodedField;
        ProtoMetaObject _referenceMetaObject;

        internal InspectedField(
            MetaField metaField,
            ProtoDecodedField decodedField,
            ProtoMetaObject referenceMetaObject = null)
        {
            if (metaField == null) throw new ArgumentNullException("metaField");
            if (decodedField == null) throw new ArgumentNullException("decodedField");

            _metaField = metaField;
            _decodedField = decodedField;
            _referenceMetaObject = referenceMetaObject;
        }

        /// <summary>
        /// Chains to the checked constructor first, so a null meta field or decoded field throws
        /// before the index is stored. The other constructor leaves the index at 0.
        /// </summary>
        internal InspectedField(
            MetaField metaField,
            ProtoDecodedField decodedField,
            int arrayIndex,
            ProtoMetaObject referenceMetaObject = null)
            : this(metaField, decodedField, referenceMetaObject)
        {
            _arrayIndex = arrayIndex;
        }

        public override InspectedItemType ItemType
        {
            get
            {
                return InspectedItemType.Field;
            }
        }

        public MetaField MetaField
        {
            get { return _metaField; }
        }

        public ProtoMetaObject ReferenceMetaObject
        {
            get { return _referenceMetaObject; }
        }

        public int ArrayIndex
	    {
		    get
            {
                // A non-repeated field always reports 0, whatever index was passed. For example,
                // index 3 on a non-repeated field still reads 0.
                if (_metaField.IsRepeated)
                {
                    return _arrayIndex;
                }
                else
                {
                    return 0;
                }
            }
	    }

        public ProtoDecodedField DecodedField
        {
            get
            {
                return _decodedField;
            }
        }
    }
}

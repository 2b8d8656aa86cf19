/*
 * Base class for inspection error items. It stores the decoded field tied to the problem and an
 * error kind, and it reports ItemType Error for every subclass. Each subclass passes its own fixed
 * error type to this constructor and adds any extra data it needs.
 */
namespace ProtoSharp.Inspection
{
    class InspectedError : InspectedItem
    {
        ProtoDecodedField _decodedField;
        InspectedErrorType _errorType;

        /// <summary>
        /// decodedField is not checked for null here. Tag dereferences it, so Tag only works when a
        /// non-null decoded field was given.
        /// </summary>
        protected internal InspectedError(
            ProtoDecodedField decodedField,
            InspectedErrorType errorType)
        {
            _decodedField = decodedField;
            _errorType = errorType;
        }

        public override InspectedItemType ItemType
        {
            get
            {
                return InspectedItemType.Error;
            }
        }

        public ProtoDecodedField DecodedField
        {
            get
            {
                return _decodedField;
            }
        }

        public int Tag
        {
            get 
            {
                return _decodedField.Tag;
            }
        }

        public InspectedErrorType ErrorType
        {
            get
            {
                return _errorType;
            }
        }
    }
}

/*
 * Holds one base-message item of an inspection result. It pairs the meta description of a base
 * message with the decoded field it came from, and ItemType is always Base. Both parts are
 * required, and neither can be replaced after construction.
 */
using System;

namespace ProtoSharp.Inspection
{
    class InspectedBaseMessage : InspectedItem
    {
        MetaMessage _baseMetaMessage;
        ProtoDecodedField _decodedField;

        internal InspectedBaseMessage(MetaMessage baseMetaMessage, ProtoDecodedField decodedField)
        {
            if (baseMetaMessage == null) throw new ArgumentNullException("baseMetaMessage");
            if (decodedField == null) throw new ArgumentNullException("decodedField");

            _baseMetaMessage = baseMetaMessage;
            _decodedField = decodedField;
        }

        public override InspectedItemType ItemType
        {
            get { return InspectedItemType.Base; }
        }

        public MetaMessage BaseMetaMessage
        {
            get { return _baseMetaMessage; }
        }

        public ProtoDecodedField DecodedField
        {
            get { return _decodedField; }
        }
    }
}

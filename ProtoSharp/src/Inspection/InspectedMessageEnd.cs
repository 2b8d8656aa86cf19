/*
 * Marks the end of an inspected message. It wraps a required meta message, and ItemType is always
 * MessageEnd.
 */
using System;

namespace ProtoSharp.Inspection
{
    class InspectedMessageEnd : InspectedItem
    {
        MetaMessage _metaMessage;

        internal InspectedMessageEnd(MetaMessage metaMessage)
        {
            if (metaMessage == null) throw new ArgumentNullException("metaMessage");

            _metaMessage = metaMessage;
        }

        public override InspectedItemType ItemType
        {
            get { return InspectedItemType.MessageEnd; }
        }

        public MetaMessage MetaMessage
        {
            get { return _metaMessage; }
        }
    }
}

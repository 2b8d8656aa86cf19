/*
 * Marks the start of an inspected message. It wraps a required meta message, and ItemType is
 * always Message.
 */
using System;

namespace ProtoSharp.Inspection
{
    class InspectedMessage : InspectedItem
    {
        MetaMessage _metaMessage;

        internal InspectedMessage(MetaMessage metaMessage)
        {
            if (metaMessage == null) throw new ArgumentNullException("metaMessage");

            _metaMessage = metaMessage;
        }

        public override InspectedItemType ItemType
        {
            get
            {
                return InspectedItemType.Message;
            }
        }

        public MetaMessage MetaMessage
        {
            get { return _metaMessage; }
        }
    }
}

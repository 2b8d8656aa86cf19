/*
 * Wraps a required meta message as an inspection item whose ItemType is always EmptyMessage. A
 * null meta message is rejected in the constructor, and the reference never changes afterwards.
 */
using System;

namespace ProtoSharp.Inspection
{
    class InspectedEmptyMessage : InspectedItem
    {
        MetaMessage _metaMessage;

        internal InspectedEmptyMessage(MetaMessage metaMessage)
        {
            if (metaMessage == null) throw new ArgumentNullException("metaMessage");

            _metaMessage = metaMessage;
        }

        public override InspectedItemType ItemType
        {
            get
            {
                return InspectedItemType.EmptyMessage;
            }
        }

        public MetaMessage MetaMessage
        {
            get { return _metaMessage; }
        }
    }
}

/*
 * Event subtype recording which currency went up and by how much; its serializer treats both
 * fields as required when reading.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;
using Brivabex.Protocol.EventSourcing;

namespace Brivabex.Protocol.Utils
{
    [ProtoMessage]
    public class CurrencyIncreasedEvent : Event
    {
        #region MetaInfo
        public static MetaInfo s_metaInfo = null;

        protected override MetaInfo Meta { get { return s_metaInfo; } }
        #endregion


        [ProtoField(1)]
        public CurrencyType CurrencyType;

        [ProtoField(2)]
        public UInt32 ValueIncreased;
    }
}

/*
 * Configures each currency type with a maximum and a starting amount, read from XML attributes or
 * proto fields. CurrencyList holds these entries and leaves id lookup and validation to
 * DataConfigContainer.
 */
using System.Collections.Generic;

namespace Brivabex.Protocol
{
	[ProtoSharp.ProtoMessage]
    public class CurrencyConfig : DataConfig.IConfigElement<Brivabex.Protocol.CurrencyType>
	{
		[System.Xml.Serialization.XmlAttribute()]
		[ProtoSharp.ProtoField(1)]
		public CurrencyType Id { get; set; }

		[System.Xml.Serialization.XmlAttribute()]
		[ProtoSharp.ProtoField(2)]
		public uint MaxValue = 999999999;

		[System.Xml.Serialization.XmlAttribute()]
		[ProtoSharp.ProtoField(3)]
		public uint InitialValue = 0;
		/// <summary>
		/// MaxValue must be nonzero and InitialValue may not exceed it, so the defaults 999999999
		/// and 0 pass.
		/// </summary>
		public void Validate()
		{
			Brivabex.Protocol.Utils.ValidationExtensions.ValidateNotZero(MaxValue, $"{Id} 最大值");
			if (InitialValue > MaxValue) throw new Utils.ValidationException($"'InitialValue' must <= 'MaxValue'");
		}
	}

	[ProtoSharp.ProtoMessage]
    public class CurrencyList : DataConfigContainer<CurrencyType, CurrencyConfig>
	{
		[ProtoSharp.ProtoField(1)]
        [System.Xml.Serialization.XmlElement("Currency")]
        public CurrencyConfig[] Currencies;

		public override System.Collections.Generic.IEnumerable<CurrencyConfig> GetElements()
		{
			return Currencies;
		}
	}
}

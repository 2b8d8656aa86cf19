/*
 * Declares the character and skin configuration types, which ProtoSharp attributes mark for binary
 * encoding and XML attributes map to a config file. Both lists give their entries to
 * DataConfigContainer through GetElements, and SkinTemplate builds coloured skin parameters from
 * its parameter names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Brivabex.Protocol.Utils;
using ProtoSharp;

namespace Brivabex.Protocol.Characters
{
    [ProtoMessage]
    [XmlRoot("Characters")]
    public sealed class CharacterTemplateList : DataConfigContainer<string, CharacterTemplate>
    {
        [ProtoField(1)]
        [XmlElement("Character")]
        public CharacterTemplate[] Characters;

        /// <summary>
        /// Yields nothing when Characters is null. Otherwise entries are yielded as stored,
        /// including any nulls.
        /// </summary>
        public override IEnumerable<CharacterTemplate> GetElements()
        {
            if (Characters != null)
            {
                foreach (var character in Characters)
                {
                    yield return character;
                }
            }
        }

        [ProtoField(2)]
        [XmlAttribute]
        public float SkinColorMinSaturation = 0.5f;

        [ProtoField(3)]
        [XmlAttribute]
        public float SkinColorMinBrightness = 0.5f;
    }

    [ProtoMessage]
    public class SkinTemplate : DataConfig.IConfigElement<string>, DataConfig.IConfg
    {
        [XmlAttribute]
        [ProtoField(1)]
        public string Id { get; set; }

        void DataConfig.IConfg.Validate()
        {
            Id.ValidateNotEmpty("皮肤 ID");
            CustomParameterNames.ValidateNotEmpty("皮肤自定参数名");
        }

        /// <summary>
        /// Makes one parameter for each name, in the order of CustomParameterNames, each colour from
        /// ColorDesc.RandomColor, so saturation and brightness stay at or above the given floors and
        /// alpha is 1. Passing the same seeded Random gives the same colours.
        /// </summary>
        public CharacterProps.SkinCustomParameter[] CreateCustomParameters(Random random, float minSaturation, float minBrightness)
        {
            // ToArray runs the selection at once, so every colour is drawn from random during this
            // call. A null CustomParameterNames makes Select throw ArgumentNullException.
            return CustomParameterNames.Select(n => new CharacterProps.SkinCustomParameter
            {
                Name = n,
                Color = ColorDesc.RandomColor(random, minSaturation, minBrightness)
            }).ToArray();
        }

        [XmlAttribute]
        [ProtoField(2)]
        public string[] CustomParameterNames = new[] { "cloth" };
    }

    [ProtoMessage]
    public class SkinTemplateList : DataConfigContainer<string, SkinTemplate>
    {
        [XmlElement("Skin")]
        [ProtoField(1)]
        public SkinTemplate[] Skins;

        public override IEnumerable<SkinTemplate> GetElements()
        {
            // Returns Skins itself, so the result is null when Skins is null, unlike
            // CharacterTemplateList.GetElements.
            return Skins;
        }
    }
}

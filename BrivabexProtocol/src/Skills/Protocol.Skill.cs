/*
 * Defines the skill configuration that is read from XML or protobuf. A container holds one array
 * per skill kind and flattens them into a single SkillTemplate sequence for the
 * DataConfigContainer base. Two sealed subclasses reuse that layout under different XML roots. A
 * learning-cost table maps a player's skill count to time and gold. Validation runs through
 * IConfg.Validate, and the cost lookup relies on it having rejected an empty table, since it
 * indexes Costs without checking the length.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using static Brivabex.Protocol.DataConfig;
using ProtoSharp;

namespace Brivabex.Protocol.Skills
{
    #region Skill templates
    [ProtoMessage]
    public class SkillTemplateList : DataConfigContainer<string, SkillTemplate>
    {
        [ProtoField(1, Rule = ProtoFieldRule.Default)]
        [XmlElement("PerceiveEnemies")]
        public Battle.PerceiveEnemiesTemplate[] PerceiveEnemies;

        [ProtoField(2, Rule = ProtoFieldRule.Default)]
        [XmlElement("ThrowItem")]
        public Battle.ThrowItemTemplate[] ThrowItem;

        [ProtoField(3, Rule = ProtoFieldRule.Default)]
        [XmlElement("Dash")]
        public Battle.DashTemplate[] Dash;

        [ProtoField(4, Rule = ProtoFieldRule.Default)]
        [XmlElement("AddAoeBuffs")]
        public Battle.AddAoeBuffsTemplate[] AddAoeBuffs;

        [ProtoField(5, Rule = ProtoFieldRule.Default)]
        [XmlElement("Flash")]
        public Battle.FlashTemplate[] Flashs;

        [ProtoField(6, Rule = ProtoFieldRule.Default)]
        [XmlElement("Hide")]
        public Battle.HideTemplate[] Hides;

        [ProtoField(7, Rule = ProtoFieldRule.Default)]
        [XmlElement("Slingshot")]
        public Battle.SlingshotTemplate[] Slingshots;

        [ProtoField(8, Rule = ProtoFieldRule.Default)]
        [XmlElement("LoadItem")]
        public Battle.LoadItemTemplate[] LoadItems;

        [ProtoField(9, Rule = ProtoFieldRule.Default)]
        [XmlElement("Tunnel")]
        public Battle.TunnelTemplate[] Tunnels;

        [ProtoField(10, Rule = ProtoFieldRule.Default)]
        [XmlElement("Push")]
        public Battle.PushTemplate[] Pushs;

        /// <summary>
        /// Builds a new list on each call by concatenating the per-kind arrays in field order, so
        /// templates of one kind stay contiguous; a kind whose array is null contributes nothing.
        /// </summary>
        public override IEnumerable<SkillTemplate> GetElements()
        {
            var list = new List<SkillTemplate>();
            MergeElements(list, PerceiveEnemies);
            MergeElements(list, ThrowItem);
            MergeElements(list, Dash);
            MergeElements(list, AddAoeBuffs);
            MergeElements(list, Flashs);
            MergeElements(list, Hides);
            MergeElements(list, Slingshots);
            MergeElements(list, LoadItems);
            MergeElements(list, Tunnels);
            MergeElements(list, Pushs);
            return list;
        }

        /// <summary>
        /// Generic over the concrete template type so each typed array can be appended to the
        /// common SkillTemplate list without a cast at the call site.
        /// </summary>
        private static void MergeElements<T>(List<SkillTemplate> list, T[] elements) where T : SkillTemplate
        {
            // A kind absent from the source data leaves its array null rather than empty, so it
            // must be skipped here.
            if (elements != null)
            {
                foreach (var element in elements)
                    list.Add(element);
            }
        }
    }

    #endregion

    #region Player skill templates

    /// <summary>
    /// Adds no fields; only the XML root element differs, which lets player and character skill
    /// files share one layout.
    /// </summary>
    [ProtoMessage]
    [XmlRoot("PlayerSkills")]
    public sealed class PlayerSkillTemplateList : SkillTemplateList
    {
    }

    #endregion

    #region Character skill templates

    [ProtoMessage]
    [XmlRoot("CharacterSkills")]
    public sealed class CharacterSkillTemplateList : SkillTemplateList
    {
    }

    #endregion

    #region Player skill learning cost

    [ProtoMessage]
    public class PlayerSkillLearningCostConfig : IConfg
    {
        /// <summary>
        /// Time of learning, in minutes
        /// </summary>
        [XmlAttribute]
        [ProtoField(1)]
        public uint Minutes;

        /// <summary>
        /// Gold of learning
        /// </summary>
        [XmlAttribute]
        [ProtoField(2)]
        public uint Gold;

        /// <summary>
        /// Rejects a cost entry whose minutes or gold is zero, passing a label used in the failure
        /// message.
        /// </summary>
        void IConfg.Validate()
        {
            Utils.ValidationExtensions.ValidateNotZero(Minutes, "所需时间（分钟）");
            Utils.ValidationExtensions.ValidateNotZero(Gold, "所需金币");
        }
    }

    [ProtoMessage]
    public class PlayerSkillLearningCostList : IConfg
    {
        /// <summary>
        /// Each element represents the player's (skill count - 1)
        /// </summary>
        [ProtoField(1)]
        [XmlElement("Cost")]
        public PlayerSkillLearningCostConfig[] Costs;

        void IConfg.Validate()
        {
            // An empty table is rejected here because GetLearningCost would otherwise compute
            // index -1.
            Utils.ValidationExtensions.ValidateNotEmpty(Costs, "学习列表");
        }

        /// <summary>
        /// Get player learning cost by order. The order is the player's skill count - 1
        /// </summary>
        /// <param name="order">The player's skill count - 1</param>
        /// <param name="minutes">Time of learning, in minutes</param>
        /// <param name="gold">Gold of learning</param>
        public void GetLearningCost(uint order, out uint minutes, out uint gold)
        {
            // Clamps the order to the last entry, so skill counts past the table reuse the final
            // cost: with three entries, order 5 gives index 2 and order 1 gives index 1.
            int index = (order < Costs.Length) ? (int)order : Costs.Length - 1;
            var cost = Costs[index];
            minutes = cost.Minutes;
            gold = cost.Gold;
        }
    }
    #endregion
}

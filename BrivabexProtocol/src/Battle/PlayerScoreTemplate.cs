/*
 * Score rules read from XML attributes or protobuf fields, with one template per PlayerScoreReason
 * that serves as its Id. Every template carries all the tuning fields, but Validate checks only
 * the fields that its own reason uses. Fields that other reasons use keep whatever value they
 * hold, unchecked. PlayerScoreTemplateList hands its Score elements to the DataConfigContainer
 * base through GetElements.
 */
using System.Collections.Generic;
using ProtoSharp;
using System.Xml.Serialization;
using Brivabex.Protocol.Utils;


namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class PlayerScoreTemplate : DataConfig.IConfigElement<PlayerScoreReason>, DataConfig.IConfg
    {
        [ProtoField(2), XmlAttribute]
        public uint Score;
        /// <summary>
        /// From here on the tuning fields are optional, so an omitted attribute or protobuf field
        /// keeps its initializer value; for example, DrinkSPPotionCount stays 5.
        /// </summary>
        [ProtoField(11, Rule = ProtoFieldRule.Optional), XmlAttribute]
        public uint DrinkSPPotionCount = 5;
        [ProtoField(12, Rule = ProtoFieldRule.Optional), XmlAttribute]
        public uint DoubleKillDuration = 5000;
        [ProtoField(13, Rule = ProtoFieldRule.Optional), XmlAttribute]
        public uint TrippleKillDuration = 7000;
        [ProtoField(14, Rule = ProtoFieldRule.Optional), XmlAttribute]
        public uint QuadrupleKillDuration = 10000;
        [ProtoField(15, Rule = ProtoFieldRule.Optional), XmlAttribute]
        public uint QuintupleKillDuration = 13000;
        [ProtoField(16, Rule = ProtoFieldRule.Optional), XmlAttribute]
        public uint ForceToAbortCheeseTransportCooldownDuration = 10000;
        [ProtoField(17, Rule = ProtoFieldRule.Optional), XmlAttribute]
        public uint ChaseCooldownDuration = 10000;
        [ProtoField(18, Rule = ProtoFieldRule.Optional), XmlAttribute]
        public float EscapeStartDistance = 3;
        [ProtoField(19, Rule = ProtoFieldRule.Optional), XmlAttribute]
        public uint EscapeCooldownDuration = 10000;
        [ProtoField(20, Rule = ProtoFieldRule.Optional), XmlAttribute]
        public float ForceToAbortCheeseTransportQueryRadius = 2;
        [ProtoField(21, Rule = ProtoFieldRule.Optional), XmlAttribute]
        public uint ChaseDistance = 4;

        /// <summary>
        /// This is protobuf field number 1 and the key type given to IConfigElement.
        /// </summary>
        [ProtoField(1), XmlAttribute]
        public PlayerScoreReason Id { get; set; }

        /// <summary>
        /// First rejects an undefined reason, then checks only the fields tied to that reason: uint
        /// counts, cooldowns and distances through ValidateNotZero, and float distances and radii
        /// through ValidateGreaterThanZero. EatCheese and any reason not listed get no further
        /// checks.
        /// </summary>
        public void Validate()
        {
            Id.ValidateIsDefined("原因");
            switch (Id)
            {
                case PlayerScoreReason.DrinkSPPotion:
                    DrinkSPPotionCount.ValidateNotZero("需要采集的能量瓶数量");
                    break;
                case PlayerScoreReason.DoubleKill:
                    DoubleKillDuration.ValidateNotZero("双杀最大间隔时间（毫秒）");
                    break;
                case PlayerScoreReason.TrippleKill:
                    TrippleKillDuration.ValidateNotZero("三杀最大间隔时间（毫秒）");
                    break;
                case PlayerScoreReason.QuadrupleKill:
                    QuadrupleKillDuration.ValidateNotZero("四杀最大间隔时间（毫秒）");
                    break;
                case PlayerScoreReason.QuintupleKill:
                    QuintupleKillDuration.ValidateNotZero("五杀最大间隔时间（毫秒）");
                    break;
                // This reason needs both a nonzero cooldown and a positive query radius.
                case PlayerScoreReason.ForceToAbortCheeseTransport:
                    ForceToAbortCheeseTransportCooldownDuration.ValidateNotZero("迫使老鼠放弃奶酪的 CD 时间（毫秒）");
                    ForceToAbortCheeseTransportQueryRadius.ValidateGreaterThanZero("迫使老鼠放弃奶酪的 检测半径");
                    break;
                case PlayerScoreReason.Chase:
                    ChaseCooldownDuration.ValidateNotZero("追逐的 CD 时间（毫秒）");
                    ChaseDistance.ValidateNotZero("追逐的距离");
                    break;
                case PlayerScoreReason.Escape:
                    EscapeStartDistance.ValidateGreaterThanZero("逃跑触发的距离");
                    EscapeCooldownDuration.ValidateNotZero("逃跑的 CD 时间（毫秒）");
                    break;
                // Listed explicitly, but it has no configurable field to check.
                case PlayerScoreReason.EatCheese:
                    break;
            }
        }
    }
    
    [ProtoMessage]
    public class PlayerScoreTemplateList : DataConfigContainer<PlayerScoreReason, PlayerScoreTemplate>
    {
        /// <summary>
        /// Each XML child element named Score deserializes into one entry of this array.
        /// </summary>
        [ProtoField(1), XmlElement("Score")]
        public PlayerScoreTemplate[] Scores;

        /// <summary>
        /// Yields each template in array order; a null Scores array yields nothing instead of
        /// throwing.
        /// </summary>
        public override IEnumerable<PlayerScoreTemplate> GetElements()
        {
            if (Scores != null)
            {
                foreach (var score in Scores)
                {
                    yield return score;
                }
            }
        }
    }
}

/*
 * Holds AI tuning values that can be read from XML attributes or from protobuf fields 1 to 13, and
 * checks them in Validate. Agent.Runner adds AgentEvaluationDuration to the simulator time to
 * space out its re-evaluations. EscapeFromCatAction squares
 * EscapeFromCatActionDistanceErrorThreshold to decide whether two escape targets count as one
 * action.
 */
using System.Xml.Serialization;
using Brivabex.Protocol.Utils;
using ProtoSharp;

namespace Brivabex.Protocol.Battle.AI
{
    [ProtoMessage]
    public class AIConfig : DataConfig.IConfg
    {
        /// <summary>
        /// The ProtoField numbers are the wire tags, so renumbering one makes data already written
        /// land in a different field. AgentEvaluationDuration is in the units of Simulator.Time:
        /// with 1000, an evaluation at time 5000 schedules the next one at 6000.
        /// </summary>
        [ProtoField(1)]
        [XmlAttribute]
        public uint AgentEvaluationDuration = 1000;

        [ProtoField(2)]
        [XmlAttribute]
        public float ChaseCharacterDistanceErrorThreshold = 2.0f;
        [ProtoField(3)]
        [XmlAttribute]
        public float ChaseCharacterStopDistance = 0.1f;
        
        [ProtoField(4)]
        [XmlAttribute]
        public float ViewRadius = 8f;

        [ProtoField(5)]
        [XmlAttribute]
        public float ApproachItemDistanceErrorThreshold = 2f;
        [ProtoField(6)]
        [XmlAttribute]
        public float ApproachItemStopDistance = 0.1f;

        [ProtoField(7)]
        [XmlAttribute]
        public float ApproachPositionDistanceErrorThreshold = 2.0f;
        
        [ProtoField(8)]
        [XmlAttribute]
        public float ApproachPositionStopDistance = 0.2f;

        /// <summary>
        /// Compared squared: with the default 5, escape targets less than 5 apart (squared distance
        /// under 25) are treated as the same action, and the running escape is kept.
        /// </summary>
        [ProtoField(9)]
        [XmlAttribute]
        public float EscapeFromCatActionDistanceErrorThreshold = 5f;
        
        [ProtoField(10)]
        [XmlAttribute]
        public float ContinueActionBaseScore = 10000;

        [ProtoField(11)]
        [XmlAttribute]
        public float ContinueActionScoreAttenuation = 1.0f;
        
        [ProtoField(12)]
        [XmlAttribute]
        public float ActionExplorationRate = 0.005f;

        [ProtoField(13)]
        [XmlAttribute]
        public float UseSkillActionScore = 10000f;

        /// <summary>
        /// Implemented explicitly, so it can be called only through a DataConfig.IConfg reference;
        /// each check gets a label string that names the field.
        /// </summary>
        void DataConfig.IConfg.Validate()
        {
            // The duration is a uint, so it gets a not-zero check, while the float fields use the
            // greater-than-zero check.
            AgentEvaluationDuration.ValidateNotZero("评估间隔");
            ChaseCharacterDistanceErrorThreshold.ValidateGreaterThanZero("追逐角色的距离容差");
            ChaseCharacterStopDistance.ValidateGreaterThanZero("追逐角色的停止距离");
            ViewRadius.ValidateGreaterThanZero("可视半径");
            ApproachItemDistanceErrorThreshold.ValidateGreaterThanZero("接近道具的距离容差");
            ApproachItemStopDistance.ValidateGreaterThanZero("接近道具的停止距离");
            ApproachPositionDistanceErrorThreshold.ValidateGreaterThanZero("接近位置的距离容差");
            ApproachPositionStopDistance.ValidateGreaterThanZero("接近位置的停止距离");
            EscapeFromCatActionDistanceErrorThreshold.ValidateGreaterThanZero("逃离动作的距离容差");
            ContinueActionBaseScore.ValidateGreaterThanZero("重复动作的基础分");
            ContinueActionScoreAttenuation.ValidateGreaterThanZero("重复动作的分数衰减");
            ActionExplorationRate.ValidateGreaterThanZero("动作尝试的几率");
            UseSkillActionScore.ValidateGreaterThanZero("释放技能动作的分数");
        }
    }
}

using ProtoSharp;

namespace Brivabex.Protocol.Battle.AI
{
    /// <summary>
    /// AI 配置。
    /// </summary>
    [ProtoMessage]
    public class AIConfig
    {
        /// <summary>
        /// 代理评估时间。
        /// </summary>
        [ProtoField(1)]
        public uint AgentEvaluationDuration;

        /// <summary>
        /// 追逐角色时的距离误差阈值。
        /// </summary>
        [ProtoField(2)]
        public float ChaseCharacterDistanceErrorThreshold;

        /// <summary>
        /// 追逐角色的停止距离。
        /// </summary>
        [ProtoField(3)]
        public float ChaseCharacterStopDistance;

        /// <summary>
        /// 可视半径。
        /// </summary>
        [ProtoField(4)]
        public float ViewRadius;

        /// <summary>
        /// 接近道具时的距离误差阈值。
        /// </summary>
        [ProtoField(5)]
        public float ApproachItemDistanceErrorThreshold;

        /// <summary>
        /// 停止靠近道具的距离。
        /// </summary>
        [ProtoField(6)]
        public float ApproachItemStopDistance;

        /// <summary>
        /// 靠近制定位置时的距离误差阈值。
        /// </summary>
        [ProtoField(7)]
        public float ApproachPositionDistanceErrorThreshold;

        /// <summary>
        /// 靠近指定位置的停止距离。
        /// </summary>
        [ProtoField(8)]
        public float ApproachPositionStopDistance;

        /// <summary>
        /// 逃离猫行动的距离误差阈值。
        /// </summary>
        [ProtoField(9)]
        public float EscapeFromCatActionDistanceErrorThreshold;

        /// <summary>
        /// 继续已有行动的基础实行衰减。
        /// </summary>
        [ProtoField(10)]
        public float ContinueActionBaseScore;

        /// <summary>
        /// 继续已有行动时的每次思考的衰减值。
        /// </summary>
        [ProtoField(11)]
        public float ContinueActionScoreAttenuation;

        /// <summary>
        /// 改变行动的概率。
        /// </summary>
        [ProtoField(12)]
        public float ActionExplorationRate;

        /// <summary>
        /// 使用角色技能的行动分数。
        /// </summary>
        [ProtoField(13)]
        public float UseSkillActionScore;
    }
}

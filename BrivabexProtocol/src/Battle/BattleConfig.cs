/*
 * Holds the tuning values for a battle, each with a default. Each public field carries a
 * ProtoSharp field number for the wire format, and most are also XML attributes. IConfg.Validate
 * checks every value that needs checking: durations must be non-zero, most floats must be
 * positive, buff ids must be non-empty, and nested configs must be present. The defaults pass
 * these checks except for PlayerScores and Lobby. Neither of these has an initializer, so each
 * must be filled in, from XML or another source, before validation can succeed.
 */
using System.Xml.Serialization;
using static Brivabex.Protocol.DataConfig;
using Brivabex.Protocol.BattleLobbies;
using Brivabex.Protocol.Battle.AI;
using Brivabex.Protocol.Utils;
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public sealed class BattleConfig : IConfg
    {
        #region IConfg
        /// <summary>
        /// Because this is an explicit interface implementation, it can only be called through an
        /// IConfg reference, not on a BattleConfig variable. The checks run in tag order from 1 to
        /// 41. A few tags, such as 20 and 30, have no check.
        /// </summary>
        void IConfg.Validate()
        {
            // Durations are uint milliseconds and only need to be non-zero; floats must be
            // strictly positive.
            GameTotalDuration.ValidateNotZero("游戏总时间（毫秒）");
            // The lower and upper speed bounds are each checked for positivity only. Nothing
            // compares them, so a minimum of 6 with a maximum of 1.5 would pass both lines.
            MinCharacterMaxSpeed.ValidateGreaterThanZero("角色速度的下限");
            MaxCharacterMaxSpeed.ValidateGreaterThanZero("角色速度的上限");
            RespawnDuration.ValidateNotZero("复活间隔时间（毫秒）");
            BaseCharacterMomentumAcceleration.ValidateGreaterThanZero("角色惯性加速度的起始值");
            MinCharacterMomentumAcceleration.ValidateGreaterThanZero("角色惯性加速度的上限");
            MaxCharacterMomentumAcceleration.ValidateGreaterThanZero("角色惯性加速度的上限");
            CharacterViewRadius.ValidateGreaterThanZero("角色可视半径");
            CharacterPerceptionDuration.ValidateNotZero("角色感知间隔时间（毫秒）");
            CharacterPerceptionRadius.ValidateGreaterThanZero("角色感知半径（在可视半径的基础上叠加）");
            FootprintDistance.ValidateGreaterThanZero("脚印距离");

            // A new instance leaves PlayerScores null, so this check fails unless the list was
            // assigned or loaded.
            PlayerScores.ValidateNotNull("玩家得分项");

            ServerSimulatorDeltaTime.ValidateNotZero("服务器模拟间隔时间（毫秒）");
            PositionErrorTolerance.ValidateGreaterThanZero("预测距离的容差范围");
            RotationAngleErrorTolerance.ValidateGreaterThanZero("预测角度的容差范围");
            PredictionConvergenceTime.ValidateNotZero("预测收敛时间");

            // This value caps an iteration count, so zero is rejected.
            MaxCollisionSolveSteps.ValidateNotZero("移动碰撞处理的最大计算步数");

            // Angle settings here are in degrees.
            CharacterMinSlideMovingAngle.ValidateGreaterThanZero("角色滑行移动的最小角度（角度值）");

            // Must be negative: -0.25 is a 25% speed penalty while carrying cheese.
            TransportCheeseSpeedOffset.ValidateLessThanZero("搬运奶酪的速度惩罚百分比");

            AbortCheeseTransportThrowDistance.ValidateGreaterThanZero("放弃奶酪时，投掷的距离");
            AbortCheeseTransportThrowAngle.ValidateGreaterThanZero("放弃奶酪时，投掷的最大角度（角度值）");

            AttackCooldownDuration.ValidateNotZero("攻击 CD（毫秒）");

            // Nested configs must be present; Lobby has no default instance, unlike AI.
            Lobby.ValidateNotNull("大厅");

            ChooseCharacterDuration.ValidateNotZero("选择角色时间（毫秒）");
            PlayerConnectionDuration.ValidateNotZero("等待玩家连接的时间（毫秒）");

            SpawnPositionAttemptWarningThreshold.ValidateNotZero("生成对象时选择位置警告的阈值");

            // The defaults "Attack" and "Invincible" pass this check. A value loaded as an empty
            // XML attribute would not.
            AttackCooldownBuffTemplateId.ValidateNotEmpty("攻击 CD Buff ID");
            InvincibleBuffTemplateId.ValidateNotEmpty("无敌 Buff ID");

            PositionRouteSavingInterval.ValidateNotZero("路径点记录间隔时间 (毫秒)");
            PositionRouteExpireTime.ValidateNotZero("路径点过期时间 (毫秒)");
            EventDetectInterval.ValidateNotZero("事件检测间隔的事件 (毫秒)");

            MiniMapVisibleBuffTemplateId.ValidateNotEmpty("小地图可见 Buf ID");

            ClientMoveInputChangeDuration.ValidateNotZero("客户端移动输入的持续时间（毫秒）");

            InputAngleErrorTolerance.ValidateGreaterThanZero("输入角度容差范围");
            InputMagnitudeErrorTolerance.ValidateGreaterThanZero("输入大小容差范围");

            MaxAuthoritativeTimelineDuration.ValidateNotZero("最大服务器时间轴时间");
            MaxPredictiveTimelineDuration.ValidateNotZero("最大客户端时间轴时间");

            // AI is constructed by its initializer, so this only fails if something later assigns
            // null.
            AI.ValidateNotNull("AI");

            ServerReplayFullSyncFrameSaveInterval.ValidateNotZero("服务端录像的完整快照保存间隔（毫秒）");
        }
        #endregion

        #region Fields
        /// <summary>
        /// 5 * 60 * 1000 = 300000 ms, which is five minutes.
        /// </summary>
        [ProtoField(1), XmlAttribute]
        public uint GameTotalDuration = 5 * 60 * 1000; // 游戏总时间（毫秒）

        [ProtoField(2), XmlAttribute]
        public float MinCharacterMaxSpeed = 1.5f; // 角色速度的下限

        [ProtoField(3), XmlAttribute]
        public float MaxCharacterMaxSpeed = 6; // 角色速度的上限

        /// <summary>
        /// 10 * 1000 = 10000 ms.
        /// </summary>
        [ProtoField(4), XmlAttribute]
        public uint RespawnDuration = 10 * 1000; // 复活间隔时间（毫秒）

        [ProtoField(5), XmlAttribute]
        public float BaseCharacterMomentumAcceleration = 8; // 角色惯性加速度的起始值

        [ProtoField(6), XmlAttribute]
        public float MinCharacterMomentumAcceleration = 1; // 角色惯性加速度的下限

        /// <summary>
        /// Field numbers are the wire identity for ProtoSharp; keep them stable when renaming or
        /// reordering.
        /// </summary>
        [ProtoField(7), XmlAttribute]
        public float MaxCharacterMomentumAcceleration = 18.018019f; // 角色惯性加速度的上限

        [ProtoField(8), XmlAttribute]
        public float CharacterViewRadius = 4; // 角色可视半径

        [ProtoField(9), XmlAttribute]
        public uint CharacterPerceptionDuration = 100; // 角色感知间隔时间（毫秒）

        [ProtoField(10), XmlAttribute]
        public float CharacterPerceptionRadius = 2; // 角色感知半径（在可视半径的基础上叠加）

        [ProtoField(11), XmlAttribute]
        public float FootprintDistance = 1; // 脚印距离

        /// <summary>
        /// This field has no XmlAttribute, so XmlSerializer reads and writes it as a child element
        /// rather than an attribute. It starts out null.
        /// </summary>
        [ProtoField(12)]
        public PlayerScoreTemplateList PlayerScores;

        /// <summary>
        /// At 50 ms per step the server simulates 20 steps each second. This value must stay
        /// non-zero for validation to pass.
        /// </summary>
        [ProtoField(13), XmlAttribute]
        public uint ServerSimulatorDeltaTime = 50; // 服务器模拟间隔时间（毫秒）

        [ProtoField(14), XmlAttribute]
        public float PositionErrorTolerance = 0.1f; // 预测距离的容差范围

        [ProtoField(15), XmlAttribute]
        public float RotationAngleErrorTolerance = 20; // 预测角度的容差范围

        /// <summary>
        /// 20 * 1000 = 20000 ms.
        /// </summary>
        [ProtoField(16), XmlAttribute]
        public uint PredictionConvergenceTime = 20 * 1000; // 预测收敛时间

        [ProtoField(17), XmlAttribute]
        public uint MaxCollisionSolveSteps = 10; // 移动碰撞处理的最大计算步数

        [ProtoField(18), XmlAttribute]
        public float CharacterMinSlideMovingAngle = 15; // 角色滑行移动的最小角度（角度值）

        /// <summary>
        /// Validation requires this to be below zero, so zero itself is rejected.
        /// </summary>
        [ProtoField(19), XmlAttribute]
        public float TransportCheeseSpeedOffset = -0.25f; // 搬运奶酪的速度惩罚百分比

        [ProtoField(20), XmlAttribute]
        public float CheeseDecelertion = 8; // 正在投掷（split）奶酪时的减速度

        [ProtoField(21), XmlAttribute]
        public float AbortCheeseTransportThrowDistance = 2; // 放弃奶酪时，投掷的距离

        [ProtoField(22), XmlAttribute]
        public float AbortCheeseTransportThrowAngle = 60; // 放弃奶酪时，投掷的最大角度（角度值）

        
        /// <summary>
        /// Buff template ids are plain strings. Validation only requires them to be non-empty, not
        /// to match any known template.
        /// </summary>
        [ProtoField(23), XmlAttribute]
        public string AttackCooldownBuffTemplateId = "Attack"; // 攻击 CD 的 Buff 模板 ID

        [ProtoField(24), XmlAttribute]
        public uint AttackCooldownDuration = 1000; // 攻击 CD（毫秒）

        /// <summary>
        /// Like PlayerScores, this field is a child element in XML and starts out null, so it must
        /// be supplied before Validate is called.
        /// </summary>
        [ProtoField(25)]
        public LobbyConfig Lobby;

        /// <summary>
        /// 15 * 1000 = 15000 ms. Tag 27 uses the same default.
        /// </summary>
        [ProtoField(26), XmlAttribute]
        public uint ChooseCharacterDuration = 15 * 1000; // 选择角色时间（毫秒）

        [ProtoField(27), XmlAttribute]
        public uint PlayerConnectionDuration = 15 * 1000; // 等待玩家连接的时间（毫秒）

        [ProtoField(28), XmlAttribute]
        public uint SpawnPositionAttemptWarningThreshold = 5; // 生成对象时选择位置警告的阈值

        [ProtoField(29), XmlAttribute]
        public string InvincibleBuffTemplateId = "Invincible"; // 无敌的 Buff 模板 ID

        [ProtoField(30), XmlAttribute]
        public float MaxVehicleDriverColliderRadius = 0.7f; // 最大 Vehicle 碰撞体中含 Driver 对象的的半径

        /// <summary>
        /// A route point every 100 ms over a 10000 ms expiry (tag 32) keeps at most about 100
        /// points alive at once.
        /// </summary>
        [ProtoField(31), XmlAttribute]
        public uint PositionRouteSavingInterval = 100; // 位置记录间隔时间（毫秒）

        [ProtoField(32), XmlAttribute]
        public uint PositionRouteExpireTime = 10 * 1000; // 位置路径点过期时间（毫秒）

        [ProtoField(33), XmlAttribute]
        public uint EventDetectInterval = 100; // 事件检测间隔的事件 (毫秒)

        /// <summary>
        /// This buff id is also required to be non-empty by Validate.
        /// </summary>
        [ProtoField(34), XmlAttribute]
        public string MiniMapVisibleBuffTemplateId = "Catcher";

        [ProtoField(35), XmlAttribute]
        public uint ClientMoveInputChangeDuration = 1 * 1000; // 客户端移动输入的持续时间（毫秒）

        [ProtoField(36), XmlAttribute]
        public float InputAngleErrorTolerance = 90; // 输入角度容差范围

        [ProtoField(37), XmlAttribute]
        public float InputMagnitudeErrorTolerance = 0.5f; // 输入大小容差范围

        [ProtoField(38), XmlAttribute]
        public uint MaxAuthoritativeTimelineDuration = 5 * 1000; // 最大服务器时间轴时间

        [ProtoField(39), XmlAttribute]
        public uint MaxPredictiveTimelineDuration = 5 * 1000; // 最大客户端时间轴时间

        /// <summary>
        /// The initializer gives every new instance its own AIConfig, which keeps the null check in
        /// Validate passing by default.
        /// </summary>
        [ProtoField(40)]
        public AIConfig AI = new AIConfig();

        /// <summary>
        /// 2 * 60 * 1000 = 120000 ms, which is two minutes.
        /// </summary>
        [ProtoField(41), XmlAttribute]
        public uint ServerReplayFullSyncFrameSaveInterval = 2 * 60 * 1000; // 服务端录像的完整快照保存间隔（毫秒）
        #endregion
    }
}

/*
 * Describes one character type as configuration data that can be read from XML attributes and from
 * the proto format: asset path, role, skill, collider shape, HP and SP caps, speed range and
 * available skins. Character looks these records up by Id through
 * DataConfig.Characters.FindElement. Validate checks the required text fields, the role, the
 * collider radius and the skin list before the data is used.
 */
using System.Xml.Serialization;
using Brivabex.Protocol.Utils;
using Brivabex.Protocol.Messages;
using Dvm;
using ProtoSharp;

namespace Brivabex.Protocol.Characters {
    [DvmMessage]
    public sealed class CharacterTemplate : DataConfig.IConfigElement<string>, DataConfig.IConfg {
        /// <summary>
        /// Key by which DataConfig.Characters.FindElement locates this template; Character passes
        /// its Props.TemplateId here.
        /// </summary>
        [XmlAttribute, ProtoField(FieldNumber = 1, Rule = ProtoFieldRule.Required)]
        public string Id { get; set; }

        /// <summary>
        /// 资源路径
        /// </summary>
        [XmlAttribute, ProtoField(FieldNumber = 2, Rule = ProtoFieldRule.Required)]
        public string AssetPath;

        /// <summary>
        /// 角色类型
        /// </summary>
        [XmlAttribute, ProtoField(FieldNumber = 3, Rule = ProtoFieldRule.Required)]
        public CharacterRole Role;

        /// <summary>
        /// 技能Id
        /// </summary>
        [XmlAttribute, ProtoField(FieldNumber = 4, Rule = ProtoFieldRule.Required)]
        public string SkillTemplateId;

        /// <summary>
        /// 碰撞体偏移
        /// </summary>
        [XmlAttribute, ProtoField(FieldNumber = 11, Rule = ProtoFieldRule.Required)]
        public float ColliderOffsetX;
        /// <summary>
        /// Field numbers are grouped by tens per topic (11–13 collider, 21–22 limits, 31–32 speed,
        /// 41 skins). Existing numbers must stay fixed so that stored data keeps decoding.
        /// </summary>
        [XmlAttribute, ProtoField(FieldNumber = 12, Rule = ProtoFieldRule.Required)]
        public float ColliderOffsetY;

        /// <summary>
        /// 碰撞体半径
        /// </summary>
        [XmlAttribute, ProtoField(FieldNumber = 13, Rule = ProtoFieldRule.Required)]
        public float ColliderRadius;

        /// <summary>
        /// 血量上限
        /// </summary>
        [XmlAttribute, ProtoField(FieldNumber = 21, Rule = ProtoFieldRule.Required)]
        public uint MaxHP;
        /// <summary>
        /// 怒气上限
        /// </summary>
        [XmlAttribute, ProtoField(FieldNumber = 22, Rule = ProtoFieldRule.Required)]
        public uint MaxSP;

        /// <summary>
        /// 最大速度
        /// </summary>
        [XmlAttribute, ProtoField(FieldNumber = 31, Rule = ProtoFieldRule.Required)]
        public float MaxSpeed;
        /// <summary>
        /// 最小速度
        /// </summary>
        [XmlAttribute, ProtoField(FieldNumber = 32, Rule = ProtoFieldRule.Required)]
        public float MinSpeed;

        /// <summary>
        /// 皮肤
        /// </summary>
        [ProtoField(FieldNumber = 41, Rule = ProtoFieldRule.Required)]
        public SkinTemplateList Skins;

        /// <summary>
        /// 验证配置完整性
        /// </summary>
        public void Validate() {
            // Only these six values are checked. Offsets, MaxHP, MaxSP and both speeds pass
            // unchecked, so a MinSpeed above MaxSpeed is not caught here. Each check receives the
            // field's display label.
            Id.ValidateNotEmpty("角色 ID");
            AssetPath.ValidateNotEmpty("资源路径");
            Role.ValidateIsDefined("角色类型");
            SkillTemplateId.ValidateNotEmpty("技能 ID");
            ColliderRadius.ValidateGreaterThanZero("碰撞体半径");
            Skins.ValidateNotNull("皮肤配置");
        }
    }
}

/*
 * Holds the saved state of one character a player owns, plus a read-only view over it.
 * CharacterProps is the serialized record: template id, owned skins with their custom colours,
 * current skin id, usable and default skill ids, and the skill being learned with its finish time.
 * Character wraps one CharacterProps and looks up its CharacterTemplate from DataConfig once, when
 * it is built. Its getters expose the props, converting the stored learning time into a DateTime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivabex.Protocol.EventSourcing;
using Brivabex.Protocol.Utils;
using Dvm;
using ProtoSharp;

namespace Brivabex.Protocol.Characters {
    /// <summary>
    /// Required fields must be present when serialized. The skill lists and learning fields are
    /// Optional and may be null on an instance.
    /// </summary>
    [DvmMessage]
    public class CharacterProps {
        [ProtoField(FieldNumber = 1, Rule = ProtoFieldRule.Required)]
        public string TemplateId;

        /// <summary>
        /// 拥有的皮肤
        /// </summary>
        [ProtoField(FieldNumber = 2, Rule = ProtoFieldRule.Required)]
        public Skin[] Skins;

        /// <summary>
        /// 当前 Id
        /// </summary>
        [ProtoField(FieldNumber = 3, Rule = ProtoFieldRule.Required)]
        public string CurrentSkinTemplateId;

        /// <summary>
        /// 玩家可以使用的技能
        /// </summary>
        [ProtoField(FieldNumber = 4, Rule = ProtoFieldRule.Optional)]
        public string[] PlayerSkillTemplateIds;

        /// <summary>
        /// 默认玩家技能
        /// </summary>
        [ProtoField(FieldNumber = 5, Rule = ProtoFieldRule.Optional)]
        public string DefaultPlayerSkillTemplateId;

        /// <summary>
        /// 玩家正在学习的角色技能配置Id
        /// </summary>
        [ProtoField(FieldNumber = 6, Rule = ProtoFieldRule.Optional)]
        public string LearningPlayerSkillTemplateId;

        /// <summary>
        /// 玩家角色学习完成的时间 
        /// </summary>
        [ProtoField(FieldNumber = 7, Rule = ProtoFieldRule.Optional)]
        public ulong? LearningCompletionTime;

        [DvmMessage]
        public class Skin {
            [ProtoField(FieldNumber = 1, Rule = ProtoFieldRule.Required)]
            public string TemplateId; // 皮肤配置 id

            /// <summary>
            ///  自定义改变色
            /// </summary>
            [ProtoField(FieldNumber = 2, Rule = ProtoFieldRule.Optional)]
            public SkinCustomParameter[] CustomParameters;
        }

        [DvmMessage]
        public class SkinCustomParameter {
            [ProtoField(FieldNumber = 1, Rule = ProtoFieldRule.Required)]
            public string Name; //自定义色的名字

            [ProtoField(FieldNumber = 2, Rule = ProtoFieldRule.Required)]
            public ColorDesc Color; //自定义色的颜色
        }
    }

    public sealed class Character : CloneableObject<CharacterProps>, DataAdapters.ICharacter, DataAdapters.ICharacterLearningPlayerSkill {
        /// <summary>
        /// Resolved once in the constructor from TemplateId; a later change to Props.TemplateId
        /// does not update it.
        /// </summary>
        private CharacterTemplate m_template;

        internal Character(CharacterProps snapshot) : base(snapshot) {
            m_template = DataConfig.Characters.FindElement(Props.TemplateId);
        }

        /// <summary>
        /// Returns the wrapped Props object itself, not a copy, so edits to the result show through
        /// this Character's getters.
        /// </summary>
        public override CharacterProps CreateSnapshot() {
            return Props;
        }

        public string TemplateId { get { return Props.TemplateId; } }
        public CharacterTemplate Template { get { return m_template; } }

        /// <summary>
        /// Passes the array through as it is. Because the field is Optional it can be null, and
        /// enumerating null throws.
        /// </summary>
        public IEnumerable<string> PlayerSkillTemplateIds { get { return Props.PlayerSkillTemplateIds; } }

        public string DefaultPlayerSkillTemplateId { get { return Props.DefaultPlayerSkillTemplateId; } }

        public IEnumerable<CharacterProps.Skin> Skins { get { return Props.Skins; } }

        public CharacterProps.Skin CurrentSkin {
            // Picks the owned skin whose TemplateId equals CurrentSkinTemplateId, and First throws
            // InvalidOperationException if none matches. For example, skins A and B with current
            // id C throw rather than return null.
            get { return Props.Skins.First(s => s.TemplateId == Props.CurrentSkinTemplateId); }
        }

        public string CurrentSkinTemplateId { get { return Props.CurrentSkinTemplateId; } }

        public string LearningPlayerSkillTemplateId { get { return Props.LearningPlayerSkillTemplateId; } }

        public DateTime? LearningCompletionTime {
            // A null stored time stays null; otherwise the ulong server timestamp is cast to long
            // and converted by ServerTimeHelper.ToDatetime.
            get { return Props.LearningCompletionTime == null ? (DateTime?) null : ServerTimeHelper.ToDatetime((long) Props.LearningCompletionTime.Value); }
        }
    }
}

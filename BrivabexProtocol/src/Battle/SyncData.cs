/*
 * Defines battle data that is loaded from XML configuration and also encoded with ProtoSharp. It
 * covers buff templates with their float, boolean and enum property modifiers, the list that holds
 * those templates, and the runtime Buff and BuffSlot records. Templates are checked through
 * Validate, and EnumPropertyModifier's Validate also turns its text value into the integer read
 * through EnumValue. BananaPeelSkater is a two-state machine: State moves between a not-skating
 * snapshot and a skating snapshot only when a start or completion event is applied, and each move
 * raises the matching C# event.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using static Brivabex.Protocol.DataConfig;
using ProtoSharp;
using static Brivabex.Protocol.Utils.ValidationExtensions;

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// One buff definition read from a Buff element. Id is its config key through
    /// IConfigElement&lt;string&gt;, and the three modifier arrays hold its property modifiers.
    /// </summary>
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [SuppressMessage("ReSharper", "UnassignedField.Global")]
    [SuppressMessage("ReSharper", "PossibleNullReferenceException")]
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    [SuppressMessage("ReSharper", "Unity.RedundantSerializeFieldAttribute")]
    [SuppressMessage("ReSharper", "MemberCanBeMadeStatic.Local")]
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    [ProtoMessage]
    public class BuffTemplate : IConfigElement<string>
    {
        [XmlAttribute]
        [ProtoField(1)]
        public string Id { get; set; }

        /// <summary>
        /// When the XML omits the SlotType attribute, the field keeps Unique.
        /// </summary>
        [XmlAttribute]
        [ProtoField(2)]
        public BuffSlotType SlotType = BuffSlotType.Unique;

        /// <summary>
        /// XmlElement on an array makes each modifier a repeated FloatModifier child directly under
        /// the Buff element, with no wrapping element. The same layout applies to the boolean and
        /// enum arrays below.
        /// </summary>
        [XmlElement("FloatModifier")]
        [ProtoField(3, Rule = ProtoFieldRule.Repeated)]
        public FloatPropertyModifier[] FloatModifiers;

        [XmlElement("BooleanModifier")]
        [ProtoField(4, Rule = ProtoFieldRule.Repeated)]
        public BooleanPropertyModifier[] BooleanModifiers;

        [XmlElement("EnumModifier")]
        [ProtoField(5, Rule = ProtoFieldRule.Repeated)]
        public EnumPropertyModifier[] EnumModifiers;

        /// <summary>
        /// Id must be non-empty and SlotType must be a defined enum value. Each modifier array goes
        /// to ValidateNotEmpty only when it has at least one entry, so a null or zero-length array
        /// passes.
        /// </summary>
        public void Validate()
        {
            Id.ValidateNotEmpty("Buff ID");
            SlotType.ValidateIsDefined("Buff 槽位类型");

            if (FloatModifiers != null && FloatModifiers.Length > 0)
                FloatModifiers.ValidateNotEmpty("float 属性修改器");
            if (BooleanModifiers != null && BooleanModifiers.Length > 0)
                BooleanModifiers.ValidateNotEmpty("boolean 属性修改器");
            if (EnumModifiers != null && EnumModifiers.Length > 0)
                EnumModifiers.ValidateNotEmpty("enum 属性修改器");
        }
    }

    /// <summary>
    /// Pairs a float property name with a modifier type and an amount. The field initializers
    /// supply MaxSpeed and PercentOffset when the XML leaves those attributes out.
    /// </summary>
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [SuppressMessage("ReSharper", "UnassignedField.Global")]
    [SuppressMessage("ReSharper", "PossibleNullReferenceException")]
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    [SuppressMessage("ReSharper", "Unity.RedundantSerializeFieldAttribute")]
    [SuppressMessage("ReSharper", "MemberCanBeMadeStatic.Local")]
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    [ProtoMessage]
    public class FloatPropertyModifier : IConfg
    {
        [XmlAttribute]
        [ProtoField(1)]
        public FloatPropertyName Name = FloatPropertyName.MaxSpeed;

        [XmlAttribute]
        [ProtoField(2)]
        public ChangableFloatProperty.ModifierType Type = ChangableFloatProperty.ModifierType.PercentOffset;

        [XmlAttribute]
        [ProtoField(3)]
        public float Value;

        /// <summary>
        /// Only checks that Name and Type are defined enum members. Value has no range check, so
        /// zero or negative amounts pass.
        /// </summary>
        public void Validate()
        {
            Name.ValidateIsDefined("属性名");
            Type.ValidateIsDefined("修改类型");
        }
    }

    /// <summary>
    /// Sets a boolean property to Value. Name falls back to CanMove and Value to false when their
    /// attributes are missing.
    /// </summary>
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [SuppressMessage("ReSharper", "UnassignedField.Global")]
    [SuppressMessage("ReSharper", "PossibleNullReferenceException")]
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    [SuppressMessage("ReSharper", "Unity.RedundantSerializeFieldAttribute")]
    [SuppressMessage("ReSharper", "MemberCanBeMadeStatic.Local")]
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    [ProtoMessage]
    public class BooleanPropertyModifier : IConfg
    {
        [XmlAttribute]
        [ProtoField(1)]
        public BooleanPropertyName Name = BooleanPropertyName.CanMove;

        [XmlAttribute]
        [ProtoField(2)]
        public bool Value;

        public void Validate()
        {
            Name.ValidateIsDefined("属性名");
        }
    }

    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [SuppressMessage("ReSharper", "UnassignedField.Global")]
    [SuppressMessage("ReSharper", "PossibleNullReferenceException")]
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    [SuppressMessage("ReSharper", "Unity.RedundantSerializeFieldAttribute")]
    [SuppressMessage("ReSharper", "MemberCanBeMadeStatic.Local")]
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    [ProtoMessage]
    public class EnumPropertyModifier : IConfg
    {
        /// <summary>
        /// Only MotionMode is accepted by Validate; any other name, even a defined one, throws
        /// there.
        /// </summary>
        [XmlAttribute]
        [ProtoField(1)]
        public EnumPropertyName Name = EnumPropertyName.MotionMode;

        /// <summary>
        /// Holds the name of a member of the target enum as text. Validate checks it and parses it.
        /// </summary>
        [XmlAttribute]
        [ProtoField(2)]
        public string Value;

        /// <summary>
        /// Set only by Validate. Until Validate succeeds, EnumValue reads 0.
        /// </summary>
        private int m_enumValue;

        public int EnumValue => m_enumValue;

        /// <summary>
        /// Validate must run before EnumValue is read. For MotionMode, Value must exactly match a
        /// CharacterMotionMode member name, because Enum.IsDefined with a string compares names
        /// case-sensitively and rejects a numeric string such as "1". The parsed member's
        /// underlying number is then stored.
        /// </summary>
        public void Validate()
        {
            Name.ValidateIsDefined("属性名");

            switch (Name)
            {
                case EnumPropertyName.MotionMode:
                    if (!Enum.IsDefined(typeof(CharacterMotionMode), Value))
                        throw new NotSupportedException($"Buff,{nameof(Name)},{nameof(Value)}");
                    // Parse runs after the IsDefined check has passed, so it cannot reject Value
                    // at this point.
                    m_enumValue = (int)Enum.Parse(typeof(CharacterMotionMode), Value);
                    break;
                default:
                    throw new NotSupportedException($"Buff,{nameof(Name)}");
            }
        }
    }

    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [SuppressMessage("ReSharper", "UnassignedField.Global")]
    [SuppressMessage("ReSharper", "PossibleNullReferenceException")]
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    [SuppressMessage("ReSharper", "Unity.RedundantSerializeFieldAttribute")]
    [SuppressMessage("ReSharper", "MemberCanBeMadeStatic.Local")]
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    [ProtoMessage]
    [XmlRoot("Buffs")]
    public sealed class BuffTemplateList : DataConfigContainer<string, BuffTemplate>
    {
        /// <summary>
        /// Each Buff child under the Buffs root element becomes one template.
        /// </summary>
        [XmlElement("Buff")]
        [ProtoField(1)]
        public BuffTemplate[] Buffs;

        /// <summary>
        /// Yields the templates in array order and yields nothing when Buffs is null. Any null
        /// entries inside the array are yielded as they are.
        /// </summary>
        public override IEnumerable<BuffTemplate> GetElements()
        {
            if (Buffs != null)
                foreach (var buff in Buffs)
                    yield return buff;
        }
    }

    /// <summary>
    /// Has no fields; the snapshot's type alone marks the not-skating state that CanSkate and
    /// OnEventApplied test for.
    /// </summary>
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [SuppressMessage("ReSharper", "UnassignedField.Global")]
    [SuppressMessage("ReSharper", "PossibleNullReferenceException")]
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    [SuppressMessage("ReSharper", "Unity.RedundantSerializeFieldAttribute")]
    [SuppressMessage("ReSharper", "MemberCanBeMadeStatic.Local")]
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    [ProtoMessage]
    public class NotSkatingBananaPeelSnapshot : ComponentSnapshot.IArgs
    {
    }

    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [SuppressMessage("ReSharper", "UnassignedField.Global")]
    [SuppressMessage("ReSharper", "PossibleNullReferenceException")]
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    [SuppressMessage("ReSharper", "Unity.RedundantSerializeFieldAttribute")]
    [SuppressMessage("ReSharper", "MemberCanBeMadeStatic.Local")]
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    [ProtoMessage]
    public class SkatingBananaPeelSnapshot : ComponentSnapshot.IArgs
    {
        /// <summary>
        /// Instance id of the peel being skated. The cached BananaPeel lookup uses it to find the
        /// entity in the scene.
        /// </summary>
        [ProtoField(1)]
        public uint BananaPeelEntityId;
    }

    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [SuppressMessage("ReSharper", "UnassignedField.Global")]
    [SuppressMessage("ReSharper", "PossibleNullReferenceException")]
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    [SuppressMessage("ReSharper", "Unity.RedundantSerializeFieldAttribute")]
    [SuppressMessage("ReSharper", "MemberCanBeMadeStatic.Local")]
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    [ProtoMessage]
    public class BananaPeelSkatingStartedEvent : Event.IArgs
    {
        /// <summary>
        /// The skater's handler reads only BananaPeelEntityId from this event; the other two fields
        /// are carried without being read there.
        /// </summary>
        [ProtoField(1)]
        public uint SkaterEntityId;

        [ProtoField(2)]
        public uint BananaPeelEntityId;

        [ProtoField(3)]
        public uint StopTime;
    }

    /// <summary>
    /// Has no fields; applying it while skating is enough to end the skating state.
    /// </summary>
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [SuppressMessage("ReSharper", "UnassignedField.Global")]
    [SuppressMessage("ReSharper", "PossibleNullReferenceException")]
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    [SuppressMessage("ReSharper", "Unity.RedundantSerializeFieldAttribute")]
    [SuppressMessage("ReSharper", "MemberCanBeMadeStatic.Local")]
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    [ProtoMessage]
    public class BananaPeelSkatingCompletedEvent : Event.IArgs
    {
    }

    /// <summary>
    /// Tracks whether a character is skating on a banana peel. State changes only in
    /// OnEventApplied, and the peel is resolved through a cache keyed on the current snapshot.
    /// </summary>
    public class BananaPeelSkater : CharacterComponent
    {
        public delegate void SkatingEventHandler(BananaPeelSkater sender, BananaPeel bananaPeel);

        public event SkatingEventHandler OnSkatingStarted;

        public event SkatingEventHandler OnSkatingCompleted;

        /// <summary>
        /// True only when the character is alive, is not already skating, and has no buff slot for
        /// the battle's invincible buff template.
        /// </summary>
        public bool CanSkate()
        {
            return Life.IsAlive && 
                   State is NotSkatingBananaPeelSnapshot && !BuffManager.HasBuffSlot(DataConfig.Battle.InvincibleBuffTemplateId);
        }

        public bool IsSkating => State is SkatingBananaPeelSnapshot;

        private CachedProperty<BananaPeel> m_bananaPeel;

        public BananaPeel BananaPeel => m_bananaPeel.GetValue();

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // The predicate keeps a cached peel only if it still matches State: while skating, it
            // must be non-null with the snapshot's entity id; otherwise it must be null. The
            // factory looks the peel up in the scene by that id, or returns null when not skating.
            m_bananaPeel = new CachedProperty<BananaPeel>(v => State is SkatingBananaPeelSnapshot snapshot
                    ? v != null && v.Id.Value == snapshot.BananaPeelEntityId
                    : v == null,
                () =>
                {
                    if (State is SkatingBananaPeelSnapshot snapshot)
                        return Scene.FindEntity<Item, BananaPeel>((InstanceId)snapshot.BananaPeelEntityId);
                    return null;
                });

            // The cache is created first. Starting in the not-skating state makes BananaPeel
            // resolve to null until a start event arrives.
            State = new NotSkatingBananaPeelSnapshot();
        }

        /// <summary>
        /// Only two transitions are allowed: a start event while not skating, and a completion
        /// event while skating. Any other event for the current state, or any unknown state, throws
        /// NotSupportedException.
        /// </summary>
        protected override void OnEventApplied(Event.IArgs args)
        {
            base.OnEventApplied(args);

            switch (State)
            {
                case NotSkatingBananaPeelSnapshot _:
                {
                    switch (args)
                    {
                        case BananaPeelSkatingStartedEvent @event:
                            // State is replaced before the handlers run, so BananaPeel resolves
                            // through the new snapshot's entity id when it is passed to
                            // OnSkatingStarted.
                            State = new SkatingBananaPeelSnapshot { BananaPeelEntityId = @event.BananaPeelEntityId };
                            OnSkatingStarted?.Invoke(this, BananaPeel);
                            break;
                        default:
                            throw new NotSupportedException(args.ToString());
                    }
                    break;
                }
                case SkatingBananaPeelSnapshot _:
                {
                    switch (args)
                    {
                        case BananaPeelSkatingCompletedEvent _:
                            // The peel is read while State is still the skating snapshot. After
                            // the reset, the cache would yield null, and handlers would not
                            // receive the peel that was being skated.
                            var bananaPeel = BananaPeel;
                            State = new NotSkatingBananaPeelSnapshot();
                            OnSkatingCompleted?.Invoke(this, bananaPeel);
                            break;
                        default:
                            throw new NotSupportedException(args.ToString());
                    }
                    break;
                }
                default:
                    throw new NotSupportedException(State.ToString());
            }
        }
    }

    /// <summary>
    /// Runtime record of one buff instance: its own id, the id of its source and an end time. It
    /// holds data only.
    /// </summary>
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [SuppressMessage("ReSharper", "UnassignedField.Global")]
    [SuppressMessage("ReSharper", "PossibleNullReferenceException")]
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    [SuppressMessage("ReSharper", "Unity.RedundantSerializeFieldAttribute")]
    [SuppressMessage("ReSharper", "MemberCanBeMadeStatic.Local")]
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    [ProtoMessage]
    public class Buff
    {
        [ProtoField(1)]
        public uint InstanceId;

        [ProtoField(2)]
        public uint SourceInstanceId;

        [ProtoField(3)]
        public uint EndTime;
    }

    /// <summary>
    /// Holds a slot id, a buff template id and the buffs in that slot. Buffs starts as an empty
    /// list, so a new slot can take entries without a null check.
    /// </summary>
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [SuppressMessage("ReSharper", "UnassignedField.Global")]
    [SuppressMessage("ReSharper", "PossibleNullReferenceException")]
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    [SuppressMessage("ReSharper", "Unity.RedundantSerializeFieldAttribute")]
    [SuppressMessage("ReSharper", "MemberCanBeMadeStatic.Local")]
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    [ProtoMessage]
    public class BuffSlot
    {
        [ProtoField(1)]
        public uint InstanceId;

        [ProtoField(2)]
        public string BuffTemplateId;

        [ProtoField(3, Rule = ProtoFieldRule.Repeated)]
        public List<Buff> Buffs = new List<Buff>();
    }
}

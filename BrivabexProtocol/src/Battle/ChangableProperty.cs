/*
 * Holds a base value plus a list of modifiers keyed by instance id, and derives an effective value
 * from them for boolean, integer (enum) and float properties. Callers add a modifier under an
 * InstanceId, later remove every modifier with that id, and call CalculateValue whenever the
 * effective value is needed; these classes cache nothing. The event argument classes carry the
 * same id and value fields that AddModifier and RemoveModifier take. CachedProperty is a separate
 * helper that keeps a getter's result until a checker rejects it.
 */
using System;
using System.Collections.Generic;
using ProtoSharp;
using Brivabex.Protocol.Utils;

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// Every method treats a null Modifiers list and an empty one alike: both mean no modifiers, so
    /// CalculateValue returns BaseValue.
    /// </summary>
    [ProtoMessage]
    public class ChangableBooleanProperty
    {
        [ProtoMessage]
        public class Modifier
        {
            [ProtoField(1)]
            public uint Id;

            [ProtoField(2)]
            public bool Value;
        }

        [ProtoField(1)]
        public bool BaseValue;

        [ProtoField(2, Rule = ProtoFieldRule.Repeated)]
        public List<Modifier> Modifiers;

        /// <summary>
        /// 添加修改值。
        /// </summary>
        /// <param name="id">修改值的 ID。</param>
        /// <param name="value">修改值。</param>
        /// <returns>添加的修改值。</returns>
        public Modifier AddModifier(InstanceId id, bool value)
        {
            // The list is created lazily, so a property that never had a modifier, or was cleared
            // by RemoveAllModifiers, keeps Modifiers null.
            if (Modifiers == null)
                Modifiers = new List<Modifier>();

            Modifier modifier = new Modifier
            {
                Id = id.Value,
                Value = value
            };
            // Ids are not checked for duplicates: adding twice with the same id leaves two
            // entries, and RemoveModifier later drops both.
            Modifiers.Add(modifier);

            return modifier;
        }

        /// <summary>
        /// 移除修改值。
        /// </summary>
        /// <param name="id">修改值的 ID。</param>
        /// <returns>是否成功移除了指定的修改值。</returns>
        public bool RemoveModifier(InstanceId id)
        {
            if (Modifiers == null || Modifiers.Count == 0)
                return false;
            // RemoveAll drops every entry whose Id matches, so the result is true if at least one
            // was removed.
            return Modifiers.RemoveAll(m => m.Id == id.Value) > 0;
        }

        /// <summary>
        /// 移除所有修改值。
        /// </summary>
        /// <returns>是否成功移除了所有修改值。</returns>
        public bool RemoveAllModifiers()
        {
            if (Modifiers == null || Modifiers.Count == 0)
                return false;

            // The list is dropped rather than cleared, which returns it to the null state of a
            // fresh property; AddModifier creates it again.
            Modifiers = null;

            return true;
        }

        /// <summary>
        /// 计算属性值。
        /// </summary>
        public bool CalculateValue()
        {
            if (Modifiers != null)
            {
                foreach (Modifier modifier in Modifiers)
                {
                    // Only a modifier that disagrees with BaseValue changes the result, and for a
                    // bool every disagreeing modifier holds !BaseValue, so one such entry anywhere
                    // flips the value. Example: BaseValue true with modifiers [true, false]
                    // returns false; [true, true] returns true.
                    if (modifier.Value != BaseValue)
                        return modifier.Value;
                }
                return BaseValue;
            }
            else
                return BaseValue;
        }
    }

    [ProtoMessage]
    public class ChangableBooleanPropertyChangedEvent : Event.IArgs
    {
        [ProtoField(1)]
        public uint ModifierId;

        [ProtoField(2)]
        public bool ModifierValue;
    }

    [ProtoMessage]
    public class ChangableBooleanPropertyCancelChangedEvent : Event.IArgs
    {
        [ProtoField(1)]
        public uint ModifierId;
    }

    /// <summary>
    /// Has no fields; the type alone identifies the clear-all case.
    /// </summary>
    [ProtoMessage]
    public class ChangableBooleanPropertyCancelAllChangedEvent : Event.IArgs
    {
    }

    [ProtoMessage]
    public class ChangableEnumProperty
    {
        [ProtoMessage]
        public class Modifier
        {
            [ProtoField(1)]
            public uint Id;

            [ProtoField(2)]
            public int Value;
        }

        [ProtoField(1)]
        public int BaseValue;

        [ProtoField(2, Rule = ProtoFieldRule.Repeated)]
        public List<Modifier> Modifiers;

        public Modifier AddModifier(InstanceId id, int value)
        {
            if (Modifiers == null)
                Modifiers = new List<Modifier>();

            Modifier modifier = new Modifier
            {
                Id = id.Value,
                Value = value
            };
            Modifiers.Add(modifier);

            return modifier;
        }

        public bool RemoveModifier(InstanceId id)
        {
            if (Modifiers == null || Modifiers.Count == 0)
                return false;
            return Modifiers.RemoveAll(m => m.Id == id.Value) > 0;
        }

        public int CalculateValue()
        {
            // The most recently added modifier wins, and earlier ones count only once it is
            // removed. Example: BaseValue 0 with modifiers added as 2 then 5 gives 5; removing the
            // second id gives 2.
            if (Modifiers != null && Modifiers.Count > 0)
                return Modifiers[Modifiers.Count - 1].Value;
            else
                return BaseValue;
        }
    }

    [ProtoMessage]
    public class ChangableEnumPropertyChangedEvent : Event.IArgs
    {
        [ProtoField(1)]
        public uint ModifierId;

        [ProtoField(2)]
        public int ModifierValue;
    }

    [ProtoMessage]
    public class ChangableEnumPropertyCancelChangedEvent : Event.IArgs
    {
        [ProtoField(1)]
        public uint ModifierId;
    }

    [ProtoMessage]
    public class ChangableFloatProperty
    {
        [ProtoMessage]
        public class Modifier
        {
            [ProtoField(1)]
            public uint Id;

            [ProtoField(2)]
            public ModifierType Type;

            [ProtoField(3)]
            public float Value;
        }

        public enum ModifierType
        {
            ValueOffset,
            /// <summary>
            /// Value is a fraction added to a multiplier, so 0.5 means +50% of the base.
            /// </summary>
            PercentOffset
        }

        [ProtoField(1)]
        public float BaseValue;

        [ProtoField(2)]
        public float MinValue;

        [ProtoField(3)]
        public float MaxValue;

        [ProtoField(4, Rule = ProtoFieldRule.Repeated)]
        public List<Modifier> Modifiers;

        public Modifier AddModifier(InstanceId id, ModifierType type, float value)
        {
            if (Modifiers == null)
                Modifiers = new List<Modifier>();

            Modifier modifier = new Modifier
            {
                Id = id.Value,
                Type = type,
                Value = value
            };
            Modifiers.Add(modifier);

            return modifier;
        }

        public bool RemoveModifier(InstanceId id)
        {
            if (Modifiers == null || Modifiers.Count == 0)
                return false;
            return Modifiers.RemoveAll(m => m.Id == id.Value) > 0;
        }

        /// <summary>
        /// Because the bounds are parameters, the same modifier list can be evaluated against
        /// values other than the stored fields; the overload below passes the fields.
        /// </summary>
        public float CalculateValue(float baseValue, float minValue, float maxValue)
        {
            float offsetValue = 0;
            // Percent modifiers are summed onto a multiplier that starts at 1, so they add rather
            // than compound: two +0.5 modifiers give 2.0, not 2.25.
            float percentValue = 1;

            if (Modifiers != null)
            {
                foreach (Modifier modifier in Modifiers)
                {
                    switch (modifier.Type)
                    {
                        case ModifierType.ValueOffset:
                            offsetValue += modifier.Value;
                            break;
                        case ModifierType.PercentOffset:
                            percentValue += modifier.Value;
                            break;
                        default:
                            // A ModifierType value outside the two declared members aborts the
                            // whole calculation.
                            throw new NotSupportedException();
                    }
                }
            }

            // Example: BaseValue 10, one PercentOffset 0.5 and one ValueOffset 2 give 10 * 1.5 + 2
            // = 17, and MaxValue 15 clamps that to 15. Offsets are added after scaling, so the
            // percent does not multiply them.
            float result = baseValue * percentValue + offsetValue;
            if (result < minValue)
                return minValue;
            if (result > maxValue)
                return maxValue;
            return result;
        }

        public float CalculateValue()
        {
            return CalculateValue(BaseValue, MinValue, MaxValue);
        }
    }

    [ProtoMessage]
    public class ChangableFloatPropertyChangedEvent : Event.IArgs
    {
        [ProtoField(1)]
        public uint ModifierId;

        [ProtoField(2)]
        public ChangableFloatProperty.ModifierType ModifierType;

        [ProtoField(3)]
        public float ModifierValue;
    }

    [ProtoMessage]
    public class ChangableFloatPropertyCancelChangedEvent : Event.IArgs
    {
        [ProtoField(1)]
        public uint ModifierId;
    }

    /// <summary>
    /// The checker receives the cached value and returns true while it is still usable. The getter
    /// runs only on the first GetValue or after the checker returns false.
    /// </summary>
    public class CachedProperty<T>
    {
        private T m_value;
        private bool m_hasValue;
        private Func<T, bool> m_checker;
        private Func<T> m_getter;

        public CachedProperty(Func<T, bool> checker, Func<T> getter)
        {
            m_checker = checker;
            m_getter = getter;
        }

        public T GetValue()
        {
            // m_hasValue stops the checker from ever seeing default(T) before the getter has run
            // once.
            if (!m_hasValue || !m_checker(m_value))
            {
                m_value = m_getter();
                m_hasValue = true;
            }
            return m_value;
        }
    }
}

/*
 * Defines two auto-serialized player-action messages that report a modifier change on a changeable
 * property. The float variant carries the modifier's id, its kind and a float value, while the
 * enum variant carries only the id and an integer value.
 */
using ProtoSharp;
using Brivabex.Util;
using Brivabex.Event;

namespace Brivabex.Protocol.Battle
{
    [AutoSerialize]
    [InformationalHash(typeof(MessagePlayerAction))]
    public partial class ChangableFloatPropertyChangedEvent : MessagePlayerAction
    {
        [Required, FieldTag(1), FieldEncoding(ProtoFieldEncoding.Compressable)]
        public LeanUInt ModifierId { get; set; }

        [Required, FieldTag(2), FieldEncoding(ProtoFieldEncoding.Compressable)]
        public ChangableFloatProperty.ModifierType ModifierType { get; set; }

        [Required, FieldTag(3)]
        public float ModifierValue { get; set; }
    }

    [AutoSerialize]
    [InformationalHash(typeof(MessagePlayerAction))]
    public partial class ChangableEnumPropertyChangedEvent : MessagePlayerAction
    {
        [Required, FieldTag(1), FieldEncoding(ProtoFieldEncoding.Compressable)]
        public LeanUInt ModifierId { get; set; }

        /// <summary>
        /// Unlike the compressable modifier id before it, the enum value is sent as a plain int
        /// with non-compressable encoding.
        /// </summary>
        [Required, FieldTag(2), FieldEncoding(ProtoFieldEncoding.NonCompressable)]
        public int ModifierValue { get; set; }
    }
}

/*
 * Holds the two timing settings for a door that opens on a timer; both must be non-zero, and its
 * role component adds no behaviour here.
 */
using System.Xml.Serialization;
using ProtoSharp;
using Brivabex.Protocol.Utils;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class TimerDoorTemplate : SceneElementTemplate
    {
        public override void Validate()
        {
            base.Validate();
            ValidationExtensions.ValidateNotZero(OpenDuration, "开门时间");
            ValidationExtensions.ValidateNotZero(LockDuration, "开门后的闭锁时间");
        }

        [XmlAttribute, ProtoField(2)] public uint OpenDuration = 1000;
        [XmlAttribute, ProtoField(3)] public uint LockDuration = 1000;
    }

    public sealed class TimerDoor : SceneElementComponent
    {
    }
}

/*
 * Holds serialized cheese spawn area settings: a radius defaulting to 2.5 and validated above
 * zero, and a retry count defaulting to 10.
 */
namespace Brivabex.Protocol.Battle
{
    using System.Xml.Serialization;
    using ProtoSharp;
    using Brivabex.Protocol.Utils;

    [ProtoMessage]
    public class CheeseSpawnableAreaTemplate : SceneElementTemplate
    {
        [XmlAttribute]
        [ProtoField(1)]
        public float Radius = 2.5f;

        [XmlAttribute]
        [ProtoField(2)]
        public uint GetSpawnPositionRetryCount = 10;

        public override void Validate()
        {
            base.Validate();

            Radius.ValidateGreaterThanZero("生成半径");
        }
    }
}

/*
 * Configuration for an item, read from XML attributes and serialized as protobuf fields. It holds
 * the template id, asset path, view radius and at most one effective collider. Validate checks
 * that the id and asset path are not empty, and subclasses add their own checks after calling it.
 */
using Brivabex.Protocol.Battle.Physics;
using Brivabex.Protocol.Utils;
using ProtoSharp;
using System.Xml.Serialization;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class ItemTemplate : DataConfig.IConfigElement<string>, DataConfig.IConfg
    {
        [XmlAttribute]
        [ProtoField(1)]
        public string Id { get; set; }

        [XmlAttribute]
        [ProtoField(2)]
        public string AssetPath;

        [XmlAttribute]
        [ProtoField(3, Rule = ProtoFieldRule.Optional)]
        public float ViewRadius;

        [ProtoField(11, Rule = ProtoFieldRule.Optional)]
        public CircleColliderTemplate CircleCollider;

        [ProtoField(12, Rule = ProtoFieldRule.Optional)]
        public BoxColliderTemplate BoxCollider;

        /// <summary>
        /// A circle collider wins when both are set; the result is null when neither is.
        /// </summary>
        public ColliderTemplate Collider => CircleCollider != null ? (ColliderTemplate)CircleCollider : BoxCollider != null ? (ColliderTemplate)BoxCollider : null;

        public virtual void Validate()
        {
            Id.ValidateNotEmpty("道具 ID");
            AssetPath.ValidateNotEmpty("资源路径");
            Collider?.ValidateNotNull("碰撞体");
        }
    }
}

/*
 * Base collider config from XML attributes or proto fields, holding a CollisionLayer and an
 * offset; Validate checks the layer, and both subclasses shown call it first.
 */
using ProtoSharp;
using System.Xml.Serialization;
using Brivabex.Physics;
using Brivabex.Protocol.Utils;
namespace Brivabex.Protocol.Battle.Physics
{
    [ProtoMessage]
    public class ColliderTemplate : DataConfig.IConfg
    {
        [ProtoField(1), XmlAttribute]
        public CollisionLayer LayerId;
        [ProtoField(2), XmlAttribute]
        public float OffsetX;
        [ProtoField(3), XmlAttribute]
        public float OffsetY;
        public virtual void Validate()
        {
            LayerId.ValidateIsDefined("碰撞层 ID");
        }
        /// <summary>
        /// Offset packs OffsetX and OffsetY; setting it overwrites both.
        /// </summary>
        public Vector2D Offset { get { return new Vector2D(OffsetX, OffsetY); } set { OffsetX = value.X; OffsetY = value.Y; } }
    }
}

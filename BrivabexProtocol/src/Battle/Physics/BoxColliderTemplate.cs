/*
 * Box collider config read from XML attributes or proto fields; Validate runs the base layer
 * check, then rejects a zero SizeX or SizeY.
 */
using ProtoSharp;
using System.Xml.Serialization;
using Brivabex.Physics;
using Brivabex.Protocol.Utils;
namespace Brivabex.Protocol.Battle.Physics
{
    [ProtoMessage]
    public class BoxColliderTemplate : ColliderTemplate
    {
        [ProtoField(1), XmlAttribute]
        public float SizeX;
        [ProtoField(2), XmlAttribute]
        public float SizeY;
        public override void Validate()
        {
            base.Validate();
            SizeX.ValidateNotZero("方形碰撞体大小X");
            SizeY.ValidateNotZero("方形碰撞体大小Y");
        }
        /// <summary>
        /// Setting Size overwrites both floats.
        /// </summary>
        public Vector2D Size { get { return new Vector2D(SizeX, SizeY); } set { SizeX = value.X; SizeY = value.Y; } }
    }
}

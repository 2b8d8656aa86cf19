/*
 * Circle collider config from XML attributes or proto fields; Validate runs the base layer check,
 * then rejects a zero Radius.
 */
using ProtoSharp;
using System.Xml.Serialization;
using Brivabex.Protocol.Utils;
namespace Brivabex.Protocol.Battle.Physics
{
    [ProtoMessage]
    public class CircleColliderTemplate : ColliderTemplate
    {
        [ProtoField(1), XmlAttribute]
        public float Radius;
        public override void Validate()
        {
            base.Validate();
            Radius.ValidateNotZero("圆形半径");
        }
    }
}

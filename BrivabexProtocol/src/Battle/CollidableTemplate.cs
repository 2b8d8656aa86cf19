/*
 * Optional collider settings, read from XML attributes or protocol fields and turned into a
 * collider template when asked. A collider exists only when a layer is set. A positive radius
 * selects a circle; otherwise two positive box sizes select a box. Missing offsets become 0.
 * Validate requires that a set layer produces one of these shapes.
 */
using System.Xml.Serialization;

using ProtoSharp;

using Brivabex.Protocol.Battle.Physics;
using Brivabex.Protocol.Utils;

namespace Brivabex.Protocol.Battle
{
[ProtoMessage]
public class CollidableTemplate : DataConfig.IConfg
{
  [XmlAttribute, ProtoField(1, Rule = ProtoFieldRule.Optional)]
  public CollisionLayer? ColliderLayerId;

  [XmlAttribute, ProtoField(2, Rule = ProtoFieldRule.Optional)]
  public float? ColliderOffsetX;

  [XmlAttribute, ProtoField(3, Rule = ProtoFieldRule.Optional)]
  public float? ColliderOffsetY;

  [XmlAttribute, ProtoField(4, Rule = ProtoFieldRule.Optional)]
  public float? CircleColliderRadius;

  [XmlAttribute, ProtoField(5, Rule = ProtoFieldRule.Optional)]
  public float? BoxColliderSizeX;

  [XmlAttribute, ProtoField(6, Rule = ProtoFieldRule.Optional)]
  public float? BoxColliderSizeY;

	public global::Brivabex.Protocol.Battle.Physics.ColliderTemplate CreateCollider()
	{
		if (!ColliderLayerId.HasValue)
			return null;
    
    // A null radius compares as false, so a circle is chosen only when the radius is set and
    // positive. A circle takes precedence over any box sizes.
    if (CircleColliderRadius > 0 && CircleColliderRadius.HasValue)
    {
      return new global::Brivabex.Protocol.Battle.Physics.CircleColliderTemplate
      {
        LayerId = ColliderLayerId.Value,
        OffsetX = ColliderOffsetX ?? 0,
        OffsetY = ColliderOffsetY ?? 0,
        Radius = CircleColliderRadius.Value,
      };
    }
    else if(BoxColliderSizeX > 0 && BoxColliderSizeY > 0 && BoxColliderSizeX.HasValue && BoxColliderSizeY.HasValue)
    {
      return new global::Brivabex.Protocol.Battle.Physics.BoxColliderTemplate
      {
        LayerId = ColliderLayerId.Value,
        OffsetX = ColliderOffsetX ?? 0,
        OffsetY = ColliderOffsetY ?? 0,
        SizeX = BoxColliderSizeX.Value,
        SizeY = BoxColliderSizeY.Value,
      };
    }
    
    // A layer with no usable shape gives null, for example radius 0 with a box of 2 by 0. Validate
    // then rejects it.
    return null;
	}

	public virtual void Validate()
	{
		if (ColliderLayerId.HasValue)
			CreateCollider().ValidateNotNull("碰撞体");
	}
}

}

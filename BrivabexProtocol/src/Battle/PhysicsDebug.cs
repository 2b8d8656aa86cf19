/*
 * Read-only records of physics queries together with their results, each keeping the layer mask it
 * used. A raycast keeps its origin, direction, maximum distance and hits. A circle cast adds a
 * radius to those. A circle overlap keeps its centre, radius and the colliders it found.
 */
using Brivabex.Physics;
using Brivabex.Protocol.Battle.Physics;

namespace Brivabex.Protocol.Battle
{
public abstract class PhysicsDebugQuery
{
  public readonly int LayerMask;

  protected PhysicsDebugQuery(int layerMask)
  {
    LayerMask = layerMask;
  }
}

public class RaycastDebugQuery : PhysicsDebugQuery
{
  public readonly Vector2D Origin;
  public readonly Vector2D Direction;
  public readonly float MaxDistance;
  /// <summary>
  /// The array reference is stored as given, so later changes to the caller's array also show here.
  /// </summary>
  public readonly RaycastHitResult[] Hits;

  public RaycastDebugQuery(Vector2D origin, Vector2D direction, float maxDistance, int layerMask, RaycastHitResult[] hits)
  : base(layerMask)
  {
    Origin = origin;
    Direction = direction;
    MaxDistance = maxDistance;
    Hits = hits;
  }
}

public class OverlayCircleDebugQuery : PhysicsDebugQuery
{
  public readonly Vector2D Point;
  public readonly float Radius;
  /// <summary>
  /// Stored by reference like Hits, not copied.
  /// </summary>
  public readonly ICollider[] Colliders;

  public OverlayCircleDebugQuery(Vector2D point, float radius, int layerMask, ICollider[] colliders)
  : base(layerMask)
  {
    Point = point;
    Radius = radius;
    Colliders = colliders;
  }
}

public class CircleCastDebugQuery : RaycastDebugQuery
{
  public readonly float Radius;
  
  public CircleCastDebugQuery(Vector2D origin, float radius, Vector2D direction, float maxDistance, int layerMask, RaycastHitResult[] hits)
  : base(origin, direction, maxDistance, layerMask, hits)
  {
    Radius = radius;
  }
}

}

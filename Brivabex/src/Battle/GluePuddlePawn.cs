/*
 * Adds nothing to EntityModelPawn; it gives glue puddle models a pawn that is bound and
 * positioned.
 */
namespace Brivabex.Battle
{
    using UnityEngine;
    using Brivabex.Protocol.Battle;

    internal class GluePuddlePawn : EntityModelPawn
    {
    }
}

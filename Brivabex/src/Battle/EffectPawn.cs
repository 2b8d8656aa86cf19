/*
 * Base for pooled visual effects; Initialize binds the scene pawn and snaps the transform to its
 * dynamic-stuff position using a per-prefab serialized offset.
 */
namespace Brivabex.Battle
{
    using UnityEngine;

    internal class EffectPawn : Pawn
    {
        [SerializeField]
        private int m_dynamicStuffOffset;

        public override void Initialize(ScenePawn scenePawn)
        {
            base.Initialize(scenePawn);
            this.SetPosition(this.m_dynamicStuffOffset);
        }
    }
}

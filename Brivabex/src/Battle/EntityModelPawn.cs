/*
 * Base for components on an entity's model prefab. Initialize binds the owning EntityPawn, its
 * scene pawn and its entity, then snaps the model to its dynamic-stuff position.
 */
namespace Brivabex.Battle
{
    using UnityEngine;
    using Brivabex.Protocol.Battle;

    public class EntityModelPawn : Pawn
    {
        [SerializeField]
        private int m_dynamicStuffOffset;

        public Entity Entity
        {
            get;
            private set;
        }

        public EntityPawn EntityPawn
        {
            get;
            private set;
        }

        public virtual void Initialize(EntityPawn entityPawn)
        {
            // Must run first, because SetPosition reads ScenePawn.
            this.Initialize(entityPawn.ScenePawn);
            this.EntityPawn = entityPawn;
            this.Entity = entityPawn.Entity;
            this.SetPosition(this.m_dynamicStuffOffset);
        }
    }
}

/*
 * Base for pawns that stand for a battle entity. It stores the entity on Initialize and clears it
 * before the base clears the scene pawn on release. CreateModelPawn spawns a model prefab from the
 * pool at the parent's pose, under that parent. It then hands this pawn to every EntityModelPawn
 * on the instance's root object.
 */
namespace Brivabex.Battle
{
    using UnityEngine;
    using Transform = UnityEngine.Transform;
    using Brivabex.Protocol.Battle;

    public abstract class EntityPawn : Pawn
    {
        [SerializeField]
        public bool DrawCollider = true;

        [SerializeField]
        public bool DrawFieldOfView = true;

        public Entity Entity { get; private set; }

        public virtual void Initialize(ScenePawn scenePawn, Entity entity)
        {
            this.Initialize(scenePawn);
            this.Entity = entity;
        }

        protected override void OnRelease()
        {
            this.Entity = null;
            base.OnRelease();
        }

        protected GameObject CreateModelPawn(string assetPath, Transform parent)
        {
            var instance = base.ScenePawn.GameObjectPool.CreateInstance(assetPath, parent.position, parent.rotation, parent);
            // Only components on the instance's root are found; model pawns on child objects are
            // not initialized here.
            var entityModelPawns = instance.GetComponents<EntityModelPawn>();
            foreach (var entityModelPawn in entityModelPawns)
            {
                entityModelPawn.Initialize(this);
            }
            return instance;
        }
    }
}

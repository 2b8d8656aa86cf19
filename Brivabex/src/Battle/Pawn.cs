/*
 * Root of all battle pawns kept in the game object pool. It holds the ScenePawn, set by Initialize
 * and cleared by OnRelease, which the pool reaches through the explicit IRecyclable
 * implementation. Every SetPosition overload leads to one that asks the scene template for a
 * dynamic-stuff position from a 2D point and an offset, so ScenePawn must be set first.
 * CreateEffectPawn spawns a prefab from the pool and initializes each EffectPawn on its root.
 */
namespace Brivabex.Battle
{
    using UnityEngine;

    public abstract class Pawn : CmBehaviour, GameObjectPool.IRecyclable
    {
        // Methods
        protected Pawn()
        {
        }

        protected GameObject CreateEffectPawn(GameObject prefab, Vector3 position, Quaternion rotation, Transform parent)
        {
            GameObject obj2 = this.ScenePawn.GameObjectPool.CreateInstance(prefab, position, rotation, parent);
            // A local scale of one makes the effect take on the parent's scale.
            obj2.transform.localScale = Vector3.one;
            foreach (EffectPawn pawn in obj2.GetComponents<EffectPawn>())
            {
                pawn.Initialize(this.ScenePawn);
            }
            return obj2;
        }

        protected GameObject CreateEffectPawn(GameObject prefab, Transform parent)
        {
            return this.CreateEffectPawn(prefab, parent.position, parent.rotation, parent);
        }

        protected virtual void OnRelease()
        {
            this.ScenePawn = null;
        }

        public virtual void Initialize(ScenePawn scenePawn)
        {
            this.ScenePawn = scenePawn;
        }

        protected void SetPosition(int offset = 0)
        {
            // The cast to Vector2 drops z; the final position, depth included, comes from
            // GetDynamicStuffPosition.
            this.SetPosition(base.transform, (Vector2)base.transform.position, offset);
        }

        protected void SetPosition(Vector2 position, int offset = 0)
        {
            this.SetPosition(base.transform, position, offset);
        }

        protected void SetPosition(Transform transform, int offset = 0)
        {
            this.SetPosition(transform, (Vector2)transform.position, offset);
        }

        protected void SetPosition(Transform transform, Vector2 position, int offset = 0)
        {
            transform.position = this.ScenePawn.Scene.Template.GetDynamicStuffPosition(position, offset);
        }

        void GameObjectPool.IRecyclable.OnRelease()
        {
            // Forwards to the virtual method, so each subclass override chains through
            // base.OnRelease.
            this.OnRelease();
        }

        // Properties
        public ScenePawn ScenePawn { get; private set; }
    }
}

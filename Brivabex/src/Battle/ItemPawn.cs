/*
 * Binds an Item entity to its scene object. It sets itself as the item's Context and names the
 * object after the role type and id. It spawns the model from Prefabs/Battle/<AssetPath>.prefab
 * when the template names one, and sets transform smoothing from the scene. OnRelease returns
 * every child object to the pool and clears the Context.
 */
namespace Brivabex.Battle
{
    using UnityEngine;
    using Transform = UnityEngine.Transform;
    using Brivabex.Protocol.Battle;

    public class ItemPawn : EntityPawn
    {
        private Item m_item;

        public override void Initialize(ScenePawn scenePawn, Entity entity)
        {
            base.Initialize(scenePawn, entity);
            this.m_item = (Item) entity;
            this.m_item.Context = this;
            // A role class named R and id 7 give the name "R-7".
            base.name = string.Format("{0}-{1}", this.m_item.Role.GetType().Name, this.m_item.Id);
            if (!string.IsNullOrEmpty(this.m_item.Template.AssetPath))
            {
                this.CreateModelPawn(string.Format("Prefabs/Battle/{0}.prefab", this.m_item.Template.AssetPath), base.transform);
            }
            // Requires a TransformPawn on the same object.
            base.GetComponent<TransformPawn>().SmoothEnabled = scenePawn.EnableTransformSmooth;
        }

        protected override void OnRelease()
        {
            // Releases every direct child, not only the model. This runs before base.OnRelease
            // because the loop needs ScenePawn.
            foreach (Transform transform in base.transform)
            {
                base.ScenePawn.GameObjectPool.ReleaseInstance(transform.gameObject);
            }
            this.m_item.Context = null;
            base.OnRelease();
        }

        public Item Item
        {
            get
            {
                return this.m_item;
            }
        }
    }
}

/*
 * Binds a SceneElement entity to its scene object, the same way ItemPawn binds items. It sets
 * itself as the element's Context, names the object after role type and id, and spawns the model
 * prefab when the template names one. It also sets transform smoothing from the scene. The element
 * is stored before CreateModelPawn, so model pawns such as the door and one-way passage can read
 * SceneElement during their own Initialize. OnRelease releases every child object, then clears the
 * Context.
 */
namespace Brivabex.Battle
{
    using UnityEngine;
    using Transform = UnityEngine.Transform;
    using Brivabex.Protocol.Battle;

    public class SceneElementPawn : EntityPawn
    {
        private SceneElement m_sceneElement;

        [SerializeField]
        public bool DrawCatSpawnerRadius = true;

        public override void Initialize(ScenePawn scenePawn, Entity entity)
        {
            base.Initialize(scenePawn, entity);
            this.m_sceneElement = (SceneElement) entity;
            this.m_sceneElement.Context = this;
            base.name = string.Format("{0}-{1}", this.m_sceneElement.Role.GetType().Name, this.m_sceneElement.Id);
            if (!string.IsNullOrEmpty(this.m_sceneElement.Template.AssetPath))
            {
                this.CreateModelPawn(string.Format("Prefabs/Battle/{0}.prefab", this.m_sceneElement.Template.AssetPath), base.transform);
            }
            base.GetComponent<TransformPawn>().SmoothEnabled = scenePawn.EnableTransformSmooth;
        }

        protected override void OnRelease()
        {
            foreach (Transform transform in base.transform)
            {
                // This loop uses ScenePawn, so it must run before base.OnRelease clears it.
                base.ScenePawn.GameObjectPool.ReleaseInstance(transform.gameObject);
            }
            this.m_sceneElement.Context = null;
            base.OnRelease();
        }

        public SceneElement SceneElement
        {
            get
            {
                return this.m_sceneElement;
            }
        }
    }
}

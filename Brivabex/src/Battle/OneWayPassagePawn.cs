/*
 * Shows a "WallArrow" child only when no one-way passage collider sits just above this one. The
 * check is scheduled 0.1 seconds after Initialize and cancelled if the pawn is released first. It
 * casts a ray upward from the passage box's center, tested only against the OneWayPassage layer,
 * and hides the arrow on a hit.
 */
namespace Brivabex.Battle
{
    using UnityEngine;
    using Transform = UnityEngine.Transform;
    using Brivabex.Physics;
    using Brivabex.Protocol.Battle;
    using Brivabex.Protocol.Battle.Physics;

    public class OneWayPassagePawn : EntityModelPawn
    {
        private SceneElementPawn m_elementPawn;

        public override void Initialize(EntityPawn entityPawn)
        {
            base.Initialize(entityPawn);
            this.m_elementPawn = (SceneElementPawn) entityPawn;
            // The check runs 0.1 seconds after Initialize, not during it.
            base.Invoke("ShowWallArrow", 0.1f);
        }

        protected override void OnRelease()
        {
            base.CancelInvoke("ShowWallArrow");
            base.OnRelease();
        }

        private void ShowWallArrow()
        {
            Transform transform = base.transform.Find("WallArrow");
            if (transform)
            {
                // The ray reaches 0.1 past the box's top edge: a box 2 high gives a ray of 1 + 0.1
                // = 1.1 from its center.
                bool showArrow = !this.m_elementPawn.ScenePawn.Scene.Physics.Raycast(base.transform.position.AsCm() + this.m_elementPawn.SceneElement.OneWayPassage.BoxCollider.Center, new Vector2D(0f, 1f), (this.m_elementPawn.SceneElement.OneWayPassage.BoxCollider.Size.Y / 2f) + 0.1f, CollisionLayerMask.ToMasks(new int[] { (int)CollisionLayer.OneWayPassage }));
                this.SetPosition(transform, 0);
                transform.gameObject.SetActive(showArrow);
            }
        }
    }
}

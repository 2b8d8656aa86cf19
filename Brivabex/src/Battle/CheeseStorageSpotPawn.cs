/*
 * Animates a cheese storage spot by firing an Animator trigger each time its spot reports a
 * transported cheese. The pawn subscribes in Initialize and unsubscribes in OnRelease, so a pooled
 * instance only reacts to the spot it is currently bound to. The trigger name is serialized per
 * prefab and defaults to "Open".
 */
namespace Brivabex.Battle
{
    using Brivabex.Protocol.Battle;
    using UnityEngine;

    internal class CheeseStorageSpotPawn : EntityModelPawn
    {
        /// <summary>
        /// Must match a trigger parameter in the attached Animator controller.
        /// </summary>
        [SerializeField]
        private string m_transportTrigger = "Open";

        private Animator m_animator;

        private CheeseStorageSpot m_cheeseStorageSpot;

        private void Awake()
        {
            // Requires an Animator on the same object.
            this.m_animator = base.GetComponent<Animator>();
        }

        public override void Initialize(EntityPawn entityPawn)
        {
            base.Initialize(entityPawn);
            this.m_cheeseStorageSpot = ((SceneElement) Entity).CheeseStorageSpot;
            this.m_cheeseStorageSpot.OnCheeseTransported += this.OnCheeseTransported;
        }

        protected override void OnRelease()
        {
            this.m_cheeseStorageSpot.OnCheeseTransported -= this.OnCheeseTransported;
            base.OnRelease();
        }

        private void OnCheeseTransported(CheeseStorageSpot sender, CheeseTransporter transporter, Cheese cheese)
        {
            this.m_animator.SetTrigger(this.m_transportTrigger);
        }
    }
}

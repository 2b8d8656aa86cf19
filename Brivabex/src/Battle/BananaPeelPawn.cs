/*
 * Shows a banana peel item and ties it to whoever skates on it. When skating starts, the model is
 * re-parented under the skater's avatar root at its origin. When skating ends, a model no longer
 * under its own entity pawn goes back to the pool. The two handlers attached in Initialize are
 * detached in OnRelease.
 */
namespace Brivabex.Battle
{
    using Brivabex.Protocol.Battle;
    using Brivabex.Protocol.Messages;
    using UnityEngine;

    internal class BananaPeelPawn : EntityModelPawn
    {
        private BananaPeel m_bananaPeel;

        public override void Initialize(EntityPawn entityPawn)
        {
            base.Initialize(entityPawn);

            m_bananaPeel = ((Item)Entity).BananaPeel;
            m_bananaPeel.OnSkatingStarted += OnSkatingStarted;
            m_bananaPeel.OnSkatingCompleted += OnSkatingCompleted;
        }

        protected override void OnRelease()
        {
            m_bananaPeel.OnSkatingStarted -= OnSkatingStarted;
            m_bananaPeel.OnSkatingCompleted -= OnSkatingCompleted;
            base.OnRelease();
        }

        private void OnSkatingStarted(BananaPeel sender, BananaPeelSkater transporter)
        {
            var characterPawn = transporter.Character.Context as CharacterPawn;
            if (characterPawn != null)
            {
                transform.parent = characterPawn.AvatarRoot;
                transform.localPosition = Vector3.zero;
            }
        }

        private void OnSkatingCompleted(BananaPeel sender, BananaPeelSkater transporter)
        {
            // A peel whose skater had no CharacterPawn context was never moved, so it stays in
            // place and is not released here.
            if (transform.parent != EntityPawn.transform)
                ScenePawn.GameObjectPool.ReleaseInstance(gameObject);
        }
    }
}

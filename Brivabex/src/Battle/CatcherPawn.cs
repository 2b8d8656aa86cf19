/*
 * Shows a catcher item only to players on the same cat side as its owner until it catches someone.
 * It then becomes visible to everyone and attaches to the caught character's model root. From then
 * on it watches that character's buff removals. When the buff sourced from this catcher is
 * removed, it unsubscribes and returns itself to the pool.
 */
namespace Brivabex.Battle
{
    using Brivabex.Protocol.Battle;
    using Brivabex.Protocol.Messages;
    using UnityEngine;
    public class CatcherPawn : EntityModelPawn
    {
        private Brivabex.Protocol.Battle.Catcher m_catcher;

        public override void Initialize(EntityPawn entityPawn)
        {
            base.Initialize(entityPawn);

            m_catcher = ((Item)Entity).Catcher;
            m_catcher.OnCaught += Catcher_OnCaught;

            // The local player sees the catcher only when they share its owner's cat side.
            bool visible = ScenePawn.LocalPlayer.IsCat == m_catcher.Owner.IsCat;
            gameObject.SetVisibility(visible);
            SetPosition(transform.Find("Glow"), 0);
        }

        protected override void OnRelease()
        {
            m_catcher.OnCaught -= Catcher_OnCaught;
            m_catcher = null;
            // Visibility is reset so that a pooled instance does not keep the hidden state of its
            // last use.
            gameObject.SetVisibility(true);
            base.OnRelease();
        }

        private void Catcher_OnCaught(Brivabex.Protocol.Battle.Catcher sender, Brivabex.Protocol.Battle.Character caught)
        {
            CharacterPawn characterPawn = caught.Context as CharacterPawn;
            if (characterPawn != null)
            {
                gameObject.SetVisibility(true);
                transform.parent = characterPawn.ModelRoot;
                transform.localPosition = Vector3.zero;
                SetPosition(transform, 3);
                caught.BuffManager.OnBuffRemoved += BuffManager_OnBuffRemoved;
            }
        }

        private void BuffManager_OnBuffRemoved(BuffManager sender, BuffSlot buffSlot, Buff buff)
        {
            // Only the removal of the buff whose source id is this catcher's id ends the capture;
            // other removals are ignored.
            if ((InstanceId)buff.SourceInstanceId == m_catcher.Id)
            {
                sender.OnBuffRemoved -= BuffManager_OnBuffRemoved;
                ScenePawn.GameObjectPool.ReleaseInstance(gameObject);
            }
        }
    }
}

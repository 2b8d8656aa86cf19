/*
 * Shows a door's state with two sprites, the door and its lock. Locked enables both, unlocked
 * hides the lock, and opened hides the door. Initialize subscribes to the door's events and snaps
 * an optional "UpJoint" child to its dynamic-stuff position with offset 0. It then applies the
 * door's current state, and OnRelease unsubscribes before the base clears the scene pawn.
 */
namespace Brivabex.Battle
{
    using Brivabex.Protocol.Battle;
    using UnityEngine;
    using Transform = UnityEngine.Transform;

    internal class DoorPawn : EntityModelPawn
    {
        private SpriteRenderer m_doorSprite;

        private SpriteRenderer m_lockSprite;

        private Door m_door;

        private void Awake()
        {
            this.m_doorSprite = this.transform.Find("Door").GetComponent<SpriteRenderer>();
            this.m_lockSprite = this.transform.Find("Lock").GetComponent<SpriteRenderer>();
        }

        public override void Initialize(EntityPawn entityPawn)
        {
            base.Initialize(entityPawn);
            // The door is read through the SceneElementPawn cast, so this model must sit under a
            // scene element pawn.
            this.m_door = ((SceneElementPawn) entityPawn).SceneElement.Door;
            this.m_door.OnLocked += this.OnDoorLocked;
            this.m_door.OnOpened += this.OnDoorOpened;
            this.m_door.OnUnlocked += this.OnDoorUnlocked;
            Transform transform = base.transform.Find("UpJoint");
            // The "UpJoint" child is optional; Unity's object truth test skips positioning when
            // Find returns null.
            if (transform)
            {
                this.SetPosition(transform, 0);
            }
            // Replays the current state through the event handlers with a null sender. The
            // handlers ignore the sender, and each one sets only some sprites; a pooled pawn keeps
            // the sprites of its last door, so the rest are set here.
            if (this.m_door.IsClosed)
            {
                this.m_doorSprite.enabled = true;
                this.OnDoorUnlocked(null);
            }
            else if (this.m_door.IsOpen)
            {
                this.m_lockSprite.enabled = false;
                this.OnDoorOpened(null);
            }
            else
            {
                this.OnDoorLocked(null);
            }
        }

        protected override void OnRelease()
        {
            // Unsubscribing stops a released pawn from toggling sprites when the old door changes
            // state.
            this.m_door.OnLocked -= this.OnDoorLocked;
            this.m_door.OnOpened -= this.OnDoorOpened;
            this.m_door.OnUnlocked -= this.OnDoorUnlocked;
            base.OnRelease();
        }

        private void OnDoorUnlocked(Door sender)
        {
            this.m_lockSprite.enabled = false;
        }

        private void OnDoorOpened(Door sender)
        {
            this.m_doorSprite.enabled = false;
        }

        private void OnDoorLocked(Door sender)
        {
            this.m_doorSprite.enabled = true;
            this.m_lockSprite.enabled = true;
        }
    }
}

/*
 * Builds a box trigger on the CheeseStorageSpot collision layer from the template's collider
 * shape, and holds a public handler that other code can set for transported cheese.
 */
using Brivabex.Physics;
using Brivabex.Protocol.Battle.Physics;

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// Drop-off spot whose trigger is its own box collider enlarged by TriggerSize.
    /// </summary>
    public sealed class CheeseStorageSpot : SceneElementComponent
    {
        public delegate void CheeseTransportedEventHandler(
            CheeseStorageSpot sender, CheeseTransporter transporter, Cheese cheese);

        /// <summary>
        /// This is a plain public delegate field rather than an event, so any caller can replace or
        /// clear it with an assignment.
        /// </summary>
        public CheeseTransportedEventHandler OnCheeseTransported;

        public BoxCollider Trigger { get; private set; }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            var t = (CheeseStorageSpotTemplate)ElementTemplate;
            // The cast throws InvalidCastException if the template creates any collider other than
            // a box.
            var collider = (BoxColliderTemplate)t.CreateCollider();
            // The margin is doubled because it is added on both opposite sides, and the centre
            // stays at the collider's offset.
            Trigger = Entity.AddComponent<BoxCollider>(new BoxColliderSettings {
                Center = collider.Offset,
                Size = collider.Size + new Vector2D(t.TriggerSize * 2),
                LayerId = (int)CollisionLayer.CheeseStorageSpot
            });
        }
    }
}

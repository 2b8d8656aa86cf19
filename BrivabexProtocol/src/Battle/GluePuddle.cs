/*
 * Runs a glue puddle item that lasts until an end time taken from the item settings. On the
 * server, characters whose role type differs from the owner's get an inside buff on entering and a
 * short outside buff on leaving. Both buffs are keyed to this item, so each is added only once per
 * character. An update loop polls for expiry; once expired, it gives the outside buff to enemies
 * still overlapping the puddle and removes the entity.
 */
using Brivabex.Protocol.Utils;
using ProtoSharp;
using System.Linq;
using System.Xml.Serialization;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class GluePuddleTemplate : ItemTemplate
    {
        [ProtoField(1)]
        [XmlAttribute]
        public string InsideBuffTemplateId = "GluePuddleInside";

        [ProtoField(2)]
        [XmlAttribute]
        public string OutsideBuffTemplateId = "GluePuddleOutside";

        /// <summary>
        /// Defaults to 500; Validate rejects zero.
        /// </summary>
        [ProtoField(3)]
        [XmlAttribute]
        public uint OutsideBuffDuration = 500;

        public override void Validate()
        {
            base.Validate();
            InsideBuffTemplateId.ValidateNotEmpty("胶水滩内的 Buff ID");
            OutsideBuffTemplateId.ValidateNotEmpty("胶水滩外的 Buff ID");
            OutsideBuffDuration.ValidateNotZero("胶水滩外的 Buff 持续时间（毫秒）");
        }
    }

    [ProtoMessage]
    public class GluePuddleSnapshot : ComponentSnapshot.IArgs
    {
        /// <summary>
        /// Simulator time after which OnUpdate removes the puddle.
        /// </summary>
        [ProtoField(1)]
        public uint EndTime;
    }

    public sealed class GluePuddle : ItemComponent
    {
        protected override void OnInitialize()
        {
            base.OnInitialize();
            State = new GluePuddleSnapshot
            {
                EndTime = ((ItemSettings)Item.Settings).EndTime!.Value
            };
            // Enables OnUpdate, which is where expiry is polled.
            IsUpdateEnabled = true;
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (IsServer)
            {
                Collider.OnCollisionEnter += OnCollisionEnter;
                Collider.OnCollisionExit += OnCollisionExit;
            }
        }

        protected override void OnDestroy()
        {
            if (IsServer)
            {
                Collider.OnCollisionEnter -= OnCollisionEnter;
                Collider.OnCollisionExit -= OnCollisionExit;
            }
            base.OnDestroy();
        }

        private void OnCollisionEnter(Physics.Collider collider)
        {
            // Characters are compared by role class rather than by team. The outside buff is
            // removed before the inside buff is added, and the inside buff stops at EndTime, so it
            // lasts no longer than the puddle.
            if (IsServer && collider.Entity is Character character && character.BuffManager.CanAddBuff() && character.Role.GetType() != Owner.Role.GetType())
            {
                RemoveBuff(character, TheTemplate.OutsideBuffTemplateId);
                AddBuff(character, TheTemplate.InsideBuffTemplateId, TheState.EndTime);
            }
        }

        private void OnCollisionExit(Physics.Collider collider)
        {
            if (IsServer && collider.Entity is Character character && character.BuffManager.CanAddBuff() && character.Role.GetType() != Owner.Role.GetType())
            {
                RemoveBuff(character, TheTemplate.InsideBuffTemplateId);
                // An exit at time 10000 with the default duration gives an outside buff that stops
                // at 10500.
                AddBuff(character, TheTemplate.OutsideBuffTemplateId, Simulator.Time + TheTemplate.OutsideBuffDuration);
            }
        }

        private void AddBuff(Character character, string buffTemplateId, uint stopTime)
        {
            // A buff from this item with the same template is neither re-added nor extended.
            var buff = character.BuffManager.FindBuffBySource(buffTemplateId, Item.Id);
            if (buff == null && character.BuffManager.CanAddBuff())
            {
                var buffAddedEvent = character.BuffManager.CreateBuffAddedEvent(buffTemplateId, Item.Id.Value, stopTime);
                character.BuffManager.ApplyEvent(buffAddedEvent);
            }
        }

        private void RemoveBuff(Character character, string buffTemplateId)
        {
            // Does nothing if this item gave the character no such buff.
            var buff = character.BuffManager.FindBuffBySource(buffTemplateId, Item.Id);
            if (buff != null)
            {
                var buffRemovedEvent = character.BuffManager.CreateBuffRemovedEvent(buffTemplateId, buff.InstanceId);
                character.BuffManager.ApplyEvent(buffRemovedEvent);
            }
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            // Expires only once time is strictly past EndTime.
            if (IsServer && Simulator.Time > TheState.EndTime)
            {
                // Searches the collider's circle at its world position, using an enemies mask
                // relative to the owner.
                if (Scene.Physics.OverlapCircleAll(
                    out Physics.ICollider[] foundColliders,
                    Transform.Position + CircleCollider.Center,
                    CircleCollider.Radius,
                    TargetTypeUtils.GetMask(TargetType.Enemies, Owner)))
                {
                    // The inside buffs were added with EndTime as their stop time, so characters
                    // still standing here receive the short outside buff as the puddle disappears.
                    var foundCharacters = foundColliders
                        .Select(c => new { Collider = c, Character = (c.Context as Physics.CircleCollider).Entity as Character })
                        .Select(a => a.Character);
                    foreach (var foundCharacter in foundCharacters)
                        AddBuff(foundCharacter, TheTemplate.OutsideBuffTemplateId, Simulator.Time + TheTemplate.OutsideBuffDuration);
                }
                // The entity is removed after the buffs, which are keyed by this item's id.
                Scene.ApplyEvent(Scene.CreateEntityRemovedEvent(Item.Id));
            }
        }

        private GluePuddleTemplate TheTemplate => (GluePuddleTemplate)ItemTemplate;

        private GluePuddleSnapshot TheState => (GluePuddleSnapshot)State;
    }
}

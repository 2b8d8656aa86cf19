/*
 * Runs a catcher item that flies until its motion is idle, then waits to catch an enemy character
 * until the EndTime from its settings. On the server, collisions during waiting check CanBeCaught.
 * A caught character has its cheese transport, skills and driving interrupted, its movement input
 * reset and a catcher buff added, and the trap removes itself after applying a caught event.
 * OnEventApplied moves the trap from flying to waiting and raises OnWaitingStarted and OnCaught.
 * Each start also limits how many catchers one owner can have in the scene.
 */
using Brivabex.Protocol.Battle.Physics;
using Brivabex.Protocol.Utils;
using System.Linq;

namespace Brivabex.Protocol.Battle
{
    public sealed class Catcher : ItemComponent
    {
        private CatcherTemplate m_template;

        public delegate void WaitingEventHandler(Catcher catcher);

        public event WaitingEventHandler OnWaitingStarted;

        public delegate void CaughtEventHandler(Catcher sender, Character target);

        public event CaughtEventHandler OnCaught;

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // The template is cast once here and reused by the collision and limit code.
            m_template = (CatcherTemplate)ItemTemplate;
            // Every catcher starts out flying and cannot catch anything until it has settled into
            // waiting.
            State = new CatcherFlyingSnapshot();
            IsUpdateEnabled = true;
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (IsServer)
            {
                Collider.OnCollisionEnter += OnCollisionEnterOrStay;
                Collider.OnCollisionStay += OnCollisionEnterOrStay;
                // If this owner's catchers now exceed SceneMaxCount, one is removed: the first in
                // Scene.Catchers order. With the default of 3, a start that brings the count to 4
                // removes one.
                var sceneCatchers = Scene.Catchers.Where(c => c.Owner == Owner).ToList();
                if (sceneCatchers.Count > m_template.SceneMaxCount)
                    Scene.ApplyEvent(Scene.CreateEntityRemovedEvent(sceneCatchers[0].Entity.Id));
            }
        }

        protected override void OnDestroy()
        {
            if (IsServer)
            {
                Collider.OnCollisionEnter -= OnCollisionEnterOrStay;
                Collider.OnCollisionStay -= OnCollisionEnterOrStay;
            }
            base.OnDestroy();
        }

        private void OnCollisionEnterOrStay(Physics.Collider collider)
        {
            // Collisions count only while the trap is waiting, so a trap still in flight passes
            // through characters.
            if (IsServer && State is CatcherWaitingSnapshot && collider.Entity is Character character && CanBeCaught(character))
            {
                // Dropped cheese is credited to the trap's owner.
                if (character.CheeseTransporter.CanAbortTransportCheese())
                    character.CheeseTransporter.ApplyTransportAbortedEvent(Owner);
                if (character.CharacterSkill.IsBeingUsed)
                    character.CharacterSkill.AbortSkill();
                if (character.PlayerSkill.IsBeingUsed)
                    character.PlayerSkill.AbortSkill();
                if (character.VehicleDriver.CanAbortDrivingVehicle())
                    character.VehicleDriver.InterruptDrivingVehicle();
                character.Motion.ApplyResetMoveInputEvent();
                // The buff is attributed to this component's Id and lasts CatcherBuffDuration from
                // now; with the default of 1000 at time 5000 it runs until 6000.
                var buffAddedEvent = character.BuffManager.CreateBuffAddedEvent(
                    m_template.CatcherBuffTemplateId, (uint)Id,
                    Simulator.Time + m_template.CatcherBuffDuration);
                character.BuffManager.ApplyEvent(buffAddedEvent);
                // The caught event is applied before the trap is removed, so OnCaught fires while
                // the trap still exists.
                ApplyCatcherCaughtEvent(character.Id);
            }
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            if (IsServer)
            {
                switch (State)
                {
                    case CatcherFlyingSnapshot flying:
                        // The trap switches to waiting once its motion is idle, meaning it has
                        // landed.
                        if (Motion.IsIdle)
                            ApplyCatcherWaitingStartedEvent();
                        break;
                    // A waiting trap whose StopTime has passed is removed without catching anyone.
                    case CatcherWaitingSnapshot finished when Simulator.Time > finished.StopTime:
                        RemoveCatcherEntity();
                        break;
                }
            }
        }

        protected override void OnEventApplied(Event.IArgs args)
        {
            base.OnEventApplied(args);
            switch (State)
            {
                case CatcherFlyingSnapshot flying:
                    switch (args)
                    {
                        case CatcherWaitingStartedEvent e:
                            State = new CatcherWaitingSnapshot
                            {
                                StopTime = ((ItemSettings)Item.Settings).EndTime!.Value
                            };
                            OnWaitingStarted?.Invoke(this);
                            break;
                    }
                    break;
                case CatcherWaitingSnapshot finished:
                    switch (args)
                    {
                        case CatcherCaughtEvent e:
                            // The caught character is found again from the id carried in the
                            // event.
                            OnCaught?.Invoke(this, Scene.FindTarget(e.CaughtCharacterId));
                            break;
                    }
                    break;
            }
        }

        private void ApplyCatcherWaitingStartedEvent()
        {
            ApplyEvent(new CatcherWaitingStartedEvent());
        }

        private void ApplyCatcherCaughtEvent(InstanceId instanceId)
        {
            ApplyEvent(new CatcherCaughtEvent
            {
                CaughtCharacterId = instanceId.Value
            });
            RemoveCatcherEntity();
        }

        private void RemoveCatcherEntity()
        {
            Scene.ApplyEvent(Scene.CreateEntityRemovedEvent(Entity.Id));
        }

        private bool CanBeCaught(Character character)
        {
            // A target must have a different Role type from the owner, be alive, have no
            // invincible buff slot and lie within the circle collider. The circle is placed at
            // Transform.Position plus its Center, and squared distances are compared: with radius
            // 2, a squared distance of 3.9 is caught and 4.1 is not.
            return character.Role.GetType() != Owner.Role.GetType() && character.Life.IsAlive && ((Brivabex.Physics.Vector2D.DistanceSquared(character.Transform.Position, Transform.Position + CircleCollider.Center)
                <= CircleCollider.Radius * CircleCollider.Radius) && !character.BuffManager.HasBuffSlot(DataConfig.Battle.InvincibleBuffTemplateId));
        }
    }
}

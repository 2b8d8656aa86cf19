/*
 * Models carrying a time bomb as a two-state machine, NotTransportingTimeBombSnapshot and
 * TransportingTimeBombSnapshot, changed only by the start and abort events. The
 * CanTransportTimeBomb property object is carried over on each transition. On the server, touching
 * a mouse spawner while this character is a mouse, or touching a living character of the same role
 * type, aborts transport once the bomb's countdown has started; the character's death makes the
 * bomb explode instead. ApplyTransportAbortedEvent applies the abort to this component and to the
 * bomb, then removes the bomb entity. The TimeBomb property is resolved through a cache that is
 * checked against the current snapshot.
 */
using Brivabex.Protocol.Battle.Physics;
using ProtoSharp;
using System;
using System.Linq;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class TimeBombTransporterSnapshot : ComponentSnapshot.IArgs
    {
        [ProtoField(1)]
        public ChangableBooleanProperty CanTransportTimeBomb;
    }

    [ProtoMessage]
    public class NotTransportingTimeBombSnapshot : TimeBombTransporterSnapshot
    {
    }

    [ProtoMessage]
    public class TransportingTimeBombSnapshot : TimeBombTransporterSnapshot
    {
        [ProtoField(1)]
        public uint TimeBombEntityId;
    }

    [ProtoMessage]
    public class TimeBombTransportStartedEvent : Event.IArgs
    {
        [ProtoField(1)]
        public uint TransporterEntityId;
        [ProtoField(2)]
        public uint TimeBombEntityId;
    }

    [ProtoMessage]
    public class TimeBombTransportAbortedEvent : Event.IArgs
    {
        [ProtoField(1)]
        public uint TransporterEntityId;
    }

    public sealed class TimeBombTransporter : CharacterComponent
    {
        public delegate void TransportEventHandler(TimeBombTransporter sender, TimeBomb timeBomb);
        public event TransportEventHandler OnTransportStarted;
        public event TransportEventHandler OnTransportAborted;

        /// <summary>
        /// The first delegate decides whether the cached bomb still matches State, and the second
        /// looks it up again when it does not.
        /// </summary>
        private CachedProperty<TimeBomb> m_timeBomb;

        protected override void OnInitialize()
        {
            base.OnInitialize();

            m_timeBomb = new CachedProperty<TimeBomb>(
                v =>
                {
                    switch (State)
                    {
                        case TransportingTimeBombSnapshot transportingTimeBombSnapshot:
                            // While transporting, the cached value is valid only if its id equals
                            // the snapshot's bomb id. In any other state, only null is valid, so
                            // after an abort the getter returns null.
                            return (v != null && v.Id.Value == transportingTimeBombSnapshot.TimeBombEntityId);

                        default:
                            return (v == null);
                    }
                },
                () =>
                {
                    switch (State)
                    {
                        case TransportingTimeBombSnapshot transportingTimeBombSnapshot:
                            // First throws if the bomb named in the snapshot is no longer among
                            // the scene's time bombs.
                            return Scene.TimeBombs.First(t => t.Entity.Id == transportingTimeBombSnapshot.TimeBombEntityId);

                        default:
                            return null;
                    }
                });

            State = new NotTransportingTimeBombSnapshot()
            {
                CanTransportTimeBomb = new ChangableBooleanProperty()
                {
                    BaseValue = true
                }
            };
        }

        protected override void OnStart()
        {
            base.OnStart();

            if (IsServer)
            {
                Life.OnDied += Life_OnDied;
                Collider.OnCollisionEnter += OnCollisionEnterOrStay;
                Collider.OnCollisionStay += OnCollisionEnterOrStay;
            }
        }

        void OnCollisionEnterOrStay(Collider other)
        {
            if (IsServer)
            {
                switch (State)
                {
                    case TransportingTimeBombSnapshot transportingTimeBombSnapshot:
                        // Aborting also requires CanAbortTransportTimeBomb, which needs a started
                        // countdown.
                        if (CanAbortTransportTimeBomb()
                            && ((other.Entity is SceneElement s && s.Role is CharacterSpawner spawner && IsMouse && spawner is MouseSpawner) || (other.Entity is Character character && character.Life.IsAlive && character.Role.GetType() == this.Role.GetType())))
                        {
                            ApplyTransportAbortedEvent();
                        }
                        break;
                }
            }
        }

        protected override void OnDestroy()
        {
            if (IsServer)
            {
                Life.OnDied -= Life_OnDied;
                Collider.OnCollisionEnter -= OnCollisionEnterOrStay;
                Collider.OnCollisionStay -= OnCollisionEnterOrStay;
            }

            base.OnDestroy();
        }

        internal void ApplyTransportStartedEvent(TimeBomb timeBomb)
        {
            var args = new TimeBombTransportStartedEvent()
            {
                TimeBombEntityId = timeBomb.Entity.Id.Value,
                TransporterEntityId = Entity.Id.Value
            };
            ApplyEvent(args);
        }

        internal void ApplyTransportAbortedEvent()
        {
            // The bomb is captured before the abort is applied, because once State becomes
            // not-transporting the TimeBomb property returns null.
            var timeBomb = TimeBomb;
            var args = new TimeBombTransportAbortedEvent()
            {
                TransporterEntityId = Entity.Id.Value
            };
            ApplyEvent(args);
            // The same event instance is also applied to the bomb, and only then is the bomb
            // entity removed.
            timeBomb.ApplyEvent(args);
            Scene.ApplyEvent(Scene.CreateEntityRemovedEvent(timeBomb.Entity.Id));
        }

        protected override void OnEventApplied(Event.IArgs args)
        {
            base.OnEventApplied(args);

            switch (State)
            {
                case NotTransportingTimeBombSnapshot notTransportingTimeBombSnapshot:
                    switch (args)
                    {
                        case TimeBombTransportStartedEvent timeBombTransportStartedEvent:
                            // The existing CanTransportTimeBomb object is reused, so its modifiers
                            // survive the state change.
                            State = new TransportingTimeBombSnapshot()
                            {
                                CanTransportTimeBomb = notTransportingTimeBombSnapshot.CanTransportTimeBomb,
                                TimeBombEntityId = timeBombTransportStartedEvent.TimeBombEntityId,
                            };
                            OnTransportStarted?.Invoke(this, TimeBomb);
                            break;

                        default:
                            // An event that doesn't fit the current state throws without a
                            // message.
                            throw new NotSupportedException();
                    }
                    break;

                case TransportingTimeBombSnapshot transportingTimeBombSnapshot:
                    switch (args)
                    {
                        case TimeBombTransportAbortedEvent timeBombTransportAbortedEvent:
                            // The bomb is read before State changes so that the abort handlers
                            // still receive it.
                            var timeBomb = TimeBomb;
                            State = new NotTransportingTimeBombSnapshot()
                            {
                                CanTransportTimeBomb = transportingTimeBombSnapshot.CanTransportTimeBomb
                            };
                            OnTransportAborted?.Invoke(this, timeBomb);
                            break;

                        default:
                            throw new NotSupportedException();
                    }
                    break;

                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Subscribed only on the server. If the carrier dies while transporting, the bomb explodes
        /// and receives this entity's id.
        /// </summary>
        void Life_OnDied(LifeManager sender, Character killer, DiedEvent.DeathReason reason)
        {
            switch (State)
            {
                case TransportingTimeBombSnapshot transportingTimeBombSnapshot:
                    TimeBomb.ApplyTimeBombExplodedEvents(Entity.Id.Value);
                    break;
            }
        }

        public bool CanTransportTimeBomb()
        {
            // Transport also requires the absence of the configured invincible buff and the
            // not-transporting state, whose modifiers must allow it.
            return GameManager.ProcessController.IsGameStarted && !GameManager.ProcessController.IsGameOver
                && Life.IsAlive && !BuffManager.HasBuffSlot(DataConfig.Battle.InvincibleBuffTemplateId) 
                && State is NotTransportingTimeBombSnapshot notTransportingTimeBombSnapshot && notTransportingTimeBombSnapshot.CanTransportTimeBomb.CalculateValue();
        }

        public bool CanAbortTransportTimeBomb()
        {
            // Precondition: call this only while transporting, since TimeBomb is null in the other
            // state.
            return GameManager.ProcessController.IsGameStarted && !GameManager.ProcessController.IsGameOver
                && Life.IsAlive && TimeBomb.IsCountDownStarted;
        }

        public TimeBomb TimeBomb => m_timeBomb.GetValue();
        public bool IsNotTransportingTimeBomb => State is NotTransportingTimeBombSnapshot;
        public bool IsTransportingTimeBomb => State is TransportingTimeBombSnapshot;
    }
}

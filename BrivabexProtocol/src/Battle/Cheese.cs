/*
 * Runs a cheese item as a state machine driven by applied events, with five snapshot states: idle,
 * being eaten, eaten, being transported and transported. OnEventApplied picks the next state from
 * the current state and the event type, stores it, and then raises the matching C# events. On the
 * server only, collision callbacks watch for two cases. One is an idle cheese that was pushed into
 * a storage spot, which gets completion, entity-removal and team-score events. The other is the
 * last transporter stepping away from an idle cheese, which clears that mark. Eater and
 * Transporter are looked up lazily from the entity id held in the current snapshot.
 */
using Brivabex.Protocol.Utils;
using ProtoSharp;
using System;
using System.Linq;
using System.Xml.Serialization;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class CheeseTemplate : ItemTemplate
    {
        /// <summary>
        /// Defaults to 3000; Validate rejects zero.
        /// </summary>
        [ProtoField(1)]
        [XmlAttribute]
        public uint EatDuration = 3 * 1000;

        /// <summary>
        /// Runs the base checks, then requires a circle collider specifically, even though the base
        /// template also accepts a box collider.
        /// </summary>
        public override void Validate()
        {
            base.Validate();
            CircleCollider.ValidateNotNull("圆形碰撞体");
            EatDuration.ValidateNotZero("吃奶酪所需时间（毫秒）");
        }
    }

    [ProtoMessage]
    public class CheeseIdleSnapshot : ComponentSnapshot.IArgs
    {
        /// <summary>
        /// Set when a transport is aborted. CanBeTransported refuses this transporter until
        /// OnCollisionExit sees that character leave and applies LastCheeseTransporterResetEvent.
        /// </summary>
        [ProtoField(1, Rule = ProtoFieldRule.Optional)]
        public uint? LastTransporterEntityId;

        /// <summary>
        /// Set together with LastTransporterEntityId when a transport is aborted. While it is
        /// non-null, touching a storage spot completes the transport and credits this entity.
        /// </summary>
        [ProtoField(2, Rule = ProtoFieldRule.Optional)]
        public uint? PusherEntityId;
    }

    [ProtoMessage]
    public class CheeseBeingEatenSnapshot : ComponentSnapshot.IArgs
    {
        [ProtoField(1)]
        public uint EaterEntityId;
    }

    [ProtoMessage]
    public class CheeseEatedSnapshot : ComponentSnapshot.IArgs
    {
    }

    [ProtoMessage]
    public class CheeseBeingTransportedSnapshot : ComponentSnapshot.IArgs
    {
        [ProtoField(1)]
        public uint TransporterEntityId;
    }

    [ProtoMessage]
    public class CheeseTransportedSnapshot : ComponentSnapshot.IArgs
    {
    }

    [ProtoMessage]
    public class LastCheeseTransporterResetEvent : Event.IArgs
    {
    }

    public sealed class Cheese : ItemComponent
    {
        private CachedProperty<CheeseEater> m_eater;

        private CachedProperty<CheeseTransporter> m_transporter;

        public delegate void EatingEventHandler(Cheese sender, CheeseEater eater);

        public event EatingEventHandler OnEatingStarted;
        public event EatingEventHandler OnEatingAborted;
        public event EatingEventHandler OnEatingCompleted;

        public delegate void TransportEventHandler(Cheese sender, CheeseTransporter transporter);

        public delegate void TransportCompletedEventHandler(Cheese sender, CheeseTransporter transporter, CheeseStorageSpot storageSpot);

        public event TransportEventHandler OnTransportStarted;
        public event TransportEventHandler OnTransportAborted;
        public event TransportCompletedEventHandler OnTransportCompleted;

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Each cached value is reused only while the predicate matches the current state. For
            // example, with state BeingEaten and EaterEntityId 7, a cached eater whose id is 7 is
            // kept. Once the state is no longer BeingEaten, only null is valid, so the factory
            // returns null.
            m_eater = new CachedProperty<CheeseEater>(
                v => State is CheeseBeingEatenSnapshot eaten ? v != null && v.Id.Value == eaten.EaterEntityId : v == null,
                () => State is CheeseBeingEatenSnapshot eaten ? Scene.FindEntity<Character, CheeseEater>(new InstanceId(eaten.EaterEntityId)) : null
            );
            m_transporter = new CachedProperty<CheeseTransporter>(
                t => State is CheeseBeingTransportedSnapshot transported ? t != null && t.Id.Value == transported.TransporterEntityId : t == null,
                () => State is CheeseBeingTransportedSnapshot transported ? Scene.FindEntity<Character, CheeseTransporter>(new InstanceId(transported.TransporterEntityId)) : null
            );
            // Starts idle with no last transporter and no pusher.
            State = new CheeseIdleSnapshot();
        }

        protected override void OnStart()
        {
            base.OnStart();
            // Collision-driven transitions are decided only on the server; OnDestroy unsubscribes
            // under the same condition.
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
            // An idle cheese that was never pushed (PusherEntityId null) does not complete a
            // transport on touching a storage spot.
            if (IsServer && State is CheeseIdleSnapshot { PusherEntityId: not null } idle &&
                collider.Entity is SceneElement sceneElement && sceneElement.Role is CheeseStorageSpot cheeseStorageSpot)
            {
                // The completion event is applied first, going through the idle branch of
                // OnEventApplied. The entity is removed after that, and then the pusher's player
                // receives a non-cat score event.
                this.ApplyEvent(new CheeseTransportCompletedEvent
                {
                    CheeseEntityId = (uint)Entity.Id,
                    StorageSpotEntityId = (uint)cheeseStorageSpot.Entity.Id,
                    TransporterEntityId = idle.PusherEntityId!.Value
                });
                Scene.ApplyEvent(Scene.CreateEntityRemovedEvent(Entity.Id));
                var scoreEvent = new TeamScoreChangedEvent { IsCat = false };
                Scene.FindEntity<Character>((InstanceId)idle.PusherEntityId!.Value).Player.ScoreManager.ApplyEvent(scoreEvent);
            }
        }

        private void OnCollisionExit(Physics.Collider collider)
        {
            // Only fires when the character leaving contact is the one recorded as last
            // transporter.
            if (IsServer && State is CheeseIdleSnapshot { LastTransporterEntityId: not null } idle &&
                collider.Entity is Character character && character.Id == (InstanceId)idle.LastTransporterEntityId.Value)
            {
                this.ApplyEvent(new LastCheeseTransporterResetEvent());
            }
        }

        protected override void OnEventApplied(Event.IArgs args)
        {
            base.OnEventApplied(args);
            // Unexpected events in the idle, eaten-in-progress and transported-in-progress states
            // throw NotSupportedException. The eaten and transported snapshots have no case, so
            // events in those terminal states change nothing here.
            switch (State)
            {
                case CheeseIdleSnapshot idle:
                    switch (args)
                    {
                        case CheeseEatingStartedEvent e:
                            // The state is set before the handler runs, so Eater resolves from the
                            // new EaterEntityId.
                            State = new CheeseBeingEatenSnapshot { EaterEntityId = e.CheeseEaterEntityId };
                            OnEatingStarted?.Invoke(this, Eater);
                            break;
                        case CheeseTransportStartedEvent e:
                            State = new CheeseBeingTransportedSnapshot { TransporterEntityId = e.TransporterEntityId };
                            OnTransportStarted?.Invoke(this, Transporter);
                            break;
                        case LastCheeseTransporterResetEvent _:
                            // Mutates the current idle snapshot in place rather than replacing it.
                            idle.LastTransporterEntityId = null;
                            break;
                        case CheeseTransportCompletedEvent e:
                            // In the idle state the Transporter property returns null, so the
                            // transporter is looked up by the event's id. Unlike the transported
                            // branch, this branch also raises the transporter's own
                            // OnTransportCompleted. First throws if no storage spot has the given
                            // id.
                            var transporter = Scene.FindEntity<Character, CheeseTransporter>((InstanceId)e.TransporterEntityId);
                            var storageSpot = Scene.CheeseStorageSpots.First(css => css.Entity.Id == (InstanceId)e.StorageSpotEntityId);
                            State = new CheeseTransportedSnapshot();
                            transporter.OnTransportCompleted?.Invoke(transporter, this);
                            OnTransportCompleted?.Invoke(this, transporter, storageSpot);
                            storageSpot.OnCheeseTransported?.Invoke(storageSpot, transporter, this);
                            break;
                        default:
                            throw new NotSupportedException(args.ToString());
                    }
                    break;
                case CheeseBeingEatenSnapshot eaten:
                    switch (args)
                    {
                        case CheeseEatingAbortedEvent _:
                            // Eater is read before the state changes, because once the state is
                            // idle the cached property only accepts null.
                            var eater0 = Eater;
                            State = new CheeseIdleSnapshot();
                            OnEatingAborted?.Invoke(this, eater0);
                            break;
                        case CheeseEatingCompletedEvent _:
                            var eater1 = Eater;
                            State = new CheeseEatedSnapshot();
                            OnEatingCompleted?.Invoke(this, eater1);
                            break;
                        default:
                            throw new NotSupportedException(args.ToString());
                    }
                    break;
                case CheeseBeingTransportedSnapshot transported:
                    switch (args)
                    {
                        case CheeseTransportAbortedEvent _:
                            var transporter0 = Transporter;
                            // The aborting transporter becomes both last transporter and pusher,
                            // so it cannot immediately retake the cheese, and a later slide into a
                            // storage spot still credits it.
                            State = new CheeseIdleSnapshot
                            {
                                LastTransporterEntityId = (uint)transporter0.Entity.Id,
                                PusherEntityId = (uint)transporter0.Entity.Id
                            };
                            OnTransportAborted?.Invoke(this, transporter0);
                            break;
                        case CheeseTransportCompletedEvent e:
                            var transporter1 = Transporter;
                            var storageSpot = Scene.CheeseStorageSpots.First(css => css.Entity.Id == (InstanceId)e.StorageSpotEntityId);
                            State = new CheeseTransportedSnapshot();
                            OnTransportCompleted?.Invoke(this, transporter1, storageSpot);
                            storageSpot.OnCheeseTransported?.Invoke(storageSpot, transporter1, this);
                            break;
                        default:
                            throw new NotSupportedException(args.ToString());
                    }
                    break;
            }
        }

        public bool CanBeEaten()
        {
            // Also requires Motion.IsIdle, so a cheese still moving after a push cannot be eaten.
            return State is CheeseIdleSnapshot && Motion.IsIdle;
        }

        public bool CanBeTransported(CheeseTransporter transporter)
        {
            // A null LastTransporterEntityId compares unequal to any id, so any transporter is
            // allowed. With a last transporter of 5, transporter 5 is refused and transporter 6 is
            // allowed.
            return State is CheeseIdleSnapshot { LastTransporterEntityId: var transporterEntityId } &&
                (InstanceId?)transporterEntityId != transporter.Entity.Id;
        }

        public CheeseEater Eater => m_eater.GetValue();

        public CheeseTransporter Transporter => m_transporter.GetValue();

        public bool IsIdle => State is CheeseIdleSnapshot;

        /// <summary>
        /// Hidden from the mini map while carried and after it is eaten or stored.
        /// </summary>
        public bool ShowInMiniMap => State is CheeseIdleSnapshot or CheeseBeingEatenSnapshot;
    }
}

/*
 * Tracks whether a character is alive or dead by storing an AliveSnapshot or DeadSnapshot as its
 * State and switching between them only when events are applied. The server's update loop checks
 * the dead state each tick. Once the recorded respawn time has passed, it picks a cat or mouse
 * spawner, teleports the character there and applies a RespawnedEvent. OnEventApplied performs the
 * state change and raises OnDied or OnRespawned. ApplyDiedEvent is the entry point that starts a
 * death and sets the respawn time.
 */
using System;
using System.Linq;

namespace Brivabex.Protocol.Battle
{
    public sealed class LifeManager : CharacterComponent
    {
        /// <summary>
        /// The killer argument is null when the event carries no killer id or when no cat in the
        /// scene matches it.
        /// </summary>
        public delegate void DiedEventHandler(LifeManager sender, Character killer, DiedEvent.DeathReason reason);
        public event DiedEventHandler OnDied;

        public delegate void RespawnedEventHandler(LifeManager sender);
        public event RespawnedEventHandler OnRespawned;

        protected override void OnInitialize()
        {
            base.OnInitialize();

            var characterSettings = (CharacterSettings)Settings;
            // Every character starts alive, and IsUpdateEnabled must be set or OnUpdate never runs
            // and dead characters never respawn.
            State = new AliveSnapshot();
            IsUpdateEnabled = true;
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            if (IsServer)
            {
                switch (State)
                {
                    case DeadSnapshot deadSnapshot:
                        // The comparison is strict. With RespawnTime 5000, nothing happens at Time
                        // 5000 and the respawn starts at the first update after that.
                        if (Simulator.Time > deadSnapshot.RespawnTime)
                        {
                            // A non-null Cat selects the cat spawner, otherwise the mouse spawner
                            // is used; the cast gives both branches the common CharacterSpawner
                            // type.
                            var spawner = Cat != null ? (CharacterSpawner)CatSpawner.SelectBestSpawner(Player) : MouseSpawner.SelectBestSpawner(Player);
                            spawner.SelectRandomPosition(CharacterTemplate, out var pos, out var rot);
                            {
                                // The teleport is applied before RespawnedEvent, so the character
                                // is already at the spawn point when the OnRespawned and
                                // OnCharacterSpawned handlers run.
                                Transform.ApplyEvent(new TransformTeleportedEvent()
                                {
                                    Position = pos,
                                    RotationAngle = rot
                                });
                                // Only the spawner's entity id travels in the event, so wherever
                                // the event is applied the spawner is looked up again from the
                                // scene.
                                ApplyEvent(new RespawnedEvent()
                                {
                                    SpawnerEntityId = spawner.Entity.Id.Value
                                });
                            }
                        }
                        break;
                }
            }
        }

        protected override void OnEventApplied(Event.IArgs args)
        {
            base.OnEventApplied(args);

            // A dead character accepts only RespawnedEvent and a living one accepts only
            // DiedEvent; anything else, such as a second DiedEvent, throws NotSupportedException.
            switch (State)
            {
                case DeadSnapshot deadSnapshot:
                    switch (args)
                    {
                        case RespawnedEvent respawnedEvent:
                            // State is replaced before the handlers run, so subscribers already
                            // see IsAlive as true.
                            State = new AliveSnapshot();
                            OnRespawned?.Invoke(this);

                            var spawnerEntityId = new InstanceId(respawnedEvent.SpawnerEntityId);
                            var spawner = Scene.FindEntity<SceneElement, CharacterSpawner>(spawnerEntityId);
                            spawner.OnCharacterSpawned?.Invoke(spawner, Character);
                            break;

                        default:
                            throw new NotSupportedException(args.ToString());
                    }
                    break;

                case AliveSnapshot aliveSnapshot:
                    switch (args)
                    {
                        case DiedEvent diedEvent:
                            State = new DeadSnapshot()
                            {
                                RespawnTime = diedEvent.RespawnTime
                            };
                            // The scene search for the killer is skipped when nobody is
                            // subscribed.
                            if (OnDied != null)
                            {
                                var cat = Scene.Cats.FirstOrDefault(c => c.Entity.Id == diedEvent.KillerEntityId);
                                OnDied(this, cat?.Character, diedEvent.Reason);
                            }
                            break;

                        default:
                            throw new NotSupportedException(args.ToString());
                    }
                    break;
            }

        }

        /// <summary>
        /// Respawn time is the current simulator time plus the configured duration. For example,
        /// Time 1000 and a duration of 3000 give 4000, and OnUpdate respawns the character once
        /// Time exceeds 4000.
        /// </summary>
        internal void ApplyDiedEvent(uint? killerEntityId, DiedEvent.DeathReason reason)
        {
            ApplyEvent(new DiedEvent()
            {
                RespawnTime = Simulator.Time + DataConfig.Battle.RespawnDuration,
                KillerEntityId = killerEntityId,
                Reason = reason
            });
        }

        public bool IsAlive => State is AliveSnapshot;
        public bool IsDead => State is DeadSnapshot;
        /// <summary>
        /// Returns null while the character is alive. While it is dead, Time may already be past
        /// RespawnTime because the respawn only happens on a later update, so the difference goes
        /// through MathUtils.SafeSub.
        /// </summary>
        public uint? RespawnRemainingTime
        {
            get
            {
                switch (State)
                {
                    case DeadSnapshot deadSnapshot:
                        return MathUtils.SafeSub(deadSnapshot.RespawnTime, Simulator.Time);
                }
                return null;
            }
        }
    }
}

/*
 * Gives character-spawning scene elements a template holding a spawn radius and a retry count,
 * plus a component that picks a free spawn point near the element. On the client only, the
 * component follows its collider's enter and exit events, tracks which character ids are inside,
 * and forwards each change to the public handler fields. SelectRandomPosition samples points
 * within SpawnRadius, keeps the character's collider inside the scene bounds, and returns the
 * first point whose circle overlaps no blockable element, character or item. After
 * GetSpawnPositionRetryCount failures it falls back to the spawner's own pose.
 */
namespace Brivabex.Protocol.Battle
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using ProtoSharp;
    using Brivabex.Physics;
    using Brivabex.Protocol.Characters;
    using Brivabex.Protocol.Battle.Physics;
    using Brivabex.Protocol.Utils;

    [ProtoMessage]
    public class CharacterSpawnerTemplate : SceneElementTemplate
    {
        /// <summary>
        /// The upper bound of the random distance from the spawner; Validate requires it to be
        /// above zero.
        /// </summary>
        [XmlAttribute]
        [ProtoField(1)]
        public float SpawnRadius = 5;

        /// <summary>
        /// With 0, the sampling loop never runs and SelectRandomPosition goes straight to the
        /// fallback.
        /// </summary>
        [XmlAttribute]
        [ProtoField(2)]
        public uint GetSpawnPositionRetryCount = 10;

        public override void Validate()
        {
            base.Validate();

            SpawnRadius.ValidateGreaterThanZero("角色生成半径");
        }
    }

    public abstract class CharacterSpawner : SceneElementComponent
    {
        /// <summary>
        /// Stores ids in a set, so repeated enter events count a character once, and a single exit
        /// clears it.
        /// </summary>
        private HashSet<InstanceId> m_clientStayCharacters = new HashSet<InstanceId>();

        public CharacterEventHandler OnCharacterSpawned;
        public CharacterEventHandler OnCharacterEntered;
        public CharacterEventHandler OnCharacterLeft;
        public bool ClientHasStayCharacters => m_clientStayCharacters.Count > 0;

        public delegate void CharacterEventHandler(CharacterSpawner sender, Character character);

        protected override void OnStart()
        {
            base.OnStart();

            // Tracking is attached only on clients. Elsewhere the set stays empty and
            // ClientHasStayCharacters is false.
            if (IsClient)
            {
                Collider.OnCollisionEnter += OnCollisionEnter;
                Collider.OnCollisionExit += OnCollisionExit;
            }
        }

        protected override void OnDestroy()
        {
            // Uses the same IsClient test as OnStart, so only the handlers that were attached are
            // detached.
            if (IsClient)
            {
                Collider.OnCollisionEnter -= OnCollisionEnter;
                Collider.OnCollisionExit -= OnCollisionExit;
            }

            base.OnDestroy();
        }

        private void OnCollisionEnter(Brivabex.Protocol.Battle.Physics.Collider collider)
        {
            if (collider.Entity is Character character)
            {
                m_clientStayCharacters.Add(character.Id);
                OnCharacterEntered?.Invoke(this, character);
            }
        }

        private void OnCollisionStay(Brivabex.Protocol.Battle.Physics.Collider collider)
        {
            if (collider.Entity is Character character)
            {
                m_clientStayCharacters.Add(character.Id);
            }
        }

        private void OnCollisionExit(Brivabex.Protocol.Battle.Physics.Collider collider)
        {
            if (collider.Entity is Character character)
            {
                m_clientStayCharacters.Remove(character.Id);
                OnCharacterLeft?.Invoke(this, character);
            }
        }

        /// <summary>
        /// Combines the three layer masks; a candidate circle must be clear of all of them.
        /// </summary>
        private static readonly int s_layerMask = CollisionLayerUtils.GetBlockableElementMask()
                                                | CollisionLayerUtils.GetCharacterMask()
                                                | CollisionLayerUtils.GetItemMask();

        /// <summary>
        /// Works with the collider centre. Each candidate is the spawner position, plus a
        /// unit-circle point scaled by a distance from 0 to SpawnRadius, plus the character's
        /// collider offset. Each axis is then clamped so the circle stays inside the scene: with a
        /// width of 100 and a radius of 0.5, an x of -2 becomes 0.5 and an x of 101 becomes 99.5.
        /// </summary>
        public void SelectRandomPosition(CharacterTemplate character, out Vector2D position, out float rotationAngle)
        {
            var template = (CharacterSpawnerTemplate)ElementTemplate;
            var pivotOffset = new Vector2D(character.ColliderOffsetX, character.ColliderOffsetY);
            for (int currentAttempt = 1; currentAttempt <= template.GetSpawnPositionRetryCount; ++currentAttempt)
            {
                var distance = Random.Range(0, template.SpawnRadius);
                position = Random.InsideUnitCircle() * distance + Transform.Position + pivotOffset;
                position.X = MathUtils.Clamp(position.X, character.ColliderRadius, Scene.Template.Size.X - character.ColliderRadius);
                position.Y = MathUtils.Clamp(position.Y, character.ColliderRadius, Scene.Template.Size.Y - character.ColliderRadius);

                if (!Scene.Physics.OverlapCircle(position, character.ColliderRadius, s_layerMask))
                {
                    // Removes the collider offset to turn the free centre back into an entity
                    // position. The facing angle comes from the vector running from the spawner to
                    // that position.
                    position -= pivotOffset;
                    rotationAngle = MathUtils.GetRotationAngle(position - Transform.Position);
                    // Success still logs a warning once it needed at least the configured number
                    // of attempts.
                    if (currentAttempt >= DataConfig.Battle.SpawnPositionAttemptWarningThreshold)
                    {
                        LogWarning("Too many position attempts to spawn '{0}': {1}", character.Id, currentAttempt);
                    }
                    return;
                }
            }

            // The fallback reuses the spawner's position and rotation without clamping or an
            // overlap check.
            position = Transform.Position;
            rotationAngle = Transform.RotationAngle;

            LogWarning("Cannot spawn '{0}' in {1} attempts fallback to default position {2}, {3}", character.Id, template.GetSpawnPositionRetryCount, position, rotationAngle);
        }
    }
}

/*
 * Builds the battle view for a BattleScene and decides which simulator entities get a pooled
 * GameObject. Entity.Context records each entity's state here: null, a node in the spawn queue, or
 * an EntityPawn. Created entities either go straight into the queue (scene elements when
 * m_spawnAllSceneElements is set) or are wrapped in an Observable. Observable queues or releases
 * pawns as the entity enters or leaves a box around the local character or camera. Update drains
 * the queue under a per-frame limit and runs a forced visibility pass. A repeating timer also runs
 * visibility passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivabex.Protocol;
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.Characters;
using UnityEngine;
using Transform = Brivabex.Protocol.Battle.Transform;
using Character = Brivabex.Protocol.Battle.Character;
using CharacterRole = Brivabex.Protocol.Characters.CharacterRole;

namespace Brivabex.Battle
{
	public class ScenePawn : CmBehaviour
	{
		[SerializeField] private BuffEffectsConfig m_buffConfig;
		[SerializeField] private int m_spawnEntityPawnLimit = 20;
		[SerializeField] private float m_observableRadius = 8.0f;
		[SerializeField] private float m_updateObserverListsInterval = 0.1f;
		[SerializeField] private bool m_spawnAllSceneElements = true;
		[SerializeField] private CharacterPawn m_characterPawnPrefab;
		[SerializeField] private ItemPawn m_itemPawnPrefab;
		[SerializeField] private SceneElementPawn m_sceneElementPawnPrefab;
		[SerializeField] private int m_preCreateFootprintCount = 10;
		[SerializeField] private string m_skillConfigAssetPath;

		public bool DrawStaticColliders;
		public bool DrawRaycasts = true;
		public bool DrawOverlapCircles = true;
		public bool DrawCircleCasts = true;
		public bool DrawNavMesh = true;
		public bool DrawFindPath = true;
		public bool DrawRaycastPath = true;
		public bool EnableTransformSmooth = true;
		public bool EnableCharacterRotationAngleSmooth = true;

		private readonly LinkedList<Entity> m_spawnEntityPawnQueue = new LinkedList<Entity>();
		private readonly LinkedList<Observable> m_observables = new LinkedList<Observable>();
		private readonly Dictionary<string, SkillEffectConfig> m_configs = new Dictionary<string, SkillEffectConfig>();

		private bool m_forceUpdateObservables;

		public BattleScene Scene { get; private set; }
		internal CameraPawn CameraPawn { get; private set; }
		internal GameObjectPool GameObjectPool { get; private set; }
		internal BattleUser User { get; private set; }

		/// <summary>
		/// Requires the BattleUser's role spawner to exist. The camera starts at the default Cat or
		/// Mouse spawner and keeps the ScenePawn's z.
		/// </summary>
		internal static ScenePawn Create(BattleUser user, BattleScene scene)
		{
			using (var res = App.AppRuntime.AssetDepot.Load<GameObject>("Prefabs/Battle/ScenePawn.prefab"))
			{
				var instance = Instantiate(res.Asset);
				instance.name = typeof(ScenePawn).Name;
				var scenePawn = instance.GetComponent<ScenePawn>();
				scenePawn.Scene = scene;
				scenePawn.Scene.OnEntityCreated += scenePawn.OnEntityCreated;
				scenePawn.Scene.OnEntityRemoved += scenePawn.OnEntityRemoved;
				// The scene's Context points back to this pawn. Observable.IsTransformInScreen
				// reads it to reach the camera.
				scene.Context = scenePawn;
				scenePawn.GameObjectPool = instance.transform.Find("GameObjectPool").GetComponent<GameObjectPool>();
				scenePawn.User = user;

				CharacterSpawnerTemplate characterSpawnerTemplate;
				if (user.CharacterRole == CharacterRole.Cat)
				{
					characterSpawnerTemplate = scene.Template.Elements.GetDefaultCatSpawner();
				}
				else
				{
					characterSpawnerTemplate = scene.Template.Elements.GetDefaultMouseSpawner();
				}

				var position = new Vector3(characterSpawnerTemplate.PositionX, characterSpawnerTemplate.PositionY, scenePawn.transform.position.z);
				scenePawn.CameraPawn = CameraPawn.Create(scenePawn, position);

				// InvokeRepeating finds the method by its string name, so renaming
				// UpdateObservables silently stops the periodic visibility pass.
				scenePawn.InvokeRepeating("UpdateObservables", scenePawn.m_updateObserverListsInterval, scenePawn.m_updateObserverListsInterval);
				return scenePawn;
			}
		}

		private void OnEntityCreated(Entity entity)
		{
			// Entities that are not characters, scene elements or items never get a pawn and are
			// not tracked.
			if (!HasEntityPawn(entity))
				return;

			if (m_spawnAllSceneElements && entity is SceneElement)
			{
				// The queue node is stored in Context so that a later Observable pass or a dequeue
				// can find it. These elements skip visibility tracking entirely.
				entity.Context = m_spawnEntityPawnQueue.AddLast(entity);
			}
			else
			{
				if (entity is Character)
				{
					LoadCharacterResources((Character)entity);
				}

				// The Observable constructor evaluates visibility at once, so a visible entity is
				// queued here. The forced pass then runs on the next Update.
				m_observables.AddLast(new Observable(this, entity));
				SetObservablesChanged();
			}
		}

		private void LoadCharacterResources(Character character)
		{
			GameObjectPool.PreCreateInstance(m_characterPawnPrefab.gameObject);
			GameObjectPool.PreCreateInstance($"Characters/{character.Template.AssetPath}.prefab");

			var footprint = m_characterPawnPrefab.GetComponent<CharacterFootprintPawn>();
			var footprintPrefab = character.IsCat ? footprint.CatFootprint : footprint.MouseFootprint;

			// The footprint pre-creation runs for every created character. With the default of 10,
			// four characters pre-create 40 footprint instances.
			for (var i = 0; i < m_preCreateFootprintCount; ++i)
			{
				GameObjectPool.PreCreateInstance(footprintPrefab);
			}

			// Each skill config is loaded once per skill id. PreLoadSkillConfig uses
			// Dictionary.Add, which throws on a repeated key, so callers must keep this
			// ContainsKey check.
			if (!m_configs.ContainsKey(character.CharacterSkill.SkillTemplate.Id))
			{
				PreLoadSkillConfig(character.CharacterSkill.SkillTemplate.Id);
			}

			if (character.PlayerSkill != null)
			{
				if (!m_configs.ContainsKey(character.PlayerSkill.SkillTemplate.Id))
				{
					PreLoadSkillConfig(character.PlayerSkill.SkillTemplate.Id);
				}
			}
		}

		private void PreLoadSkillConfig(string skillName)
		{
			// m_skillConfigAssetPath is a format string, and {0} is replaced by the skill id.
			using (var res = App.AppRuntime.AssetDepot.Load<SkillEffectConfig>(string.Format(m_skillConfigAssetPath, skillName)))
			{
				var config = res.Asset;
				PreLoadSkillConfigEffect(config.PrepareEffects);
				PreLoadSkillConfigEffect(config.ReleaseEffects);
				PreLoadSkillConfigEffect(config.EndEffects);
				PreLoadSkillConfigEffect(config.SpecialEffects);

				m_configs.Add(skillName, config);
			}
		}

		private void PreLoadSkillConfigEffect(CharacterEffectConfig[] configs)
		{
			foreach (var skillEffectConfig in configs)
			{
				// Entries without a prefab are allowed and skipped.
				if (skillEffectConfig.Prefab != null)
				{
					GameObjectPool.PreCreateInstance(skillEffectConfig.Prefab);
				}
			}
		}
		private void OnEntityRemoved(Entity entity)
		{
			// A spawned pawn goes back to the pool. A queued or hidden entity is not touched here;
			// the forced pass lets its Observable see IsDestroyed and drop out, and Update skips
			// destroyed queue nodes.
			var pawn = entity.Context as EntityPawn;
			if (pawn != null)
			{
				GameObjectPool.ReleaseInstance(pawn.gameObject);
			}
			else if (HasEntityPawn(entity))
			{
				SetObservablesChanged();
			}
		}

		private void CreateEntityPawn(Entity entity)
		{
			if (entity is Character)
			{
				var character = CreateEntityPawn(m_characterPawnPrefab.gameObject, entity);
				var c = (Character)entity;
				if (c.IsLocalCharacter)
				{
					// Only the local character's pawn becomes the camera's follow target.
					CameraPawn.FollowTarget = character.transform;
				}
			}
			else if (entity is SceneElement)
			{
				CreateEntityPawn(m_sceneElementPawnPrefab.gameObject, entity);
			}
			else if (entity is Item)
			{
				CreateEntityPawn(m_itemPawnPrefab.gameObject, entity);
			}
		}

		private GameObject CreateEntityPawn(GameObject prefab, Entity entity)
		{
			// Transform here is the protocol Transform alias, so the spawn position comes from the
			// simulator's component and not from a Unity object.
			var position = entity.FindComponent<Transform>().GetDynamicStuffPosition();
			var go = GameObjectPool.CreateInstance(prefab.gameObject, position, Quaternion.identity, transform);
			// Every EntityPawn component on the prefab is initialized with the same entity.
			foreach (var component in go.GetComponents<EntityPawn>())
			{
				component.Initialize(this, entity);
			}
			return go;
		}

		public static bool HasEntityPawn(Entity entity)
		{
			return entity is Character || entity is SceneElement || entity is Item;
		}

		private void Update()
		{
			var node = m_spawnEntityPawnQueue.First;
			// Destroyed entries still use up one of the per-frame slots. For example, with 25
			// queued and a limit of 20, 20 are dequeued, 5 wait for the next frame, and the
			// warning reports 20 spawned and 5 left even if some were skipped.
			for (int i = 0; node != null && i < m_spawnEntityPawnLimit; ++i)
			{
				if (!node.Value.IsDestroyed)
				{
					CreateEntityPawn(node.Value);
				}

				var next = node.Next;
				m_spawnEntityPawnQueue.Remove(node);
				node = next;
			}

			if (node != null)
			{
				this.LogWarning("Too many spawn requests. spawned {0}, left {1}", m_spawnEntityPawnLimit, m_spawnEntityPawnQueue.Count);
			}

			// Any number of changes in one frame lead to a single visibility pass here.
			if (m_forceUpdateObservables)
			{
				UpdateObservables();
				m_forceUpdateObservables = false;
			}
		}

		private void SetObservablesChanged()
		{
			m_forceUpdateObservables = true;
		}

		private void UpdateObservables()
		{
			var node = m_observables.First;
			while (node != null)
			{
				var next = node.Next;
				// A false result means the entity is destroyed, so its tracker is removed. next is
				// read before the removal so the walk can continue.
				if (!node.Value.Update())
				{
					m_observables.Remove(node);
				}
				node = next;
			}
		}

		public BuffEffectConfig GetBuffConfig(string buffName)
		{
			return m_buffConfig.GetBuffConfig(buffName);
		}

		public SkillEffectConfig GetSkillConfig(string skillName)
		{
			return m_configs[skillName];
		}


		/// <summary>
		/// Reports how many entities are still waiting to be spawned.
		/// </summary>
		public int SpawnEntityPawnQueue
		{
			get { return m_spawnEntityPawnQueue.Count; }
		}


		/// <summary>
		/// Tracks one entity's visibility and moves its Context between null, queued and spawned.
		/// IsObservable starts false, so an entity that is hidden at construction needs no action.
		/// </summary>
		private class Observable
		{
			public Observable(ScenePawn scenePawn, Entity entity)
			{
				ScenePawn = scenePawn;
				Entity = entity; 
				Update();
			}

			public ScenePawn ScenePawn { get; private set; }
			public Entity Entity { get; private set; }
			public bool IsObservable { get; private set; }

			public bool IsEnqueuedToSpawn
			{
				get { return Entity.Context is LinkedListNode<Entity>; }
			}

			public bool IsSpawned
			{
				get { return Entity.Context is EntityPawn; }
			}

			public bool Update()
			{
				if (Entity.IsDestroyed)
					return false;

				var observable = CalculateObservable();
				// Work is done only when visibility flips, so repeated passes are cheap.
				if (IsObservable == observable)
					return true;

				if (observable)
				{
					// A non-null Context while the entity was hidden is not expected, so this case
					// only logs a warning and leaves the Context as it is.
					if (Entity.Context != null)
					{
						ScenePawn.LogWarning("Unexpected entity context {0}", Entity.Context);
					}
					else
					{
						Entity.Context = ScenePawn.m_spawnEntityPawnQueue.AddLast(Entity);
					}
				}
				else
				{
					if (Entity.Context is EntityPawn)
					{
						var pawn = (EntityPawn)Entity.Context;
						ScenePawn.GameObjectPool.ReleaseInstance(pawn.gameObject);
					}
					else if (Entity.Context is LinkedListNode<Entity>)
					{
						ScenePawn.m_spawnEntityPawnQueue.Remove((LinkedListNode<Entity>)Entity.Context);
					}
					else
					{
						ScenePawn.LogWarning("Unexpected entity context {0}", Entity.Context);
					}

					// Context is cleared in every hidden branch so a later flip to visible can
					// queue the entity again.
					Entity.Context = null;
				}

				IsObservable = observable;
				return true;
			}

			private bool CalculateObservable()
			{
				// These shortcuts keep scene elements (in spawn-all mode) and the local character
				// visible regardless of distance.
				if (ScenePawn.m_spawnAllSceneElements && (Entity is SceneElement))
					return true;

				var character = Entity as Character;
				if (character != null && character.IsLocalCharacter)
					return true;

				var transform = Entity.FindComponent<Transform>();
				return IsTransformInScreen(transform, ScenePawn.m_observableRadius);
			}

			private bool IsTransformInScreen(Transform t, float radius)
			{
				var scenePawn = (ScenePawn)t.Scene.Context;
				var camera = scenePawn.CameraPawn.Camera;
				// The box is the orthographic view padded by radius on every side. Example:
				// orthographicSize 5 at 1920x1080 with radius 8 gives halfY 13 and halfX
				// 5*1920/1080+8, about 16.9.
				var halfY = camera.orthographicSize + radius;
				var halfX = (camera.orthographicSize * Screen.width / Screen.height) + radius;

				var p1 = t.GetPawnPosition();
				// The box is centred on the local character's pawn position when one exists,
				// otherwise on the camera.
				var p2 = ScenePawn.LocalCharacter != null ? ScenePawn.LocalCharacter.Transform.GetPawnPosition() : (Vector2)camera.transform.position;
				return Mathf.Abs(p1.x - p2.x) < halfX && Mathf.Abs(p1.y - p2.y) < halfY;
			}
		}

		internal BattleSceneSettings SceneSettings
		{
			get
			{
				return User.SceneSettings;
			}
		}

		internal Player LocalPlayer
		{
			get
			{
				return User.LocalPlayer;
			}
		}

		internal Character LocalCharacter
		{
			get
			{
				return User.LocalCharacter;
			}
		}

	}
}

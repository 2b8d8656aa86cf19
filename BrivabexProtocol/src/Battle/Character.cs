/*
 * Builds a battle character from CharacterSettings. It resolves the player and template, then adds
 * a transform and circle collider, a Cat or Mouse role with its cheese component depending on the
 * template role, the shared gameplay components, and up to two skill components. OnStart then
 * finds the spawner named in the settings and raises its OnCharacterSpawned event with this
 * character.
 */
using System;
using System.Collections.Generic;
using Brivabex.Physics;
using Brivabex.Protocol.Battle.Physics;
using Brivabex.Protocol.Characters;
using static Brivabex.Protocol.Characters.CharacterProps;
using Brivabex.Protocol.Skills;
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
	[ProtoMessage]
	public class CharacterSettings : SimulatorObject.ISettings
	{
		/// <summary>
		/// Entity id of the owning Player, resolved with Scene.FindEntity in OnInitialize.
		/// </summary>
		[ProtoField(1)]
		public uint PlayerEntityId;

		/// <summary>
		/// 角色模板ID
		/// </summary>
		[ProtoField(2)]
		public string TemplateId;

		/// <summary>
		/// 玩家技能模板ID
		/// </summary>
		[ProtoField(3)]
		public string PlayerSkillTemplateId;

		/// <summary>
		/// 当前皮肤
		/// </summary>
		[ProtoField(4)]
		public Skin CurrentSkin;

		[ProtoField(5)]
		public Vector2D Position;

		[ProtoField(6)]
		public float RotationAngle;

		/// <summary>
		/// Entity id of the CharacterSpawner whose OnCharacterSpawned event OnStart raises.
		/// </summary>
		[ProtoField(7)]
		public uint SpawnerEntityId;
	}

	public sealed class Character : BattleEntity
	{
		/// <summary>
		/// Holds the player skill first when there is one, then the character skill; a capacity of
		/// 2 matches that maximum.
		/// </summary>
		private List<Skill> m_skills = new List<Skill>(2);

		protected override void OnInitialize()
		{
			base.OnInitialize();

			CharacterSettings characterSettings = (CharacterSettings)Settings;

			Player = this.Scene.FindEntity<Player>(new InstanceId(characterSettings.PlayerEntityId));
			Template = DataConfig.Characters.FindElement(characterSettings.TemplateId);

			// Component
			Transform = this.AddComponent<Transform>(new TransformSettings
			{
				Position = characterSettings.Position,
				RotationAngle = characterSettings.RotationAngle,
				IsStatic = false
			});

			// Cats use collider layer 0 and every other role uses layer 1. The collider is added
			// before the role components, and Cat subscribes to its collision events in its own
			// OnInitialize.
			Collider = this.AddComponent<CircleCollider>(new CircleColliderSettings()
			{
				Center = new Vector2D(Template.ColliderOffsetX, Template.ColliderOffsetY),
				Radius = Template.ColliderRadius,
				LayerId = Template.Role == Brivabex.Protocol.Characters.CharacterRole.Cat ? 0 : 1
			});

			// Exactly one of Cat and Mouse is set, which IsCat and IsMouse rely on; cats also get
			// CheeseEater and mice get CheeseTransporter.
			if (Template.Role == Brivabex.Protocol.Characters.CharacterRole.Cat)
			{
				Role = Cat = this.AddComponent<Cat>();
				CheeseEater = this.AddComponent<CheeseEater>();
			}
			else
			{
				Role = Mouse = this.AddComponent<Mouse>();
				CheeseTransporter = this.AddComponent<CheeseTransporter>();
			}

			FieldOfView = this.AddComponent<FieldOfView>(new FieldOfViewSettings()
			{
				Radius = DataConfig.Battle.CharacterViewRadius
			});

			// Life is added before BuffManager, whose OnStart subscribes to Life.OnDied on the
			// server.
			Life = this.AddComponent<LifeManager>();
			BuffManager = this.AddComponent<BuffManager>();
			SkillManager = this.AddComponent<SkillManager>();
			Motion = this.AddComponent<CharacterMotionController>();
			BananaPeelSkater = this.AddComponent<BananaPeelSkater>();
			VehicleDriver = this.AddComponent<VehicleDriver>();
			TimeBombTransporter = this.AddComponent<TimeBombTransporter>();
			SmokeHider = this.AddComponent<SmokeHider>();

			// A null or empty player skill id leaves PlayerSkill null, while the template's
			// character skill is always added.
			if (!string.IsNullOrEmpty(characterSettings.PlayerSkillTemplateId))
			{
				PlayerSkill = AddSkillComponent(characterSettings.PlayerSkillTemplateId, false);

				m_skills.Add(PlayerSkill);
			}

			CharacterSkill = AddSkillComponent(Template.SkillTemplateId, true);

			m_skills.Add(CharacterSkill);
		}

		protected override void OnStart()
		{
			base.OnStart();

			// Runs on client and server alike, since no IsServer check guards it.
			InstanceId characterSpawnerId = new InstanceId(TheSettings.SpawnerEntityId);
			CharacterSpawner characterSpawner = this.Scene.FindEntity<SceneElement, CharacterSpawner>(characterSpawnerId);
			characterSpawner.OnCharacterSpawned?.Invoke(characterSpawner, this);
		}

		private Skill AddSkillComponent(string templateId, bool isCharacterSkill)
		{
			// The id is looked up in CharacterSkills or PlayerSkills depending on
			// isCharacterSkill; an id missing from that table throws InvalidOperationException.
			SkillTemplate template = isCharacterSkill ? DataConfig.CharacterSkills.FindElement(templateId) : DataConfig.PlayerSkills.FindElement(templateId);
			if (template == null)
				throw new InvalidOperationException(nameof(template));

			SkillSettings skillSettings = new SkillSettings()
			{
				TemplateId = templateId,
				IsPlayerSkill = !isCharacterSkill
			};

			// The template's concrete type picks the component; a template type not listed falls
			// through to NotSupportedException.
			switch (template)
			{
				case PerceiveEnemiesTemplate _:
					return this.AddComponent<PerceiveEnemies>(skillSettings);

				case ThrowItemTemplate _:
					return this.AddComponent<ThrowItem>(skillSettings);

				case DashTemplate _:
					return this.AddComponent<Dash>(skillSettings);

				case AddAoeBuffsTemplate _:
					return this.AddComponent<AddAoeBuffs>(skillSettings);

				case FlashTemplate _:
					return this.AddComponent<Flash>(skillSettings);

				case HideTemplate _:
					return this.AddComponent<Hide>(skillSettings);

				case SlingshotTemplate _:
					return this.AddComponent<Slingshot>(skillSettings);

				case LoadItemTemplate _:
					return this.AddComponent<LoadItem>(skillSettings);

				case TunnelTemplate _:
					return this.AddComponent<Tunnel>(skillSettings);

				case PushTemplate _:
					return this.AddComponent<Push>(skillSettings);
			}

			throw new NotSupportedException(template.ToString());
		}

		private CharacterSettings TheSettings => (CharacterSettings)Settings;
		public Player Player { get; private set; }
		public CharacterTemplate Template { get; private set; }
		/// <summary>
		/// Read from the settings on each access.
		/// </summary>
		public Skin CurrentSkin => TheSettings.CurrentSkin;

		// Components
		public Transform Transform { get; private set; }
		public CircleCollider Collider { get; private set; }

		public CharacterRole Role { get; private set; }
		public Cat Cat { get; private set; }
		public Mouse Mouse { get; private set; }
		public bool IsCat => Cat != null;
		public bool IsMouse => Mouse != null;

		public FieldOfView FieldOfView { get; private set; }
		public LifeManager Life { get; private set; }
		public BuffManager BuffManager { get; private set; }
		public SkillManager SkillManager { get; private set; }
		public CharacterMotionController Motion { get; private set; }
		public CheeseEater CheeseEater { get; private set; }
		public CheeseTransporter CheeseTransporter { get; private set; }
		public BananaPeelSkater BananaPeelSkater { get; private set; }

		public VehicleDriver VehicleDriver { get; private set; }

		public TimeBombTransporter TimeBombTransporter { get; private set; }
		public SmokeHider SmokeHider { get; private set; }

		public Skill PlayerSkill { get; private set; }
		public Skill CharacterSkill { get; private set; }
		public IList<Skill> Skills => m_skills;

		/// <summary>
		/// False on the server; on a client, true only for the character whose player's UserId
		/// equals the simulator's LocalUserId.
		/// </summary>
		public bool IsLocalCharacter => IsClient && Player.UserId == this.Simulator.LocalUserId;
	}
}

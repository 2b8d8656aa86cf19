/*
 * Acts as the scene view of one battle Character. Initialize builds the avatar model under the
 * cached Model/Avatar nodes, registers itself as the character's Context, sizes the shadow and
 * aureole, and subscribes to character, vehicle, smoke and skill events. OnRelease removes the
 * same subscriptions and returns pooled objects. Each event handler calls a few Update methods,
 * which read the character's current state rather than the event arguments. Looping effects are
 * kept in a list by name so they can be found or released later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Transform = UnityEngine.Transform;
using Brivabex.Protocol.Battle;
using Brivabex.App;
using Brivabex.Characters;

namespace Brivabex.Battle
{
	public class CharacterPawn : EntityPawn
	{
		/// <summary>
		/// Extra factor applied on top of the body scale while a tunnel is in use; a default scale
		/// of 1 and a body scale of 0.8 give 0.8 normally and 1.0 during a tunnel.
		/// </summary>
		[SerializeField] private float m_aureoleMaxScale = 1.25f;
		/// <summary>
		/// Seconds between a respawn and the reborn effect; the model stays hidden for this span.
		/// </summary>
		[SerializeField] private float m_respawnDelay = 0.5f;

		[SerializeField] private GameObject m_catScoreEffect;
		[SerializeField] private GameObject m_mouseScoreEffect;
		[SerializeField] private GameObject m_mouseRebornEffect;

		private Transform m_modelRoot;
		private Transform m_avatarRoot;
		private SpritesTransparentControl m_transparentControl;
		private AvatarPawn m_avatarPawn;
	
		private GameObject m_shadow;
		private Vector3 m_shadowDefaultScale;
		private SpriteRenderer m_aureole;
		private Vector3 m_aureoleDefaultScale;

		private Character m_character;
		/// <summary>
		/// Holds only effects created with Loop set; one-shot effects are not tracked here.
		/// </summary>
		private List<GameObject> m_effects = new List<GameObject>();
		private PerceiveEnemiesTemplate m_perceiveEnemiesTemplate;
		/// <summary>
		/// True from OnRespawned until CreateRespawnEffect runs, and forces the model hidden during
		/// that time.
		/// </summary>
		private bool m_isRespawning;
		private bool m_visibility;

		public Character Character { get { return m_character; } }
		public Transform ModelRoot { get { return m_modelRoot; } }
		public Transform AvatarRoot { get { return m_avatarRoot; } }
		public bool Visibility { get { return m_visibility; } }

		internal AvatarPawn AvatarPawn { get { return m_avatarPawn; } }
		internal SpritesTransparentControl TransparentControl { get { return m_transparentControl; } }

		/// <summary>
		/// Expects children named Model, Avatar, Shadow and Aureole. The default scales are read
		/// once here, so later scaling in Initialize multiplies from the prefab values instead of
		/// compounding on a reused pawn.
		/// </summary>
		private void Awake()
		{
			m_modelRoot = transform.Find("Model");
			m_avatarRoot = m_modelRoot.Find("Avatar");
			m_transparentControl = m_avatarRoot.GetComponent<SpritesTransparentControl>();
		
			m_shadow = m_modelRoot.Find("Shadow").gameObject;
			m_shadowDefaultScale = m_shadow.transform.localScale;

			m_aureole = m_modelRoot.Find("Aureole").GetComponent<SpriteRenderer>();
			m_aureoleDefaultScale = m_aureole.transform.localScale;
		}

		public override void Initialize(ScenePawn scenePawn, Entity entity) 
		{
			base.Initialize(scenePawn, entity);

			// The cast requires a Character entity. Context is the back reference that
			// UpdateMiceVisibility uses to reach other mice's pawns.
			m_character = (Character)entity;
			m_character.Context = this;
			
			name = string.Format("{0}-{1}", m_character.Cat != null ? "Cat" : "Mouse", m_character.Id);

			var avatarGameObject = CreateModelPawn(string.Format("Characters/{0}.prefab", m_character.Template.AssetPath), m_avatarRoot);
			avatarGameObject.name = m_character.Template.Id;

			m_avatarPawn = avatarGameObject.GetComponent<AvatarPawn>();
			// The avatar prefab must carry an AvatarPawn, because the shadow, aureole and effects
			// all read from it.
			if(m_avatarPawn == null) { throw new InvalidOperationException("Missing AvatarPawn"); }

			var clothShading = avatarGameObject.GetComponent<ClothShading>();
			clothShading.ApplyColor(m_character.CurrentSkin);

			GetComponent<TransformPawn>().SmoothEnabled = scenePawn.EnableTransformSmooth;

			m_shadow.transform.localScale = m_shadowDefaultScale * m_avatarPawn.BodyScale;
			m_shadow.transform.position = m_character.Transform.GetDynamicStuffPosition(m_shadow.transform.position);
			UpdateShadow();

			// The aureole is shown only for the local player's character, and its colour depends
			// on whether that character is a cat or a mouse.
			m_aureole.gameObject.SetActive(m_character.IsLocalCharacter);
			if(m_character.IsLocalCharacter)
			{
				m_aureole.color = m_character.IsCat ? AppRuntime.ClientConfig.DefaultCatUIColor : AppRuntime.ClientConfig.DefaultMouseUIColor;
				m_aureole.transform.localScale = m_aureoleDefaultScale * m_avatarPawn.BodyScale;
				m_aureole.transform.localPosition = m_shadow.transform.localPosition;
				UpdateAureole(IsTunnelBeingUsed());
			}

			m_transparentControl.Initialize();
			UpdateVisibility();
			UpdateModelParent();

			// Cats listen for attacks, and mice listen for cheese delivery and respawn. OnRelease
			// uses the same split, so each subscription has a matching removal.
			if(m_character.IsCat)
			{
				m_character.Cat.OnAttacked += OnAttacked;
			}
			else
			{
				m_character.CheeseTransporter.OnTransportCompleted += OnTransportCompleted;
				m_character.Life.OnRespawned += OnRespawned;
			}
			
			m_character.VehicleDriver.OnDrivingStarted += VehicleDriver_OnDrivingStarted;
			m_character.VehicleDriver.OnAborted += VehicleDriver_OnAborted;
			m_character.VehicleDriver.OnInterrupted += VehicleDriver_OnInterrupted;

			m_character.SmokeHider.OnHideStart += SmokeHider_OnHideStart;
			m_character.SmokeHider.OnHideEnd += SmokeHider_OnHideEnd;
			
			// PerceiveEnemies is wired only for the local character, so m_perceiveEnemiesTemplate
			// is non-null only while its buff handlers are subscribed.
			foreach(var skill in m_character.SkillManager.Skills)
			{
				if(skill is Hide)
				{
					var hide = (Hide)skill;
					hide.OnHideExposure += Hide_OnHideExposure;
					hide.OnHideNoExposure += Hide_OnHideNoExposure;
					hide.OnCooldownStarted += Hide_OnCooldownStarted;
				}
				else if(skill is Tunnel)
				{
					var tunnel = (Tunnel)skill;
					tunnel.OnReleasingStarted += Tunnel_OnReleasingStarted;
					tunnel.OnCooldownStarted += Tunnel_OnCooldownStarted;
				}
				else if(skill is PerceiveEnemies && m_character.IsLocalCharacter)
				{
					m_perceiveEnemiesTemplate = (PerceiveEnemiesTemplate)skill.SkillTemplate;
					m_character.BuffManager.OnBuffAdded += BuffManager_OnBuffAdded;
					m_character.BuffManager.OnBuffRemoved += BuffManager_OnBuffRemoved;
				}
			}
		}

		/// <summary>
		/// Mirrors Initialize branch by branch, which relies on IsCat, IsLocalCharacter and the
		/// skill list being the same as they were at Initialize.
		/// </summary>
		protected override void OnRelease()
		{
			if(m_character.IsCat)
			{
				m_character.Cat.OnAttacked -= OnAttacked;
			}
			else
			{
				m_character.CheeseTransporter.OnTransportCompleted -= OnTransportCompleted;
				m_character.Life.OnRespawned -= OnRespawned;
			}

			m_character.VehicleDriver.OnDrivingStarted -= VehicleDriver_OnDrivingStarted;
			m_character.VehicleDriver.OnAborted -= VehicleDriver_OnAborted;
			m_character.VehicleDriver.OnInterrupted -= VehicleDriver_OnInterrupted;
		
			m_character.SmokeHider.OnHideStart -= SmokeHider_OnHideStart;
			m_character.SmokeHider.OnHideEnd -= SmokeHider_OnHideEnd;

			foreach(var skill in m_character.SkillManager.Skills)
			{
				if(skill is Hide)
				{
					var hide = (Hide)skill;
					hide.OnHideExposure -= Hide_OnHideExposure;
					hide.OnHideNoExposure -= Hide_OnHideNoExposure;
					hide.OnCooldownStarted -= Hide_OnCooldownStarted;
				}
				else if(skill is Tunnel)
				{
					var tunnel = (Tunnel)skill;
					tunnel.OnReleasingStarted -= Tunnel_OnReleasingStarted;
					tunnel.OnCooldownStarted -= Tunnel_OnCooldownStarted;
				}
				else if(skill is PerceiveEnemies && m_character.IsLocalCharacter)
				{
					m_perceiveEnemiesTemplate = null;
					m_character.BuffManager.OnBuffAdded -= BuffManager_OnBuffAdded;
					m_character.BuffManager.OnBuffRemoved -= BuffManager_OnBuffRemoved;
				}
			}

			// Restore body
			m_modelRoot.parent = transform;
			// Visibility and alpha are reset before pooling so that a reused pawn starts from a
			// visible, opaque model.
			m_modelRoot.gameObject.SetVisibility(true);
			m_transparentControl.RestoreAlpha();
		
			ScenePawn.GameObjectPool.ReleaseInstance(m_avatarPawn.gameObject);
			// Once Context is cleared, UpdateMiceVisibility run by other pawns skips this
			// character.
			m_character.Context = null;
		
			foreach(var e in m_effects)
			{
				ScenePawn.GameObjectPool.ReleaseInstance(e);
			}
			m_effects.Clear();

			// Cancelling the pending respawn call stops it from firing on a pawn that has been
			// released or reused.
			CancelInvoke("CreateRespawnEffect");
			m_isRespawning = false;

			base.OnRelease();
		}

		public GameObject CreateEffect(CharacterEffectConfig effect, string name)
		{
			// The local camera shakes even when the effect has no prefab, and in that case null is
			// returned.
			if(effect.ShakeDuration > 0f && m_character.IsLocalCharacter)
			{
				ScenePawn.CameraPawn.Shake(effect.ShakeDuration, effect.ShakeXStrength, effect.ShakeYStrength);
			}

			if(effect.Prefab == null) { return null; }

			Transform parent;
			// The name ModelRoot is special-cased; any other name is looked up in the avatar
			// skeleton.
			if(effect.SkeletonNodeName == "ModelRoot")
			{
				parent = m_modelRoot;
			}
			else
			{
				parent = m_avatarPawn.GetSkeletonTransform(effect.SkeletonNodeName);
			}

			GameObject gameObject;
			// A following effect is parented to the node. Otherwise it is spawned at the node's
			// current position under the scene root and stays where it was placed.
			if(effect.FollowSkeleton)
			{
				gameObject = CreateEffectPawn(effect.Prefab, parent);
			}
			else
			{
				gameObject = CreateEffectPawn(effect.Prefab, parent.position, Quaternion.identity, ScenePawn.transform);
			}
			gameObject.name = name;

			if(effect.Loop)
			{
				m_effects.Add(gameObject);
			}

			return gameObject;
		}

		public GameObject FindEffect(string name)
		{
			// Returns the first tracked effect with this name, or null if there is none.
			return m_effects.Find(e => e.name == name);
		}

		public void DestroyEffect(string name)
		{
			DestroyEffect(name, go => ScenePawn.GameObjectPool.ReleaseInstance(go));
		}

		public void DestroyEffect(string name, float delay)
		{
			// The entry leaves m_effects at once, but the instance is released only after the
			// delay, by a coroutine running on this pawn.
			DestroyEffect(name, go => StartCoroutine(DelayReleaseInstance(ScenePawn, go, delay)));
		}

		private static IEnumerator DelayReleaseInstance(ScenePawn scenePawn, GameObject go, float delay)
		{
			yield return new WaitForSeconds(delay);
			scenePawn.GameObjectPool.ReleaseInstance(go);
		}

		/// <summary>
		/// Removes every tracked effect with this name, so duplicates all go together. Destroyed or
		/// null entries are dropped without the callback being invoked.
		/// </summary>
		private void DestroyEffect(string name, Action<GameObject> onDestroy)
		{
			m_effects.RemoveAll(e =>
			{
				if(e == null) { return true; }

				if(e.name == name)
				{
					if(onDestroy != null) { onDestroy(e); }
					return true;
				}

				return false;
			});
		}

		/// <summary>
		/// Score effects are created without being added to m_effects, so OnRelease does not
		/// release them.
		/// </summary>
		private void OnAttacked(Cat sender, Character mouse)
		{
			CreateEffectPawn(m_catScoreEffect, transform);
		}

		private void OnTransportCompleted(CheeseTransporter sender, Cheese cheese)
		{
			CreateEffectPawn(m_mouseScoreEffect, transform);
		}

		/// <summary>
		/// The model is hidden at once, then shown again together with the reborn effect after
		/// m_respawnDelay.
		/// </summary>
		private void OnRespawned(LifeManager sender)
		{
			m_isRespawning = true;
			UpdateVisibility();
			Invoke("CreateRespawnEffect", m_respawnDelay);
		}

		private void CreateRespawnEffect()
		{
			m_isRespawning = false;
			UpdateVisibility();
			CreateEffectPawn(m_mouseRebornEffect, transform);
		}

		private void SmokeHider_OnHideStart(SmokeHider sender, SmokeScreen smokeScreen)
		{
			UpdateVisibility();
		}

		private void SmokeHider_OnHideEnd(SmokeHider sender, SmokeScreen smokeScreen)
		{
			UpdateVisibility();
		}

		/// <summary>
		/// When a tunnel starts, the shadow is hidden and the aureole is enlarged. The tunnel flag
		/// is passed explicitly rather than read back from the skill.
		/// </summary>
		private void Tunnel_OnReleasingStarted(Skill sender)
		{
			UpdateVisibility();
			UpdateShadow();
			UpdateAureole(true);
		}

		private void Tunnel_OnCooldownStarted(Skill sender)
		{
			UpdateVisibility();
			UpdateShadow();
			UpdateAureole(false);
		}

		private void Hide_OnHideNoExposure(Hide sender)
		{
			UpdateVisibility();
		}

		private void Hide_OnHideExposure(Hide sender)
		{
			UpdateVisibility();
		}

		private void Hide_OnCooldownStarted(Skill sender)
		{
			UpdateVisibility();
		}

		private void VehicleDriver_OnDrivingStarted(Vehicle sender)
		{
			UpdateShadow();
			UpdateModelParent();
		}

		private void VehicleDriver_OnAborted(Vehicle sender)
		{
			UpdateShadow();
			UpdateModelParent();
		}

		private void VehicleDriver_OnInterrupted(Vehicle sender)
		{
			UpdateShadow();
			UpdateModelParent();
		}

		/// <summary>
		/// Only the perceive buff matters. It changes what the local player can see, so every
		/// mouse's visibility is recomputed.
		/// </summary>
		private void BuffManager_OnBuffAdded(BuffManager sender, BuffSlot buffSlot, Buff buff)
		{
			if(buffSlot.BuffTemplateId == m_perceiveEnemiesTemplate.PerceiveBuffTemplateId)
			{
				UpdateMiceVisibility();
			}
		}

		private void BuffManager_OnBuffRemoved(BuffManager sender, BuffSlot buffSlot, Buff buff)
		{
			if(buffSlot.BuffTemplateId == m_perceiveEnemiesTemplate.PerceiveBuffTemplateId)
			{
				UpdateMiceVisibility();
			}
		}

		/// <summary>
		/// The shadow is off while any tunnel is in use or while driving a Skateboard, and on in
		/// every other case.
		/// </summary>
		private void UpdateShadow()
		{
			var enabled = true;
			enabled &= !IsTunnelBeingUsed();
			enabled &= !(m_character.VehicleDriver.IsDriving && m_character.VehicleDriver.Vehicle is Skateboard);
			m_shadow.SetActive(enabled);
		}

		/// <summary>
		/// Does nothing for non-local characters. SetPosition receives -1 while a tunnel is in use
		/// and 1 otherwise.
		/// </summary>
		private void UpdateAureole(bool isTunnelBeingUsed)
		{
			if(!m_character.IsLocalCharacter) { return; }

			if(isTunnelBeingUsed)
			{
				m_aureole.transform.localScale = m_aureoleDefaultScale * m_avatarPawn.BodyScale * m_aureoleMaxScale;
				SetPosition(m_aureole.transform, -1);
			}
			else
			{
				m_aureole.transform.localScale = m_aureoleDefaultScale * m_avatarPawn.BodyScale;
				SetPosition(m_aureole.transform, 1);
			}
			m_aureole.gameObject.SetVisibility(true);
		}

		private void UpdateVisibility()
		{
			// A character is visible only when it is not respawning and its Role allows the local
			// player to see it.
			m_visibility = !m_isRespawning && m_character.Role.CanBeSeen(ScenePawn.LocalPlayer);
			m_modelRoot.gameObject.SetVisibility(m_visibility);
		}

		private void UpdateMiceVisibility()
		{
			// Visits every mouse in the scene and refreshes the pawns that are still bound to
			// their characters.
			foreach(var mouse in ScenePawn.Scene.Mice)
			{
				var mouseCharacterPawn = mouse.Character.Context as CharacterPawn;
				if(mouseCharacterPawn != null)
				{
					mouseCharacterPawn.UpdateVisibility();
				}
			}
		}

		/// <summary>
		/// While the character drives a vehicle that has a VehiclePawn, the model is moved under
		/// that vehicle's CharacterTransform; otherwise it goes back under this pawn. A zero local
		/// position snaps the model to the new parent.
		/// </summary>
		internal void UpdateModelParent()
		{
			var parent = transform;
			if(m_character.VehicleDriver.IsDriving)
			{
				var vehiclePawn = m_character.VehicleDriver.Vehicle.Context as VehiclePawn;
				if(vehiclePawn != null)
				{
					parent = vehiclePawn.CharacterTransform;
				}
			}
			m_modelRoot.parent = parent;
			m_modelRoot.localPosition = Vector3.zero;
		}

		/// <summary>
		/// True when any Tunnel skill on the character is currently in use.
		/// </summary>
		private bool IsTunnelBeingUsed()
		{
			return m_character.SkillManager.Skills.Any(s =>
			{
				if(s is Tunnel)
				{
					var tunnel = (Tunnel)s;
					return tunnel.IsBeingUsed;
				}

				return false;
			});
		}
	}
}

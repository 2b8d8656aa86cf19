/*
 * Drives a skateboard vehicle's visuals: animator speed and triggers, a trail colored by the
 * driver's side, an arrow shown only while nobody drives, and model visibility for the local
 * player. Initialize takes the SceneElement's Skateboard, sets its skin, registers Context,
 * subscribes to drive, motion and current-driver SmokeHider events, then refreshes every state.
 * The drive events move the SmokeHider subscription to whichever driver starts or stops. Update
 * compares positions across frames to pick a slow or normal animation speed and trigger. OnRelease
 * reverses the subscriptions and resets the trail, arrow and trigger cache.
 */
using Brivabex.Protocol.Battle;
using DG.Tweening;

using Brivabex.App;

using UnityEngine;

namespace Brivabex.Battle
{
	class VehiclePawn : EntityModelPawn
	{
		public override void Initialize(EntityPawn entityPawn)
		{
			base.Initialize(entityPawn);

			if (((SceneElement)Entity).Skateboard != null)
			{
				m_vehicle = ((SceneElement)Entity).Skateboard;
				// The skin is chosen by the vehicle's id value, cast to int.
				GetComponent<SkateboardSkin>().Initialize((int)m_vehicle.Id.Value);
			}

			m_vehicle.Context = this;
			m_vehicle.OnDrivenStarted += OnDrivenStarted;
			m_vehicle.OnDrivenCompleted += OnDrivenCompleted;
			m_vehicle.Motion.OnMoveStarted += OnMoveStarted;
			m_vehicle.Motion.OnMoveStopped += OnMoveStopped;

			if (m_vehicle.Driver != null)
			{
				m_vehicle.Driver.SmokeHider.OnHideStart += SmokeHider_OnHideStart;
				m_vehicle.Driver.SmokeHider.OnHideEnd += SmokeHider_OnHideEnd;

				var driverPawn = m_vehicle.Driver.Character.Context as CharacterPawn;
				if (driverPawn != null)
				{
					// The driver pawn's UpdateModelParent is called here after Context points at
					// this pawn, and in OnRelease after Context is cleared.
					driverPawn.UpdateModelParent();
				}
			}

			UpdateIsMoving();
			UpdateTrail();
			UpdateGlow();
			UpdateVisibility();
		}

		protected override void OnRelease()
		{
			m_vehicle.Context = null;
			m_vehicle.OnDrivenStarted -= OnDrivenStarted;
			m_vehicle.OnDrivenCompleted -= OnDrivenCompleted;
			m_vehicle.Motion.OnMoveStarted -= OnMoveStarted;
			m_vehicle.Motion.OnMoveStopped -= OnMoveStopped;
			if (m_vehicle.Driver != null)
			{
				m_vehicle.Driver.SmokeHider.OnHideStart -= SmokeHider_OnHideStart;
				m_vehicle.Driver.SmokeHider.OnHideEnd -= SmokeHider_OnHideEnd;

				var driverPawn = m_vehicle.Driver.Character.Context as CharacterPawn;
				if (driverPawn != null)
				{
					driverPawn.UpdateModelParent();
				}
			}

			m_lastTrigger = null;
			m_trail.Clear();
			m_arrow.DORewind();
			base.OnRelease();
		}

		private void OnMoveStarted(VehicleMotionController sender)
		{
			UpdateIsMoving();
		}

		private void OnMoveStopped(VehicleMotionController sender)
		{
			UpdateIsMoving();
		}

		private void OnDrivenStarted(Brivabex.Protocol.Battle.Vehicle sender, VehicleDriver driver)
		{
			UpdateGlow();
			UpdateTrail();
			UpdateVisibility();
			// Subscribes to the driver passed with the event, because it is the one now driving.
			driver.SmokeHider.OnHideStart += SmokeHider_OnHideStart;
			driver.SmokeHider.OnHideEnd += SmokeHider_OnHideEnd;
		}

		private void OnDrivenCompleted(Brivabex.Protocol.Battle.Vehicle sender, VehicleDriver driver)
		{
			UpdateIsMoving();
			UpdateGlow();
			UpdateTrail();
			UpdateVisibility();
			driver.SmokeHider.OnHideStart -= SmokeHider_OnHideStart;
			driver.SmokeHider.OnHideEnd -= SmokeHider_OnHideEnd;
		}

		private void SmokeHider_OnHideEnd(SmokeHider sender, SmokeScreen smokeScreen)
		{
			UpdateVisibility();
		}

		private void SmokeHider_OnHideStart(SmokeHider sender, SmokeScreen smokeScreen)
		{
			UpdateVisibility();
		}

		private void Update()
		{
			// MovingSlowly compares against the previous frame's position, so it must run before
			// m_lastPosition is overwritten below. For example, a move of 0.03 is at most 0.05,
			// which gives speed 0.5.
			var movingSlowly = MovingSlowly() && m_isMoving;
			var animationSpeed = movingSlowly ? m_slowAnimationSpeed : m_normalAnimationSpeed;
			var localAngle = m_vehicle.Transform.GetPredictiveRotationAngle();
			// The animation plays backward for predictive angles of 0 or more. For example, an
			// angle of 30 gives -1 times the speed.
			var direction = localAngle >= 0 ? -1 : 1;
			SetSpeed(animationSpeed * direction);
			m_lastPosition = m_vehicle.Transform.GetDynamicStuffPosition();

			if (m_isMoving)
			{
				SetTrigger("Moving");
			}
			else
			{
				SetTrigger(m_vehicle.IsBeingDriven ? "MovingIdle" : "Idle");
			}
		}

		private bool MovingSlowly()
		{
			return (m_vehicle.Transform.GetDynamicStuffPosition() - m_lastPosition).magnitude <= m_slowMoveOffset;
		}

		private void SetSpeed(float speed)
		{
			m_animator.SetFloat("Speed", speed);
		}

		/// <summary>
		/// 设置动画的触发器
		/// </summary>
		/// <param name="trigger"></param>
		private void SetTrigger(string trigger)
		{
			// Fires the trigger only when it changes, so the same trigger is not re-sent every
			// frame. OnRelease clears the cache so the first trigger after reuse still fires.
			if (m_lastTrigger != trigger)
			{
				m_lastTrigger = trigger;
				m_animator.SetTrigger(trigger);
			}
		}

		private bool UpdateIsMoving()
		{
			// An input magnitude of 0.001 or less counts as standing still, even when the vehicle
			// can move.
			m_isMoving = m_vehicle.Motion.CanMove() && m_vehicle.Motion.InputMagnitude.Value > 0.001f;
			return m_isMoving;
		}

		private void UpdateGlow()
		{
			if (m_vehicle.IsBeingDriven)
			{
				m_arrow.gameObject.SetActive(false);
			}
			else
			{
				m_arrow.gameObject.SetActive(true);
				// The arrow tween is replayed from its start each time the vehicle becomes
				// undriven.
				m_arrow.DORestart(false);
			}
		}

		private void UpdateTrail()
		{
			// Cancels a pending DisableTrail from an earlier stop, so a new driver's trail is not
			// switched off.
			CancelInvoke("DisableTrail");

			if (m_vehicle.Driver != null)
			{
				m_trail.startColor = m_vehicle.Driver.IsCat
					? AppRuntime.ClientConfig.DefaultCatUIColor
					: AppRuntime.ClientConfig.DefaultMouseUIColor;
				m_trail.transform.position = m_vehicle.GetDynamicStuffPosition((Vector2)m_trail.transform.position, 4);
				m_trail.enabled = true;
			}
			else
			{
				// Waits the trail's point lifetime before disabling, so the existing trail fades
				// out first.
				Invoke("DisableTrail", m_trail.time);
			}
		}

		private void UpdateVisibility()
		{
			// Recomputed on smoke hide start and end and on drive changes, because all of these
			// can change what the local player sees.
			var visible = m_vehicle.CanBeSeen(ScenePawn.LocalPlayer);
			m_modelTransform.gameObject.SetVisibility(visible);
		}

		private void DisableTrail()
		{
			m_trail.enabled = false;
		}

		private void Awake()
		{
			m_animator = GetComponent<Animator>();
			// Expects child objects named "Trail" and "Arrow" under this object.
			m_trail = transform.Find("Trail").GetComponent<TrailRenderer>();
			m_arrow = transform.Find("Arrow").GetComponent<DOTweenAnimation>();
		}

		/// <summary>
		/// 当机器人移动比较慢的时候需要更改动画速度
		/// 这两个值用来表示机器人的速度
		/// </summary>
		[SerializeField]
		private float m_slowMoveOffset = 0.05f;

		[SerializeField]
		private float m_normalAnimationSpeed = 1f;

		[SerializeField]
		private float m_slowAnimationSpeed = 0.5f;

		[SerializeField]
		private UnityEngine.Transform m_modelTransform;

		public UnityEngine.Transform CharacterTransform;

		Animator m_animator;
		TrailRenderer m_trail;
		DOTweenAnimation m_arrow;

		Brivabex.Protocol.Battle.Vehicle m_vehicle;

		Vector3 m_lastPosition;
		bool m_isMoving;

		/// <summary>
		/// 上次的动画触发器，与该值不一样的时候才会重新设置触发器
		/// </summary>
		string m_lastTrigger;
	}
}

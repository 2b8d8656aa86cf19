/*
 * Drives a character's animator from its battle entity. Each frame, Update sets the playback speed
 * from the character's speed ratio and a slow or normal factor, and smooths the facing angle. It
 * then picks a locomotion trigger (Walk, Carry, Eat, CarryIdle or Idle), unless the last trigger
 * has a higher weight than Walk in the serialized table. Motion, vehicle, cat, life and game-over
 * events set or reset the higher-priority triggers. Initialize subscribes these handlers,
 * splitting them between cats and other characters, and OnRelease removes the same set.
 */
using System;
using UnityEngine;
using Brivabex.Protocol.Battle;

namespace Brivabex.Battle
{
	internal class CharacterAnimationPawn : AnimationPawn
	{
		/// <summary>
		/// Inspector entry that gives a trigger name a priority; Update leaves any trigger whose
		/// weight is above Walk's in place.
		/// </summary>
		[Serializable]
		private class AnimationWeight
		{
			public string Trigger;
			public int Weight;
		}

		[SerializeField]
		private AnimationWeight[] m_animationWeights;
		[SerializeField]
		private float m_normalAnimationSpeed = 1.0f;
		[SerializeField]
		private float m_slowAnimationSpeed = 0.5f;
		[SerializeField]
		private float m_slowWalkThreshold = 0.05f;
		[SerializeField]
		private float m_angularSpeed = 360.0f;

		public float EatCheeseAnimationDelayProgress = 0.3f;

		[SerializeField]
		private float m_maxGameOverAnimationDelay = 1.0f;

		/// <summary>
		/// Cached in Awake; a Walk missing from the table gives 0, so any listed trigger with a
		/// positive weight would block locomotion.
		/// </summary>
		private int m_walkWeight;
		private Character m_character;
		private Protocol.Battle.Transform m_transform;
		/// <summary>
		/// Position from the previous Update; MovingSlowly measures the distance from it, so it is
		/// refreshed only after that check.
		/// </summary>
		private Vector3 m_lastPosition;
		/// <summary>
		/// Smoothed facing angle in degrees, passed to SetDirection.
		/// </summary>
		private float m_lastAngle;
		/// <summary>
		/// Written only by UpdateIsMoving; it reflects predicted input and CanMove, not actual
		/// displacement.
		/// </summary>
		private bool m_isMoving;

		private void Awake()
		{
			m_walkWeight = GetAnimationWeight( "Walk" );
		}

		public override void Initialize( ScenePawn scenePawn, Entity entity )
		{
			base.Initialize( scenePawn, entity );
			m_character = (Character)entity;
			m_transform = m_character.Transform;
			// Seeding the last position and angle keeps the first Update from seeing a jump or
			// turning from angle zero.
			m_lastPosition = m_transform.GetDynamicStuffPosition();
			m_lastAngle = m_transform.GetPredictiveRotationAngle();
			UpdateIsMoving();

			OnStateExit += OnAnimationFinished;

			ScenePawn.Scene.GameManager.ProcessController.OnGamedOver += ProcessController_OnGamedOver;

			m_character.Motion.OnMoveStarted += OnMoveStarted;
			m_character.Motion.OnMoveStopped += OnMoveStopped;
			m_character.Motion.OnCanMoveChanged += OnCanMoveChanged;
			m_character.Transform.OnTeleported += Transform_OnTeleported;
			m_character.VehicleDriver.OnGettingInStarted += OnGettingInStarted;
			m_character.VehicleDriver.OnDrivingStarted += OnDrivingStarted;
			m_character.VehicleDriver.OnGettingOffCompleted += OnGettingOffCompleted;
			m_character.VehicleDriver.OnAborted += OnAborted;
			m_character.VehicleDriver.OnInterrupted += OnInterrupted;

			if ( m_character.IsCat )
			{
				m_character.Cat.OnAttacked += OnAttacked;
				m_character.BananaPeelSkater.OnSkatingStarted += BananaPeelSkater_OnSkatingStarted;
				m_character.BananaPeelSkater.OnSkatingCompleted += BananaPeelSkater_OnSkatingCompleted;
			}
			else
			{
				m_character.Life.OnDied += OnDied;
				m_character.Life.OnRespawned += OnRespawned;
			}

			// The animator lives on the avatar of the character's context, which is cast to
			// CharacterPawn.
			InitializeAnimator( ( (CharacterPawn)m_character.Context ).AvatarPawn.GetComponent<Animator>() );

			// A pawn created while the character already rides a skateboard shows Glide without
			// waiting for OnDrivingStarted.
			if ( m_character.VehicleDriver.IsDriving && m_character.VehicleDriver.Vehicle is Skateboard )
			{
				SetTrigger( "Glide" );
			}

			if ( m_character.IsMouse && m_character.Life.IsDead )
			{
				// A mouse that is already dead at creation is shown as arrested; the null sender
				// and killer are harmless because OnDied ignores its arguments.
				OnDied( null, null, DiedEvent.DeathReason.Attack );
			}
		}

		protected override void OnRelease()
		{
			OnStateExit -= OnAnimationFinished;

			ScenePawn.Scene.GameManager.ProcessController.OnGamedOver -= ProcessController_OnGamedOver;

			m_character.Motion.OnMoveStarted -= OnMoveStarted;
			m_character.Motion.OnMoveStopped -= OnMoveStopped;
			m_character.Motion.OnCanMoveChanged -= OnCanMoveChanged;
			m_character.Transform.OnTeleported -= Transform_OnTeleported;
			m_character.VehicleDriver.OnGettingInStarted -= OnGettingInStarted;
			m_character.VehicleDriver.OnDrivingStarted -= OnDrivingStarted;
			m_character.VehicleDriver.OnGettingOffCompleted -= OnGettingOffCompleted;
			m_character.VehicleDriver.OnAborted -= OnAborted;
			m_character.VehicleDriver.OnInterrupted -= OnInterrupted;

			if ( m_character.IsCat )
			{
				m_character.Cat.OnAttacked -= OnAttacked;
				m_character.BananaPeelSkater.OnSkatingStarted -= BananaPeelSkater_OnSkatingStarted;
				m_character.BananaPeelSkater.OnSkatingCompleted -= BananaPeelSkater_OnSkatingCompleted;
			}
			else
			{
				m_character.Life.OnDied -= OnDied;
				m_character.Life.OnRespawned -= OnRespawned;
			}

			// Cancels a delayed UpdateIsMoving queued by OnMoveStopped so it cannot fire after
			// release.
			CancelInvoke( "UpdateIsMoving" );

			base.OnRelease();
		}

		private void Update()
		{
			// Slow means the character is trying to move but covered no more than
			// m_slowWalkThreshold since last frame, such as when pushing against an obstacle.
			bool isMovingSlowly = MovingSlowly() && m_isMoving;
			// Example: current MaxSpeed 3 over template MaxSpeed 6 gives 0.5; with the slow factor
			// of 0.5 the animator speed becomes 0.25.
			float playerSpeedMultipiler = m_character.Motion.MaxSpeed / m_character.Template.MaxSpeed;
			float extraSpeed = isMovingSlowly ? m_slowAnimationSpeed : m_normalAnimationSpeed;
			SetSpeed( extraSpeed * playerSpeedMultipiler );
			m_lastPosition = m_transform.GetDynamicStuffPosition();
			if ( ScenePawn.EnableCharacterRotationAngleSmooth )
			{
				// Turns by the shortest way at most m_angularSpeed * deltaTime degrees; at 360 per
				// second and 60 frames per second that is 6 degrees a frame.
				m_lastAngle = Mathf.MoveTowardsAngle( m_lastAngle, m_transform.GetPredictiveRotationAngle(), m_angularSpeed * Time.deltaTime );
			}
			else
			{
				m_lastAngle = m_transform.GetPredictiveRotationAngle();
			}
			SetDirection( m_lastAngle );

			// Priority gate: with Walk weighted 1 and Score weighted 5, a pending Score keeps
			// Update from overriding it until it is reset.
			if ( GetAnimationWeight( LastTrigger ) > m_walkWeight )
			{
				return;
			}

			string nextTrigger;
			if ( m_isMoving )
			{
				if ( m_character.CheeseTransporter != null && m_character.CheeseTransporter.Cheese != null )
				{
					nextTrigger = "Carry";
				}
				else
				{
					nextTrigger = "Walk";
				}
			}
			else
			{
				// When standing still, eating wins over carrying, which wins over plain idle.
				if ( m_character.CheeseEater != null && m_character.CheeseEater.Cheese != null )
				{
					nextTrigger = "Eat";
				}
				else if ( m_character.CheeseTransporter != null && m_character.CheeseTransporter.Cheese != null )
				{
					nextTrigger = "CarryIdle";
				}
				else
				{
					nextTrigger = "Idle";
				}
			}

			SetTrigger( nextTrigger );
		}

		void ProcessController_OnGamedOver()
		{
			// A random delay in [0, m_maxGameOverAnimationDelay] staggers the end-of-game
			// reactions of different characters.
			Invoke( "PlayGameOverAnimation", UnityEngine.Random.Range( 0.0f, m_maxGameOverAnimationDelay ) );
		}

		private void PlayGameOverAnimation()
		{
			uint catScore = ScenePawn.Scene.GameManager.ProcessController.CatScore;
			uint mouseScore = ScenePawn.Scene.GameManager.ProcessController.MouseScore;
			// A tie is checked first; otherwise only the side with the higher score gets Win, and
			// every other character gets Lose.
			if ( catScore == mouseScore )
			{
				SetTrigger( "Tie" );
			}
			else if ( ( m_character.IsCat && catScore > mouseScore ) || ( m_character.IsMouse && mouseScore > catScore ) )
			{
				SetTrigger( "Win" );
			}
			else
			{
				SetTrigger( "Lose" );
			}
		}

		private void OnCanMoveChanged( CharacterMotionController sender )
		{
			UpdateIsMoving();
		}

		private void OnMoveStarted( CharacterMotionController sender, bool isPredictive )
		{
			// Clears a Score trigger when movement starts, so the locomotion choice in Update is
			// no longer gated by it.
			if ( LastTrigger == "Score" )
			{
				ResetTrigger();
			}

			// Drops any pending delayed re-check from a predictive stop, so a stale check cannot
			// undo this start.
			CancelInvoke( "UpdateIsMoving" );
			UpdateIsMoving();
		}

		private void OnMoveStopped( CharacterMotionController sender, bool isPredictive )
		{
			// A predicted stop waits 0.1 s before re-evaluating, so brief gaps in predicted input
			// don't flash Idle; a confirmed stop applies at once.
			if ( isPredictive )
			{
				CancelInvoke( "UpdateIsMoving" );
				Invoke( "UpdateIsMoving", 0.1f );
			}
			else
			{
				UpdateIsMoving();
			}
		}

		private bool UpdateIsMoving()
		{
			// Input at or below 0.001 counts as none, and a character that cannot move is never
			// moving.
			m_isMoving = m_character.Motion.CanMove() && m_character.Motion.GetPredictiveInputMagnitude() > 0.001f;
			return m_isMoving;
		}

		private void Transform_OnTeleported( Protocol.Battle.Transform sender, Brivabex.Physics.Vector2D lastPosition, float lastRotationAngle )
		{
			// A teleport snaps the facing without smoothing.
			m_lastAngle = m_transform.GetPredictiveRotationAngle();
			SetDirection( m_lastAngle );
		}

		private void OnAttacked( Cat sender, Character mouse )
		{
			SetTrigger( "Score" );
		}

		private void OnDied( LifeManager sender, Character killer, DiedEvent.DeathReason reason )
		{
			SetTrigger( "Arrested" );
		}

		private void OnRespawned( LifeManager sender )
		{
			ResetTrigger();
		}

		private void OnGettingInStarted( Vehicle sender )
		{
			SetTrigger( "ForceWalk" );
		}

		private void OnDrivingStarted( Vehicle sender )
		{
			if ( m_character.VehicleDriver.Vehicle is Skateboard )
			{
				SetTrigger( "Glide" );
			}
		}

		private void OnAborted( Vehicle sender )
		{
			SetTrigger( "ForceWalk" );
		}

		private void OnInterrupted( Vehicle sender )
		{
			// Vehicle triggers are cleared only while they are still the current trigger, so a
			// later trigger such as Arrested survives.
			if ( LastTrigger == "Glide" || LastTrigger == "Drive" || LastTrigger == "ForceWalk" )
			{
				ResetTrigger();
			}
		}

		private void OnGettingOffCompleted( Vehicle sender )
		{
			if ( LastTrigger == "ForceWalk" )
			{
				ResetTrigger();
			}
		}

		void OnAnimationFinished( string state )
		{
			// Only the end of the state named by the current trigger resets it; other states that
			// end are ignored.
			if ( LastTrigger == state )
			{
				ResetTrigger();
			}
		}

		private void BananaPeelSkater_OnSkatingStarted( BananaPeelSkater sender, BananaPeel bananaPeel )
		{
			SetTrigger( "Banana" );
		}

		private void BananaPeelSkater_OnSkatingCompleted( BananaPeelSkater sender, BananaPeel bananaPeel )
		{
			if ( LastTrigger == "Banana" )
			{
				ResetTrigger();
			}
		}

		private bool MovingSlowly()
		{
			return ( m_transform.GetDynamicStuffPosition() - m_lastPosition ).magnitude <= m_slowWalkThreshold;
		}

		/// <summary>
		/// Linear search where the first matching entry wins; a null, empty or unlisted trigger
		/// weighs 0.
		/// </summary>
		private int GetAnimationWeight( string trigger )
		{
			if ( string.IsNullOrEmpty( trigger ) )
			{
				return 0;
			}

			foreach ( AnimationWeight weight in m_animationWeights )
			{
				if ( weight.Trigger == trigger )
				{
					return weight.Weight;
				}
			}

			return 0;
		}

		public void PlayAnimation( string trigger )
		{
			// Snaps the facing before a one-shot animation so it plays toward the current
			// direction rather than a half-smoothed one.
			m_lastAngle = m_transform.GetPredictiveRotationAngle();
			SetDirection( m_lastAngle );
			SetTrigger( trigger );
		}

		/// <summary>
		/// Uses the same condition under which Update chooses Eat, without the weight gate.
		/// </summary>
		public bool IsPlayingEatCheeseAnimation
		{
			get { return m_character.CheeseEater != null && m_character.CheeseEater.Cheese != null && !m_isMoving; }
		}
	}
}

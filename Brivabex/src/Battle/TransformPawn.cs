/*
 * Copies a battle Transform component's position onto this Unity object. Initialize registers this
 * pawn as Context, subscribes to move and teleport events and places the object at the current
 * position. Either event sets a flag, and LateUpdate then follows the position, directly or with
 * SmoothDamp, until the object has caught up and a time window has run out. The window is set from
 * the client simulator when there is one.
 */
using Brivabex.Physics;
using Brivabex.Protocol.Battle;
using UnityEngine;

namespace Brivabex.Battle
{
	public class TransformPawn : EntityPawn
	{
		public override void Initialize(ScenePawn scenePawn, Entity entity)
		{
			base.Initialize(scenePawn, entity);
			// Registers this pawn as the component's Context so other pawns can reach it from the
			// protocol object; OnRelease clears it again.
			m_transform = entity.FindComponent<Brivabex.Protocol.Battle.Transform>();
			m_transform.Context = this;
			m_transform.OnMoved += OnMoved;
			m_transform.OnTeleported += OnTeleported;
			// This is null when the simulator is not a ClientSimulator. In that case m_updateTime
			// is never refreshed and following stops as soon as the object has caught up.
			m_simulator = m_transform.Simulator as ClientSimulator;
			var position = m_transform.GetDynamicStuffPosition();
			transform.position = position;
			m_lastPostion = position;
		}

		protected override void OnRelease()
		{
			m_transform.OnMoved -= OnMoved;
			m_transform.OnTeleported -= OnTeleported;
			m_transform.Context = null;
			m_transform = null;
			m_lastPostion = UnityEngine.Vector3.zero;
			m_currentVelocity = UnityEngine.Vector3.zero;
			base.OnRelease();
		}

		private void OnMoved(Brivabex.Protocol.Battle.Transform sender, Vector2D lastPosition, float lastRotationAngle)
		{
			SetUpdatePosition();
		}

		private void OnTeleported(Brivabex.Protocol.Battle.Transform sender, Vector2D lastPosition, float lastRotationAngle)
		{
			// A teleport snaps the object and zeroes the velocity, so smoothing does not glide
			// from the old spot.
			var position = m_transform.GetDynamicStuffPosition();
			transform.position = position;
			m_lastPostion = position;
			m_currentVelocity = UnityEngine.Vector3.zero;
			SetUpdatePosition();
		}

		private void LateUpdate()
		{
			if (m_transform.IsStatic || !m_updatePosition)
			{
				return;
			}

			var worldPosition = m_transform.GetDynamicStuffPosition();
			if (SmoothEnabled)
			{
				// The maximum speed is float.MaxValue, so only m_smoothTime limits how fast the
				// object catches up.
				var position = UnityEngine.Vector3.SmoothDamp(m_lastPostion,
					worldPosition, ref m_currentVelocity, m_smoothTime,
					float.MaxValue, UnityEngine.Time.deltaTime);
				transform.position = position;
				m_lastPostion = position;
			}
			else
			{
				var position = worldPosition;
				transform.position = position;
				m_lastPostion = position;
			}

			var offset = transform.position - worldPosition;
			// Following stops once the object is within a squared distance of 0.00001 (about 0.003
			// units) and the window has elapsed. The window only counts down while following
			// continues.
			if (offset.sqrMagnitude < 0.00001f && m_updateTime <= 0)
			{
				m_updatePosition = false;
			}
			else
			{
				m_updateTime -= UnityEngine.Time.deltaTime;
			}
		}

		private void SetUpdatePosition()
		{
			m_updatePosition = true;
			if (m_simulator != null)
			{
				// The window is the unprocessed gap between the newest processed sync frame and
				// the current simulator time, plus 0.1 s. For example, 5.2 - 5.0 + 0.1 gives 0.3
				// s.
				m_updateTime = (float)(m_simulator.MaxProcessedSyncFrameTime - m_simulator.Time) + 0.1f;
			}
		}

		Brivabex.Protocol.Battle.Transform m_transform;
		private UnityEngine.Vector3 m_lastPostion = UnityEngine.Vector3.zero;

		[UnityEngine.SerializeField]
		private float m_smoothTime = 0.1f;

		[UnityEngine.SerializeField]
		public bool SmoothEnabled = false;

		private UnityEngine.Vector3 m_currentVelocity;

		private bool m_updatePosition;

		private ClientSimulator m_simulator;
		private float m_updateTime;
	}
}

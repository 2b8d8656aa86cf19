/*
 * Connects the shared battle simulator to the Unity client by implementing three of its
 * interfaces. The logging interface sends each message to the pawn tied to the sending object,
 * falling back to the ScenePawn. The physics interface forwards every call to one PhysicsWrapper.
 * The scene loader reads serialized SceneTemplate bytes from the asset depot and validates them.
 * Initialize must run before any log call so that the fallback pawn exists.
 */
using Brivabex.Bundles;
using Brivabex.Physics;
using Brivabex.App;
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.Battle.Physics;
using UnityEngine;

namespace Brivabex.Battle
{
	internal class SimulatorContext : Brivabex.Protocol.Battle.Simulator.IContext
		                        , Brivabex.Protocol.Battle.SceneTemplate.ILoader
		                        , Brivabex.Protocol.Battle.Physics.IPhysics
	{
		private ScenePawn m_scenePawn;
		private readonly PhysicsWrapper m_physics = new PhysicsWrapper();

		public void Initialize(BattleUser user, BattleScene scene)
		{
			m_scenePawn = ScenePawn.Create(user, scene);
		}

		void Brivabex.Protocol.Battle.Simulator.IContext.LogDebug(SimulatorObject sender, string msg, params object[] args)
		{
			GetContext(sender).Log(msg, args);
		}
		
		void Brivabex.Protocol.Battle.Simulator.IContext.LogInfo(SimulatorObject sender, string msg, params object[] args)
		{
			// Debug and info messages both go through the same Log call.
			GetContext(sender).Log(msg, args);
		}

		void Brivabex.Protocol.Battle.Simulator.IContext.LogWarning(SimulatorObject sender, string msg, params object[] args)
		{
			GetContext(sender).LogWarning(msg, args);
		}

		void Brivabex.Protocol.Battle.Simulator.IContext.LogError(SimulatorObject sender, string msg, params object[] args)
		{
			GetContext(sender).LogError(msg, args);
		}

		/// <summary>
		/// Components resolve through their owning entity. An entity that is only queued has a
		/// LinkedListNode as Context, so the cast yields null and the message goes to the
		/// ScenePawn.
		/// </summary>
		private CmBehaviour GetContext(SimulatorObject sender)
		{
			CmBehaviour behaviour = null;
			if (sender is Brivabex.Protocol.Battle.Component)
			{
				behaviour = ((Brivabex.Protocol.Battle.Component)sender).Entity.Context as EntityPawn;
			}
			else if (sender is Entity)
			{
				behaviour = sender.Context as EntityPawn;
			}
			else if (sender is Scene)
			{
				behaviour = sender.Context as ScenePawn;
			}

			if (behaviour == null)
			{
				behaviour = m_scenePawn;
			}

			return behaviour;
		}

		IPhysicsWorld IPhysics.CreateWorld()
		{
			return m_physics.CreateWorld();
		}

		ICircleCollider IPhysics.CreateCircleCollider(float radius, Vector2D center, int layerId, Vector2D position, float rotationAngle)
		{
			return m_physics.CreateCircleCollider(radius, center, layerId, position, rotationAngle);
		}

		IBoxCollider IPhysics.CreateBoxCollider(Vector2D size, Vector2D center, int layerId, Vector2D position, float rotationAngle)
		{
			return m_physics.CreateBoxCollider(size, center, layerId, position, rotationAngle);
		}

		SceneTemplate Brivabex.Protocol.Battle.SceneTemplate.ILoader.Load(string path, bool flipX, bool flipY)
		{
			// A path such as "Level1" becomes Maps/Scenes/Level1.bytes.
			var assetPath = string.Format("Maps/Scenes/{0}.bytes", path);
			using (var res = AppRuntime.AssetDepot.Load<TextAsset>(assetPath))
			 {
				// The bytes are fully deserialized before the using block disposes the asset
				// handle, and the template is validated before it is returned.
				var template = ProtoSharp.ProtoSerializer<SceneTemplate>.Deserialize(res.Asset.bytes);
				template.Validate();
				return template;
			}
		}


	}
}

// Stand-in for the game's server, which is not in the repository: the battle simulator's context
// on the server (logging, physics through PhysicsWrapper, maps from Maps/Scenes/<name>.bytes in the
// data folder), as 005's SimulatorContext is on the client.
using System;
using System.IO;
using Brivabex.Physics;
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.Battle.Physics;

namespace Brivabex.Servers
{
    public class ServerSimulatorContext : Simulator.IContext, SceneTemplate.ILoader, IPhysics
    {
        private readonly string m_dataDirectory;
        private readonly string m_name;
        private readonly PhysicsWrapper m_physics = new PhysicsWrapper();

        /// <param name="name">Names the battle room in log lines.</param>
        public ServerSimulatorContext(string dataDirectory, string name)
        {
            m_dataDirectory = dataDirectory;
            m_name = name;
        }

        void Simulator.IContext.LogDebug(SimulatorObject sender, string msg, params object[] args)
        {
        }

        void Simulator.IContext.LogInfo(SimulatorObject sender, string msg, params object[] args)
        {
        }

        void Simulator.IContext.LogWarning(SimulatorObject sender, string msg, params object[] args)
        {
            Log("warning", sender, msg, args);
        }

        void Simulator.IContext.LogError(SimulatorObject sender, string msg, params object[] args)
        {
            Log("error", sender, msg, args);
        }

        private void Log(string level, SimulatorObject sender, string msg, object[] args)
        {
            string text = args != null && args.Length > 0 ? string.Format(msg, args) : msg;
            Console.WriteLine("[battle {0}] {1} {2}: {3}", m_name, level, sender, text);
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

        SceneTemplate SceneTemplate.ILoader.Load(string path, bool flipX, bool flipY)
        {
            var template = ProtoSharp.ProtoSerializer<SceneTemplate>.Deserialize(File.ReadAllBytes(Path.Combine(m_dataDirectory, "Maps", "Scenes", path + ".bytes")));
            template.Validate();
            return template;
        }
    }
}

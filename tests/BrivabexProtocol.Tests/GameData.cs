using System;
using System.Collections.Generic;
using System.IO;
using Brivabex.Physics;
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.Battle.Physics;
using ProtoSharp;
using Xunit;

namespace Brivabex.Protocol.Tests
{
    /// <summary>
    /// DataConfig is global: every test that reads or loads it sits in this collection, whose
    /// tests run one at a time and never beside another collection.
    /// </summary>
    [CollectionDefinition(Name, DisableParallelization = true)]
    public class GameDataCollection : ICollectionFixture<GameData>
    {
        public const string Name = "GameData";
    }

    /// <summary>
    /// Loads the shipped tables once for the collection, as a server does at start.
    /// </summary>
    public class GameData
    {
        public static readonly string Directory = FindDataDirectory();

        public GameData()
        {
            Load();
        }

        public static void Load()
        {
            DataConfig.Initialize(new DataConfigXmlLoader(Directory), new KeywordsTxtLoader(Directory));
        }

        static string FindDataDirectory()
        {
            for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
            {
                var data = Path.Combine(dir.FullName, "BrivabexProtocol", "Data");
                if (System.IO.Directory.Exists(data)) return data;
            }
            throw new DirectoryNotFoundException("BrivabexProtocol/Data");
        }
    }

    /// <summary>
    /// The library caller's part for a headless battle: logs are kept, physics goes to
    /// PhysicsWrapper and maps are read from Data/Maps/Scenes.
    /// </summary>
    public class HeadlessContext : Simulator.IContext, SceneTemplate.ILoader, IPhysics
    {
        readonly PhysicsWrapper m_physics = new PhysicsWrapper();

        public readonly List<string> Errors = new List<string>();

        void Simulator.IContext.LogDebug(SimulatorObject sender, string msg, params object[] args) { }

        void Simulator.IContext.LogInfo(SimulatorObject sender, string msg, params object[] args) { }

        void Simulator.IContext.LogWarning(SimulatorObject sender, string msg, params object[] args) { }

        void Simulator.IContext.LogError(SimulatorObject sender, string msg, params object[] args)
        {
            Errors.Add(args.Length > 0 ? string.Format(msg, args) : msg);
        }

        SceneTemplate SceneTemplate.ILoader.Load(string path, bool flipX, bool flipY)
        {
            var bytes = File.ReadAllBytes(Path.Combine(GameData.Directory, "Maps", "Scenes", path + ".bytes"));
            var template = ProtoSerializer<SceneTemplate>.Deserialize(bytes);
            template.Validate();
            return template;
        }

        IPhysicsWorld IPhysics.CreateWorld() => m_physics.CreateWorld();

        ICircleCollider IPhysics.CreateCircleCollider(float radius, Vector2D center, int layerId, Vector2D position, float rotationAngle)
            => m_physics.CreateCircleCollider(radius, center, layerId, position, rotationAngle);

        IBoxCollider IPhysics.CreateBoxCollider(Vector2D size, Vector2D center, int layerId, Vector2D position, float rotationAngle)
            => m_physics.CreateBoxCollider(size, center, layerId, position, rotationAngle);
    }
}

/*
 * A console tool that builds a scene template, serializes it, deserializes a fresh copy and
 * validates it, and only then writes the bytes to disk. CreateScene describes each static box once
 * as a centre-and-size tuple. These tuples become the box colliders and also, as min/max
 * rectangles, the blockers for CreateNavMesh, so colliders and walkable area come from the same
 * data. CreateNavMesh covers the map with square cells and keeps those that stay NavMargin clear
 * of every blocker.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brivabex.PathFinding;
using Brivabex.Physics;
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.Battle.Physics;

namespace Brivabex.Protocol.Tools
{
    /// <summary>
    /// Builds the minimal map StreetsDoubleRooms (20 x 12 world units, two rooms joined by an open
    /// gap and a door) and writes it with ProtoSerializer&lt;SceneTemplate&gt;.
    /// Usage: dotnet run --project tools/MapMaker [output .bytes path]
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Grid size in units is 20 / 0.5 = 40 by 12 / 0.5 = 24.
        /// </summary>
        private const float MapWidth = 20, MapHeight = 12, UnitSize = 0.5f;
        private const float NavCellSize = 0.5f, NavMargin = 0.5f;

        private static int Main(string[] args)
        {
            // A relative default path resolves against the current working directory.
            var output = args.Length > 0 ? args[0] : Path.Combine("BrivabexProtocol", "Data", "Maps", "Scenes", "StreetsDoubleRooms.bytes");
            // Serializers must be registered before ProtoSerializer<SceneTemplate> is used below.
            Messages.ProtocolMessages.InitializeSerializers();

            var template = CreateScene();
            var bytes = ProtoSharp.ProtoSerializer<SceneTemplate>.Serialize(template);
            // The loader validates exactly once; a fresh copy is checked here the same way.
            ProtoSharp.ProtoSerializer<SceneTemplate>.Deserialize(bytes).Validate();

            // GetFullPath comes first because a bare file name has an empty directory part, which
            // CreateDirectory would reject.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(output)));
            File.WriteAllBytes(output, bytes);
            Console.WriteLine($"{output}: {bytes.Length} bytes, {template.NavMesh.Polygons.Length} nav polygons");
            return 0;
        }

        private static SceneTemplate CreateScene()
        {
            // Static colliders as (layer, centre, size). The middle wall at x = 10 leaves an open
            // gap at y 1.5..4.5 and a door gap at y 7.5..10.5.
            var walls = new List<(CollisionLayer Layer, float X, float Y, float W, float H)>
            {
                (CollisionLayer.BoundaryBlocker, -0.5f, 6, 1, 14),
                (CollisionLayer.BoundaryBlocker, 20.5f, 6, 1, 14),
                (CollisionLayer.BoundaryBlocker, 10, -0.5f, 22, 1),
                (CollisionLayer.BoundaryBlocker, 10, 12.5f, 22, 1),
                (CollisionLayer.Wall, 10, 0.75f, 0.4f, 1.5f),
                (CollisionLayer.Wall, 10, 6, 0.4f, 3),
                (CollisionLayer.Wall, 10, 11.25f, 0.4f, 1.5f),
                (CollisionLayer.StaticBlocker, 5, 3, 2, 1),
                (CollisionLayer.StaticBlocker, 15, 9, 2, 1),
            };

            // Offsets are box centres, so the left boundary at -0.5 with width 1 spans x -1..0,
            // just outside the map.
            var colliders = new ColliderTemplateList();
            foreach (var w in walls)
                colliders.AddElement(new BoxColliderTemplate { LayerId = w.Layer, OffsetX = w.X, OffsetY = w.Y, SizeX = w.W, SizeY = w.H });

            var elements = new SceneElementTemplateList();
            elements.AddElement(new CatSpawnerTemplate { Id = "CatSpawner", PositionX = 3, PositionY = 9, SpawnRadius = 1.5f, ColliderLayerId = CollisionLayer.CatSpawner, CircleColliderRadius = 1 });
            elements.AddElement(new MouseSpawnerTemplate { Id = "MouseSpawner", PositionX = 17.5f, PositionY = 6.5f, SpawnRadius = 1.5f, ColliderLayerId = CollisionLayer.MouseSpawner, CircleColliderRadius = 1 });
            elements.AddElement(new CheeseSpawnerTemplate { Id = "CheeseSpawner", PositionX = 10, PositionY = 6, MaxCheeses = 3, AutoSpawnDuration = 20000 });
            elements.AddElement(new CheeseSpawnableAreaTemplate { Id = "CheeseAreaWest", PositionX = 6, PositionY = 7, Radius = 2 });
            elements.AddElement(new CheeseSpawnableAreaTemplate { Id = "CheeseAreaEast", PositionX = 13.5f, PositionY = 6, Radius = 2 });
            elements.AddElement(new CheeseStorageSpotTemplate { Id = "CheeseStorage", PositionX = 18.5f, PositionY = 10.5f, TriggerSize = 0.1f, ColliderLayerId = CollisionLayer.CheeseStorageSpot, BoxColliderSizeX = 1.2f, BoxColliderSizeY = 1.2f });
            elements.AddElement(new SPPotionSpawnerTemplate { Id = "SPPotionSpawner", PositionX = 10, PositionY = 6, MaxSPPotion = 6, AutoSpawnDuration = 3000, FullSpawnDuration = 20000, CheckSpawnDuration = 1000 });
            elements.AddElement(new SPPotionSpawnableAreaTemplate { Id = "SPPotionAreaWest", PositionX = 3.5f, PositionY = 5, Radius = 2.5f, MaxSPPotionSpawnCount = 4 });
            elements.AddElement(new SPPotionSpawnableAreaTemplate { Id = "SPPotionAreaEast", PositionX = 14, PositionY = 2.5f, Radius = 2.5f, MaxSPPotionSpawnCount = 4 });
            elements.AddElement(new NonBlockableElementTemplate { Id = "Bush", AssetPath = "Elements/Bush", PositionX = 15, PositionY = 3, ColliderLayerId = CollisionLayer.NonBlocker, CircleColliderRadius = 1 });
            // The door box, 0.4 by 3 at (10, 9), fills the door gap y 7.5..10.5. It is an element,
            // not a blocker, so nav cells still pass through it.
            elements.AddElement(new DoorTemplate { Id = "Door", AssetPath = "Elements/Door", PositionX = 10, PositionY = 9, Direction = Door.Direction.Horizontal, ColliderLayerId = CollisionLayer.Door, BoxColliderSizeX = 0.4f, BoxColliderSizeY = 3 });

            elements.AddElement(new SkateboardTemplate { Id = "Skateboard", AssetPath = "Elements/Skateboard", PositionX = 12.5f, PositionY = 10, ColliderLayerId = CollisionLayer.Vehicle, CircleColliderRadius = 0.5f });

            // Blockers are converted from centre and size, e.g. the middle wall (10, 6, 0.4, 3)
            // gives (9.8, 4.5, 10.2, 7.5). Elements such as the bush and skateboard are not
            // blockers.
            return new SceneTemplate
            {
                Width = (int)(MapWidth / UnitSize),
                Height = (int)(MapHeight / UnitSize),
                UnitSize = UnitSize,
                DepthInterval = 0.01f,
                DynamicStuffsLayerIndex = 1,
                Elements = elements,
                Colliders = colliders,
                NavMesh = CreateNavMesh(walls.Select(w => (w.X - w.W / 2, w.Y - w.H / 2, w.X + w.W / 2, w.Y + w.H / 2)).ToList()),
            };
        }

        /// <summary>
        /// One square per free grid cell: a cell is free when, grown by NavMargin, it overlaps no
        /// static collider. Neighbouring squares share their corner vertices exactly.
        /// </summary>
        private static NavMeshData CreateNavMesh(List<(float MinX, float MinY, float MaxX, float MaxY)> blockers)
        {
            var polygons = new List<NavMeshData.Polygon>();
            // The loops test the cell start against the map size, giving 24 rows by 40 columns,
            // 960 candidate cells.
            for (int y = 0; y * NavCellSize < MapHeight; y++)
            {
                for (int x = 0; x * NavCellSize < MapWidth; x++)
                {
                    float x0 = x * NavCellSize, y0 = y * NavCellSize, x1 = x0 + NavCellSize, y1 = y0 + NavCellSize;
                    // Overlap is strict, so a grown cell that only touches a blocker stays.
                    // Example in the open gap between walls ending at y 1.5 and starting at y 4.5:
                    // row y0 = 1.5 fails (1.0 < 1.5), y0 = 2.0 passes (1.5 < 1.5 is false), and y0
                    // = 3.5 passes (4.0 + 0.5 > 4.5 is false), leaving rows 2.0..3.5. Every cell
                    // in column 0 touches the left boundary (-0.5 < 0), so the outer ring is
                    // always dropped.
                    if (blockers.Any(b => x0 - NavMargin < b.MaxX && x1 + NavMargin > b.MinX && y0 - NavMargin < b.MaxY && y1 + NavMargin > b.MinY))
                        continue;
                    // Corners go (x0,y0), (x1,y0), (x1,y1), (x0,y1), counter-clockwise with y up.
                    // Neighbours compute shared corners from the same integer products, so they
                    // match exactly.
                    polygons.Add(new NavMeshData.Polygon
                    {
                        Vertices = new[] { new Vector2D(x0, y0), new Vector2D(x1, y0), new Vector2D(x1, y1), new Vector2D(x0, y1) },
                    });
                }
            }

            // Bounds span the whole map, including dropped cells.
            return new NavMeshData
            {
                Bounds = new NavMeshData.Bound { Min = new Vector2D(0, 0), Max = new Vector2D(MapWidth, MapHeight) },
                Polygons = polygons.ToArray(),
            };
        }
    }
}

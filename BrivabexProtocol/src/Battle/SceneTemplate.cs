/*
 * Holds one map: its grid size, element and collider lists and navigation mesh. The loader
 * interface builds it from a file path with optional mirroring on each axis. Validate rejects maps
 * that lack any required part, including the SP potion areas and spawners whose presence
 * SPPotionSpawner relies on.
 */
using System.Xml.Serialization;
using Brivabex.PathFinding;
using Brivabex.Protocol.Battle.Physics;
using ProtoSharp;
using Brivabex.Protocol.Utils;
using Brivabex.Physics;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    [XmlRoot("Scene")]
    public class SceneTemplate : DataConfig.IConfg
    {
        public interface ILoader
        {
            SceneTemplate Load(string path, bool flipX, bool flipY);
        }

        /// <summary>
        /// Counted in cells; Size turns this into world units using UnitSize.
        /// </summary>
        [ProtoField(1)] public int Width;
        [ProtoField(2)] public int Height;
        [ProtoField(3)] public float UnitSize;
        [ProtoField(4)] public float DepthInterval;
        [ProtoField(5)] public int DynamicStuffsLayerIndex;
        [ProtoField(11, Rule = ProtoFieldRule.Optional)] public SceneElementTemplateList Elements;
        [ProtoField(21, Rule = ProtoFieldRule.Optional)] public ColliderTemplateList Colliders;
        [ProtoField(22)] public NavMeshData NavMesh;

        /// <summary>
        /// For example, Width 40 and Height 30 with a UnitSize of 0.5 give a map of 20 by 15.
        /// </summary>
        public Vector2D Size => new Vector2D(Width * UnitSize, Height * UnitSize);

        public bool Contains(Vector2D position)
        {
            // The bounds include the edges on all sides, so a position exactly on the border
            // counts as inside.
            return position.X >= 0 && position.X <= Size.X && position.Y >= 0 && position.Y <= Size.Y;
        }

        /// <summary>
        /// Each check throws on failure, so Elements is checked for null before any of its lists
        /// are read.
        /// </summary>
        public void Validate()
        {
            ValidationExtensions.ValidateGreaterThanZero(Width, $"地图宽度");
            ValidationExtensions.ValidateGreaterThanZero(Height, "地图高度");
            ValidationExtensions.ValidateGreaterThanZero(UnitSize, "单元格大小");
            ValidationExtensions.ValidateGreaterThanZero(DepthInterval, "深度间隔");
            ValidationExtensions.ValidateGreaterThanZero(DynamicStuffsLayerIndex, "动态层 index");

            // Check elements
            ValidationExtensions.ValidateNotNull(Elements, "元素集合");
            ValidationExtensions.ValidateNotEmpty(Elements.CatSpawners, "猫出生点");
            ValidationExtensions.ValidateNotEmpty(Elements.MouseSpawners, "鼠出生点");
            ValidationExtensions.ValidateNotEmpty(Elements.CheeseSpawners, "奶酪生产机");
            ValidationExtensions.ValidateNotEmpty(Elements.CheeseSpawnableAreas, "奶酪可出产区域");
            ValidationExtensions.ValidateNotEmpty(Elements.CheeseStorageSpots, "奶酪存储点");
            ValidationExtensions.ValidateNotEmpty(Elements.SPPotionSpawnableAreas, "SP 药水可出产区域");
            ValidationExtensions.ValidateNotEmpty(Elements.SPPotionSpawners, "SP 药水生产机");

            // Check colliders
            ValidationExtensions.ValidateNotNull(Colliders, "碰撞体");

            // Check nav mesh
            if (NavMesh == null)
                throw new ValidationNullException("寻路网格");
        }
    }
}

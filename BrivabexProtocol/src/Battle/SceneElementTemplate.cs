/*
 * Defines the data every scene element is configured with: an id, an optional asset path and view
 * radius, a position and a rotation in radians, all readable from XML attributes and Proto fields.
 * It also defines the per-map container that holds these templates. The container keeps one
 * optional list per concrete template type. GetElements flattens the lists in a fixed order,
 * AddElement routes a template to its list by runtime type and creates that list on first use, and
 * the default spawner getters take the first entry of their list. Proto field numbers identify
 * wire slots, so renumbering one breaks data serialized earlier.
 */
using Brivabex.Protocol.Utils;
using static Brivabex.Protocol.DataConfig;
using ProtoSharp;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// 场景元素数据模板。
    /// </summary>
    [ProtoMessage]
    public class SceneElementTemplate : CollidableTemplate, IConfigElement<string>
    {
        /// <summary>
        /// 元素 ID。
        /// </summary>
        [XmlAttribute]
        [ProtoField(1)]
        public string Id { get; set; }

        /// <summary>
        /// 素材路径。
        /// </summary>
        [XmlAttribute]
        [ProtoField(2, Rule = ProtoFieldRule.Optional)]
        public string AssetPath;

        /// <summary>
        /// 视野半径。
        /// </summary>
        [XmlAttribute]
        [ProtoField(3, Rule = ProtoFieldRule.Optional)]
        public float? ViewRadius = null;

        /// <summary>
        /// 位置（X）。
        /// </summary>
        [XmlAttribute]
        [ProtoField(4)]
        public float PositionX;

        /// <summary>
        /// 位置（Y）。
        /// </summary>
        [XmlAttribute]
        [ProtoField(5)]
        public float PositionY;

        /// <summary>
        /// 朝向（单位：弧度）。
        /// </summary>
        [XmlAttribute]
        [ProtoField(6)]
        public float RotationAngle;

        /// <summary>
        /// 验证是否出错了。
        /// </summary>
        public override void Validate()
        {
            // Base checks run first, so collider errors surface before id or radius errors.
            base.Validate();

            Id.ValidateNotEmpty("场景元素 ID");
            // ViewRadius is optional. Null skips the check, while any value that is set must be
            // above zero, so 0 or -1 fails.
            if (ViewRadius is float radius)
                radius.ValidateGreaterThanZero("视野半径");
        }
    }

    /// <summary>
    /// 场景元素数据模板列表。
    /// </summary>
    [ProtoMessage]
    public class SceneElementTemplateList : DataConfigContainer<string, SceneElementTemplate>
    {
        /// <summary>
        /// 遮挡。
        /// </summary>
        [ProtoField(1, Rule = ProtoFieldRule.Optional)]
        public List<BlockableElementTemplate> Blockables;

        /// <summary>
        /// 非遮挡。
        /// </summary>
        [ProtoField(2, Rule = ProtoFieldRule.Optional)]
        public List<NonBlockableElementTemplate> NonBlockables;

        /// <summary>
        /// 猫生成点。
        /// </summary>
        [ProtoField(11, Rule = ProtoFieldRule.Optional)]
        public List<CatSpawnerTemplate> CatSpawners;

        /// <summary>
        /// 老鼠生成点。
        /// </summary>
        [ProtoField(12, Rule = ProtoFieldRule.Optional)]
        public List<MouseSpawnerTemplate> MouseSpawners;

        /// <summary>
        /// 奶酪生成点。
        /// </summary>
        [ProtoField(13, Rule = ProtoFieldRule.Optional)]
        public List<CheeseSpawnerTemplate> CheeseSpawners;

        /// <summary>
        /// 奶酪可生成区域。
        /// </summary>
        [ProtoField(14, Rule = ProtoFieldRule.Optional)]
        public List<CheeseSpawnableAreaTemplate> CheeseSpawnableAreas;

        /// <summary>
        /// 奶酪储存点。
        /// </summary>
        [ProtoField(15, Rule = ProtoFieldRule.Optional)]
        public List<CheeseStorageSpotTemplate> CheeseStorageSpots;

        /// <summary>
        /// 能量药水可生成区域。
        /// </summary>
        [ProtoField(16, Rule = ProtoFieldRule.Optional)]
        public List<SPPotionSpawnableAreaTemplate> SPPotionSpawnableAreas;

        /// <summary>
        /// 可藏身。
        /// </summary>
        [ProtoField(31, Rule = ProtoFieldRule.Optional)]
        public List<HidableElementTemplate> Hidables;

        /// <summary>
        /// 门。
        /// </summary>
        [ProtoField(32, Rule = ProtoFieldRule.Optional)]
        public List<DoorTemplate> Doors;

        /// <summary>
        /// 限时通行门。
        /// </summary>
        [ProtoField(33, Rule = ProtoFieldRule.Optional)]
        public List<TimerDoorTemplate> TimerDoors;

        /// <summary>
        /// 单向通行触发器
        /// </summary>
        [ProtoField(34, Rule = ProtoFieldRule.Optional)]
        public List<OneWayPassageTemplate> OneWayPassages;

        /// <summary>
        /// 能量药水生成点。
        /// </summary>
        [ProtoField(35, Rule = ProtoFieldRule.Optional)]
        public List<SPPotionSpawnerTemplate> SPPotionSpawners;

        /// <summary>
        /// 滑板。
        /// </summary>
        [ProtoField(36, Rule = ProtoFieldRule.Optional)]
        public List<SkateboardTemplate> Skateboards;

        /// <summary>
        /// 获取全部的元素模板。
        /// </summary>
        /// <returns>元素模板。</returns>
        public override IEnumerable<SceneElementTemplate> GetElements()
        {
            // The merge order fixes the enumeration order: all Blockables first, then
            // NonBlockables, and so on down to Skateboards, whatever order templates were added
            // in. Example: adding a door and then a blockable still yields the blockable first.
            var elements = new List<SceneElementTemplate>();
            MergeElements(elements, Blockables);
            MergeElements(elements, NonBlockables);
            MergeElements(elements, CatSpawners);
            MergeElements(elements, MouseSpawners);
            MergeElements(elements, CheeseSpawners);
            MergeElements(elements, CheeseSpawnableAreas);
            MergeElements(elements, CheeseStorageSpots);
            MergeElements(elements, SPPotionSpawnableAreas);
            MergeElements(elements, Hidables);
            MergeElements(elements, Doors);
            MergeElements(elements, TimerDoors);
            MergeElements(elements, OneWayPassages);
            MergeElements(elements, SPPotionSpawners);
            MergeElements(elements, Skateboards);
            // A new list is built on each call, so changing the returned list leaves the
            // container's own lists untouched, though the element objects are shared.
            return elements;
        }

        /// <summary>
        /// 合并元素列表。
        /// </summary>
        /// <typeparam name="T">一种元素模板类型。</typeparam>
        /// <param name="list">目标列表。</param>
        /// <param name="elements">源列表。</param>
        private static void MergeElements<T>(List<SceneElementTemplate> list, List<T> elements) where T : SceneElementTemplate
        {
            // Any list may be null, and a null list contributes nothing. Elements are added by
            // reference, not copied.
            if (elements is not null)
            {
                foreach (T element in elements)
                    list.Add(element);
            }
        }

        /// <summary>
        /// 添加元素。
        /// </summary>
        /// <param name="element">元素。</param>
        public void AddElement(SceneElementTemplate element)
        {
            // Cases are tested from top to bottom. A template whose type derives from a listed
            // type, but is not listed itself, goes to that base type's list. A plain
            // SceneElementTemplate or any other unlisted type throws NotSupportedException. A new
            // element type therefore needs a list field, a case here and a MergeElements call in
            // GetElements.
            switch (element)
            {
                case BlockableElementTemplate e:
                    AddElement(ref Blockables, e);
                    break;
                case NonBlockableElementTemplate e:
                    AddElement(ref NonBlockables, e);
                    break;
                case CatSpawnerTemplate e:
                    AddElement(ref CatSpawners, e);
                    break;
                case MouseSpawnerTemplate e:
                    AddElement(ref MouseSpawners, e);
                    break;
                case CheeseSpawnerTemplate e:
                    AddElement(ref CheeseSpawners, e);
                    break;
                case CheeseSpawnableAreaTemplate e:
                    AddElement(ref CheeseSpawnableAreas, e);
                    break;
                case CheeseStorageSpotTemplate e:
                    AddElement(ref CheeseStorageSpots, e);
                    break;
                case SPPotionSpawnableAreaTemplate e:
                    AddElement(ref SPPotionSpawnableAreas, e);
                    break;
                case HidableElementTemplate e:
                    AddElement(ref Hidables, e);
                    break;
                case DoorTemplate e:
                    AddElement(ref Doors, e);
                    break;
                case TimerDoorTemplate e:
                    AddElement(ref TimerDoors, e);
                    break;
                case OneWayPassageTemplate e:
                    AddElement(ref OneWayPassages, e);
                    break;
                case SPPotionSpawnerTemplate e:
                    AddElement(ref SPPotionSpawners, e);
                    break;
                case SkateboardTemplate e:
                    AddElement(ref Skateboards, e);
                    break;
                default:
                    throw new System.NotSupportedException();
            }
        }

        /// <summary>
        /// 添加元素。
        /// </summary>
        /// <typeparam name="T">一种元素模板类型。</typeparam>
        /// <param name="list">列表。</param>
        /// <param name="element">元素。</param>
        private static void AddElement<T>(ref List<T> list, T element) where T : SceneElementTemplate
        {
            // The list is created lazily through the ref parameter, which replaces the field
            // itself on the first add. Lists that nothing was added to stay null rather than
            // empty.
            if (list is null)
                list = new List<T>();
            list.Add(element);
        }

        /// <summary>
        /// 获取默认的猫出生点。
        /// </summary>
        /// <returns>猫出生点。</returns>
        public CatSpawnerTemplate GetDefaultCatSpawner() => CatSpawners.FirstOrDefault();

        /// <summary>
        /// 获取默认的老鼠出生点。
        /// </summary>
        /// <returns>老鼠出生点。</returns>
        public MouseSpawnerTemplate GetDefaultMouseSpawner() => MouseSpawners.FirstOrDefault();
    }
}

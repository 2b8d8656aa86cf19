// Stand-in for the Unity player (not in the repository): the scenes and prefabs the editor held,
// built in code. Art is not built: a prefab is its root component with the references its
// serialized fields hold filled as an author would have wired them (a field named ...Prefab
// points at a prefab of its type, another component field at a child named after the field, a
// [Serializable] class at a new instance), plus the settings below. A child or component that the
// code looks up and no prefab holds is made blank when it is asked for (PlayerLoop.missingChild
// and missingComponent).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Brivabex.App;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

namespace UnityPlayer
{
    static class Prefabs
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        // The battle's standalone players (BattleRootDirector.m_players): the local player first.
        static readonly string[,] s_standalonePlayers =
        {
            { "Player", "BoMao", "Dash" },
            { "Tom", "HeiMao", "Roar" },
            { "Jerry", "HuiShu", "MouseDash" },
            { "Nibbles", "BaiShu", "Hide" },
        };

        static readonly Dictionary<Type, Component> s_prefabs = new Dictionary<Type, Component>();
        static GameApp s_gameAppPrefab;
        static Type[] s_clientTypes;

        public static Assembly Client { get { return typeof(GameApp).Assembly; } }

        /// <summary>A type of the client by its simple name (most of them are internal).</summary>
        public static Type ClientType(string name)
        {
            if (s_clientTypes == null)
                s_clientTypes = Client.GetTypes();
            return s_clientTypes.FirstOrDefault(t => t.Name == name);
        }

        /// <summary>
        /// Registers the prefabs the client loads by path, builds the GameApp prefab for the entry
        /// director, and hooks the scene builder and the blank children and components.
        /// </summary>
        public static void Register(string entryDirectorType)
        {
            PlayerLoop.missingChild = BlankChild;
            PlayerLoop.missingComponent = BlankComponent;
            SceneManager.sceneBuilder = BuildScene;

            foreach (var type in Client.GetTypes().Where(t => t.IsSubclassOf(typeof(GameDirector)) && !t.IsAbstract))
                AssetRegistry.Register(string.Format("Prefabs/Directors/{0}.prefab", type.Name), Prefab(type));
            foreach (var name in new[] { "MessageBox", "BattleRewardWindow", "BattleQueueWindow", "CharacterWindow", "BattleStartupWindow" })
                AssetRegistry.Register(string.Format("Prefabs/UI/{0}.prefab", name), Prefab(ClientType(name)).gameObject);
            foreach (var name in new[] { "ScenePawn", "CameraPawn" })
                AssetRegistry.Register(string.Format("Prefabs/Battle/{0}.prefab", name), Prefab(ClientType(name)).gameObject);

            // The characters' models: an avatar with the cloth pieces its skins colour, and an animator.
            foreach (var character in AssetStore.CharacterModels)
            {
                var model = AssetRegistry.NewPrefab(character.Key);
                Fill(model.AddComponent(ClientType("AvatarPawn")));
                var clothShading = model.AddComponent(ClientType("ClothShading"));
                var pieceType = clothShading.GetType().GetNestedType("Piece");
                var pieces = Array.CreateInstance(pieceType, character.Value.Length);
                for (int i = 0; i < pieces.Length; ++i)
                {
                    var piece = Activator.CreateInstance(pieceType);
                    Set(piece, "m_name", character.Value[i]);
                    Fill(piece, clothShading);
                    pieces.SetValue(piece, i);
                }
                Set(clothShading, "m_cloth", pieces);
                model.AddComponent<Animator>();
                AssetRegistry.Register(string.Format("Characters/{0}.prefab", character.Key), model);
            }

            var uiRoot = (Brivabex.UI.UIRoot)Prefab(typeof(Brivabex.UI.UIRoot));
            uiRoot.gameObject.AddComponent<UnityEngine.UI.CanvasScaler>().referenceResolution = new Vector2(1920f, 1080f);
            AssetRegistry.Register("Prefabs/UI/UIRoot.prefab", uiRoot.gameObject);

            var appDirector = (AppDirector)Prefab(typeof(AppDirector));
            appDirector.AlwaysDevChannel = true;
            appDirector.UpdateVersion = false;

            var gameApp = AssetRegistry.NewPrefab("GameApp");
            var camera = new GameObject("DefaultCamera") { tag = "MainCamera" };
            camera.transform.SetParent(gameApp.transform, false);
            camera.AddComponent<Camera>();
            s_gameAppPrefab = gameApp.AddComponent<GameApp>();
            s_gameAppPrefab.m_appDirectorPrefab = appDirector;
            Set(s_gameAppPrefab, "m_entryDirectorType", entryDirectorType);
        }

        /// <summary>The prefab whose root holds a component of <paramref name="type"/> (built once).</summary>
        public static Component Prefab(Type type)
        {
            Component component;
            if (s_prefabs.TryGetValue(type, out component))
                return component;

            var root = AssetRegistry.NewPrefab(type.Name);
            if (IsUI(type))
                root.AddComponent<RectTransform>();
            component = root.AddComponent(type);
            s_prefabs.Add(type, component);
            Fill(component);

            if (type.IsSubclassOf(typeof(GameDirector)))
                Set(component, "m_windowPrefab", WindowOf(type));
            switch (type.Name)
            {
                case "BattleRootDirector":
                    root.AddComponent(ClientType("BattleUser"));
                    var playerType = type.GetNestedType("Player");
                    var players = Array.CreateInstance(playerType, s_standalonePlayers.GetLength(0));
                    for (int i = 0; i < players.Length; ++i)
                    {
                        var player = Activator.CreateInstance(playerType);
                        playerType.GetField("Name").SetValue(player, s_standalonePlayers[i, 0]);
                        playerType.GetField("Character").SetValue(player, s_standalonePlayers[i, 1]);
                        playerType.GetField("Skill").SetValue(player, s_standalonePlayers[i, 2]);
                        players.SetValue(player, i);
                    }
                    Set(component, "m_players", players);
                    break;
                case "ScenePawn":
                    Set(component, "m_skillConfigAssetPath", "Prefabs/Battle/Skills/{0}.asset");
                    break;
                case "CharacterPawn":
                    // A character's pawns, in the order they initialize (the later ones read the
                    // avatar and the context the first ones set).
                    foreach (var pawn in new[] { "TransformPawn", "CharacterAnimationPawn", "CharacterSkillPawn", "CharacterBuffPawn", "CharacterFootprintPawn" })
                        Fill(root.AddComponent(ClientType(pawn)));
                    break;
                case "SceneElementPawn":
                case "ItemPawn":
                    Fill(root.AddComponent(ClientType("TransformPawn")));
                    break;
                case "CameraPawn":
                    // The camera under the rig, with its shake (played when asked for).
                    var camera = Child(root.transform, "Camera").gameObject;
                    camera.tag = "MainCamera";
                    camera.AddComponent<Camera>();
                    camera.AddComponent<DG.Tweening.DOTweenAnimation>().autoPlay = false;
                    break;
                case "InBattleWindow":
                    // The score panel's columns: a row per child of Grid (the column's capacity,
                    // PersonalScoreDetailWidget's 12); the second column hidden until needed.
                    var detail = Child(root.transform, "PersonalScoreDetail");
                    foreach (var list in new[] { "FirstList", "SecondList" })
                    {
                        var grid = Child(Child(detail, list), "Grid");
                        for (int i = 0; i < 12; ++i)
                            Child(grid, "Item" + i);
                    }
                    detail.Find("SecondList").gameObject.SetActive(false);
                    break;
                case "CustomBattleLayoutDirector":
                    // The layout the editor starts from: the battle window's controls (its
                    // CustomLayout children), places as fractions of the screen, sizes in cm.
                    Set(component, "m_defaultJson", "{\"Name\":\"Default\",\"Elements\":[{\"Name\":\"Skill1\",\"CmSize\":2.0,\"Position\":{\"x\":0.8,\"y\":0.15}},"
                        + "{\"Name\":\"Skill2\",\"CmSize\":2.0,\"Position\":{\"x\":0.9,\"y\":0.3}},{\"Name\":\"Abort\",\"CmSize\":1.5,\"Position\":{\"x\":0.7,\"y\":0.1}}]}");
                    break;
                case "CustomBattleLayoutWindow":
                    // The scale slider, and the controls to place under Anchor, each with its
                    // highlight, kept below the top separator (half the 1080 canvas up).
                    Child(Child(root.transform, "Controls"), "ScaleSlider").gameObject.AddComponent<UnityEngine.UI.Slider>();
                    var separator = (RectTransform)Child(root.transform, "TopSeparator");
                    separator.anchoredPosition = new Vector2(0f, 540f);
                    var anchor = Child(root.transform, "Anchor");
                    foreach (var control in new[] { "Skill1", "Skill2", "Abort" })
                    {
                        var item = Child(anchor, control);
                        Child(item, "Highlight").gameObject.SetActive(false);
                        Set(item.gameObject.AddComponent(ClientType("CustomBattleLayoutItem")), "m_topSeparator", separator);
                    }
                    break;
                case "MainWindow":
                    // The pages, in the entry bar's order, hidden until their entry is chosen; a
                    // gameplay entry on the battle page.
                    var pages = Child(root.transform, "Pages");
                    foreach (var page in new[] { "Home", "Battle", "Build", "Shop", "Match" })
                    {
                        var pageObject = Child(pages, page).gameObject;
                        pageObject.AddComponent(ClientType(page + "Page"));
                        pageObject.SetActive(false);
                    }
                    Child(pages.Find("Battle"), "CheeseGrabbing");
                    break;
                case "BattleStartupWindow":
                    // Two toggle groups named after the window's Camp and Players values, the
                    // first of each on.
                    ToggleGroup(root.transform, "Camps/Toggles", "Whatever", "Cats", "Mice");
                    ToggleGroup(root.transform, "Players/Toggles", "Whatever", "Small", "Medium", "Large");
                    break;
            }
            return component;
        }

        static void ToggleGroup(Transform parent, string path, params string[] names)
        {
            foreach (var part in path.Split('/'))
                parent = Child(parent, part);
            for (int i = 0; i < names.Length; ++i)
                Child(parent, names[i]).gameObject.AddComponent<UnityEngine.UI.Toggle>().isOn = i == 0;
        }

        /// <summary>The window prefab a director's prefab holds: XDirector has an XWindow.</summary>
        static Component WindowOf(Type directorType)
        {
            var name = directorType.Name == "PreBattleDirector" ? "LoadingWindow" : directorType.Name.Replace("Director", "Window");
            var windowType = ClientType(name);
            if (windowType == null || !windowType.IsSubclassOf(typeof(Brivabex.UI.Window)))
                return null;
            return Prefab(windowType);
        }

        static bool IsUI(Type type)
        {
            return type.IsSubclassOf(typeof(Brivabex.UI.Window)) || type.Namespace == "Brivabex.UI" || type.Namespace == "Brivabex.Main" || typeof(UnityEngine.EventSystems.UIBehaviour).IsAssignableFrom(type);
        }

        /// <summary>Wires the serialized references of a client component (or plain object) that are unset.</summary>
        static void Fill(object target, Component owner = null, int depth = 0)
        {
            owner = owner ?? target as Component;
            if (depth > 4 || target.GetType().Assembly != Client)
                return;
            for (var t = target.GetType(); t != null && t.Assembly == Client; t = t.BaseType)
            {
                foreach (var field in t.GetFields(Fields))
                {
                    if (field.IsInitOnly || field.IsNotSerialized || !(field.IsPublic || field.IsDefined(typeof(SerializeField), true)))
                        continue;
                    var current = field.GetValue(target);
                    if (current is Object)
                        continue;
                    if (current != null)
                    {
                        Fill(current, owner, depth + 1);
                        continue;
                    }
                    var value = Wire(field, owner, depth);
                    if (value != null)
                        field.SetValue(target, value);
                }
            }
        }

        static object Wire(FieldInfo field, Component owner, int depth)
        {
            var type = field.FieldType;
            // Serialized arrays and lists are empty, never null.
            if (type.IsArray)
                return Array.CreateInstance(type.GetElementType(), 0);
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                return Activator.CreateInstance(type);
            if (type.IsValueType || type == typeof(string) || type.IsInterface)
                return null;
            if (!typeof(Object).IsAssignableFrom(type))
            {
                if (!type.IsDefined(typeof(SerializableAttribute), false) || type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null || type.IsGenericType)
                    return null;
                var value = Activator.CreateInstance(type);
                Fill(value, owner, depth + 1);
                return value;
            }
            bool prefab = field.Name.EndsWith("Prefab", StringComparison.Ordinal) || field.Name.EndsWith("Prefabs", StringComparison.Ordinal);
            if (owner == null && !prefab && (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type)))
                return null;
            if (type == typeof(GameObject))
                return prefab ? AssetRegistry.NewPrefab(FieldTitle(field.Name)) : Child(owner.transform, FieldTitle(field.Name)).gameObject;
            if (typeof(Component).IsAssignableFrom(type))
            {
                if (type.IsAbstract || type.IsSubclassOf(typeof(GameDirector)) || type == typeof(GameDirector))
                    return null;
                if (prefab)
                    return type.Assembly == Client ? Prefab(type) : AssetRegistry.NewPrefab(FieldTitle(field.Name)).AddComponent(type);
                var child = Child(owner.transform, FieldTitle(field.Name));
                if (type == typeof(Transform) || type == typeof(RectTransform))
                    return type == typeof(RectTransform) ? child.gameObject.AddComponent<RectTransform>() : child;
                var component = child.gameObject.AddComponent(type);
                Fill(component, component, depth + 1);
                return component;
            }
            if (type.IsAbstract || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null)
                return null;
            // An art asset (sprite, material, texture, config): a blank one.
            var asset = (Object)Activator.CreateInstance(type, true);
            asset.name = FieldTitle(field.Name);
            Fill(asset, null, depth + 1);
            return asset;
        }

        // m_characterPawnPrefab -> CharacterPawnPrefab, m_frame -> Frame.
        static string FieldTitle(string fieldName)
        {
            var name = fieldName.StartsWith("m_", StringComparison.Ordinal) ? fieldName.Substring(2) : fieldName.TrimStart('_');
            return name.Length == 0 ? fieldName : char.ToUpperInvariant(name[0]) + name.Substring(1);
        }

        static Transform Child(Transform parent, string name)
        {
            var existing = parent.Cast<Transform>().FirstOrDefault(c => c.name == name);
            if (existing != null)
                return existing;
            var go = parent is RectTransform ? new GameObject(name, typeof(RectTransform)) : new GameObject(name);
            go.transform.SetParent(parent, false);
            return go.transform;
        }

        static Transform BlankChild(Transform parent, string name)
        {
            return Child(parent, name);
        }

        static Component BlankComponent(GameObject go, Type type)
        {
            if (type.IsAbstract || type.IsInterface || !typeof(Component).IsAssignableFrom(type) || type == typeof(Transform))
                return null;
            var component = go.AddComponent(type);
            if (component != null && !component.Equals(null))
                Fill(component);
            return component;
        }

        /// <summary>
        /// The scenes: "Launcher" holds the Launcher object pointing at the GameApp prefab; a
        /// battle map (a map file in the store) is an empty scene; any other name does not exist.
        /// </summary>
        static bool BuildScene(string name)
        {
            if (name == "Launcher")
            {
                var go = new GameObject("Launcher");
                go.SetActive(false);
                var launcher = go.AddComponent<Launcher>();
                Set(launcher, "m_gameAppPrefab", s_gameAppPrefab);
                go.SetActive(true);
                return true;
            }
            var template = AssetStore.Map(name);
            if (template == null)
                return false;
            // A map scene's level statics: the level mesh (the map's extent, its depth the layers
            // down to the dynamic stuffs' one) and the map sprite of the battle's mini map.
            var statics = new GameObject("LevelStatics");
            var size = new Vector3(template.Width * template.UnitSize, template.Height * template.UnitSize, template.Height * template.DepthInterval * (template.DynamicStuffsLayerIndex + 1));
            var levelMesh = new GameObject("LevelMesh");
            levelMesh.transform.SetParent(statics.transform, false);
            levelMesh.AddComponent<MeshFilter>().mesh.bounds = new Bounds(size / 2f, size);
            var holder = new GameObject("MapWidgetSpriteHolder");
            holder.transform.SetParent(statics.transform, false);
            var texture = new Texture2D(template.Width * 32, template.Height * 32) { name = name };
            holder.AddComponent<Brivabex.Battle.MapWidgetSpriteHolder>().Map = Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
            return true;
        }

        /// <summary>Sets a serialized field by name, as the editor's inspector does.</summary>
        public static void Set(object target, string fieldName, object value)
        {
            for (var t = target.GetType(); t != null; t = t.BaseType)
            {
                var field = t.GetField(fieldName, Fields);
                if (field != null)
                {
                    field.SetValue(target, value);
                    return;
                }
            }
            throw new MissingFieldException(target.GetType().Name, fieldName);
        }

        /// <summary>The entry director the GameApp prefab starts (its m_entryDirectorType).</summary>
        public static void SetEntry(string entryDirectorType)
        {
            Set(s_gameAppPrefab, "m_entryDirectorType", entryDirectorType);
        }

        /// <summary>
        /// BattleRootDirector's replay settings, as its inspector sets them: "&lt;mode&gt;
        /// &lt;replay file&gt; [&lt;user id&gt;]" sets m_mode, m_replay (the file's bytes) and
        /// m_replayUserId; none leaves the prefab's standalone mode.
        /// </summary>
        public static void SetReplay(string[] args)
        {
            var director = Prefab(ClientType("BattleRootDirector"));
            Set(director, "m_mode", Enum.Parse(ClientType("BattleMode"), args.Length > 0 ? args[0] : "Standalone"));
            if (args.Length > 1)
                Set(director, "m_replay", new TextAsset(File.ReadAllBytes(args[1])) { name = Path.GetFileNameWithoutExtension(args[1]) });
            Set(director, "m_replayUserId", args.Length > 2 ? ulong.Parse(args[2]) : 0UL);
        }
    }
}

using System;
using System.Globalization;
using System.Linq;
using Brivabex.App;
using UnityEngine;
using UnityPlayer;
using Xunit;
using static Brivabex.Tests.Ui;

using BattleScene = Brivabex.Protocol.Battle.BattleScene;
using Character = Brivabex.Protocol.Battle.Character;
using Item = Brivabex.Protocol.Battle.Item;
using SPPotion = Brivabex.Protocol.Battle.SPPotion;

namespace Brivabex.Tests
{
    /// <summary>
    /// The battle jobs of the client, driven frame by frame as the host drives them (one process,
    /// see ClientProcess).
    /// </summary>
    [Collection("Client")]
    public class BattleJobsTests
    {
        readonly ClientProcess m_process;

        public BattleJobsTests(ClientProcess process)
        {
            m_process = process;
        }

        // The BattleUser of the running BattleRootDirector (on the director's prefab, under GameApp).
        static object BattleUserProperty(string name)
        {
            var type = typeof(GameApp).Assembly.GetType("Brivabex.Battle.BattleUser");
            var user = GameApp.Instance.transform.Cast<Transform>().SelectMany(t => t.GetComponents<Component>()).First(c => type.IsInstanceOfType(c));
            return type.GetProperty(name).GetValue(user);
        }

        [Fact]
        public void StandaloneBattle_SelectionPlayGameOverScoresAndReturn()
        {
            Player.Boot("BattleRootDirector");
            Assert.True(Player.RunUntil(() => Open("CharacterSelectionWindow"), LoadingSeconds));
            Assert.Null(Press("CharacterSelectionWindow.OnClickWidget HeiMao"));
            Player.Run(0.2f);
            Assert.Equal("Hei Mao", Shown("CharacterWindow", "LargeName"));
            Assert.Null(Press("OnClickStart"));
            Assert.True(Player.RunUntil(() => Open("InBattleWindow") && BattleUserProperty("LocalCharacter") != null, 20f));

            var scene = (BattleScene)BattleUserProperty("Scene");
            var local = (Character)BattleUserProperty("LocalCharacter");
            Assert.Equal("HeiMao", local.Template.Id);

            // The joystick moves the local character; the skill button starts its skill.
            var start = local.Transform.Position;
            Assert.Null(Commands.Execute("axis 1 0"));
            Player.Run(1f);
            Assert.Null(Commands.Execute("axis 0 0"));
            Assert.True(local.Transform.Position.X > start.X + 0.5f, "moved from " + start.X + " to " + local.Transform.Position.X);
            // Skill 1 is the player skill; a skill needs SP: steer to the nearest SP potion until one is drunk.
            Assert.True(Player.RunUntil(() =>
            {
                var potion = scene.FindEntities<Item, SPPotion>().Select(p => p.Entity.FindComponent<Brivabex.Protocol.Battle.Transform>().Position)
                    .OrderBy(p => (p - local.Transform.Position).Length()).First();
                var way = potion - local.Transform.Position;
                Commands.Execute(string.Format(CultureInfo.InvariantCulture, "axis {0} {1}", way.X / way.Length(), way.Y / way.Length()));
                return local.SkillManager.SP > 0;
            }, 30f));
            Assert.Null(Commands.Execute("axis 0 0"));
            Assert.True(local.PlayerSkill.IsIdle);
            Assert.Null(Commands.Execute("skill 1"));
            Player.Run(0.2f);
            Assert.False(local.PlayerSkill.IsIdle);

            // The AI players play the game out.
            Assert.True(Player.RunUntil(() => scene.GameManager.ProcessController.IsGameOver, 200f));
            Player.Run(0.5f);
            Assert.Contains(scene.Players, p => p.IsAI && p.ScoreManager.Score > 0);
            // The score panel: the players ranked, and the teams' result.
            Assert.Equal("1", Shown("InBattleWindow", "PersonalScoreDetail/FirstList/Grid/Item0/Rank"));
            Assert.Equal("4", Shown("InBattleWindow", "PersonalScoreDetail/FirstList/Grid/Item3/Rank"));
            Assert.Matches("Cats [0-9]+.* : .*[0-9]+ Mice", Shown("InBattleWindow", "GameOver/Title"));

            // Closing the score panel returns to the launch scene; the entry director is done, so
            // the application ends.
            lock (m_process.Log)
                m_process.Log.Clear();
            Assert.Null(Press("OnClickCloseReward"));
            Assert.True(Player.RunUntil(() => !Open("InBattleWindow") && GameObject.Find("LevelStatics") == null, 5f));
            Player.Run(0.5f);
            lock (m_process.Log)
                Assert.Contains(m_process.Log, l => l.Contains("Application ends because no more game director"));
        }

        // The battle window's arrows and map events, handed to it as InBattleDirector hands them
        // (ids of its own, so the director's arrows and icons stay apart).
        [Fact]
        public void BattleWindow_TwoNewEnemiesGetAnArrowEach_AndEventIconsAfterOneTimedOutGetAnIconEach()
        {
            Player.Boot("BattleRootDirector");
            Assert.True(Player.RunUntil(() => Open("CharacterSelectionWindow"), LoadingSeconds));
            Assert.Null(Press("OnClickStart"));
            Assert.True(Player.RunUntil(() => Open("InBattleWindow") && BattleUserProperty("LocalCharacter") != null, 20f));
            var window = Screens.Find("InBattleWindow");
            var type = window.GetType();
            var scene = (BattleScene)BattleUserProperty("Scene");
            Assert.True(Player.RunUntil(() => scene.Mice.Count >= 2, 20f));
            // The director sets up the arrows and the map once the local character is in.
            Player.Run(1f);

            // Two enemies the arrows have not seen yet, in one update: an arrow each.
            var enemies = Array.CreateInstance(type.GetNestedType("PerceptionArrowData"), 2);
            for (int i = 0; i < 2; ++i)
                enemies.SetValue(type.GetMethod("AddPerceptionArrowData").Invoke(window, new object[] { "Enemy" + i, "HuiShu", Color.white, false,
                    Camera.main.transform, scene.Mice[i].Character.Transform, Vector2.zero }), i);
            type.GetMethod("UpdatePerceptionItems").Invoke(window, new object[] { enemies });
            var arrows = window.transform.Find("PerceptionArrows").Cast<Transform>().Select(t => t.name).ToList();
            Assert.Contains("Enemy0", arrows);
            Assert.Contains("Enemy1", arrows);

            // A map event icon times out; the next two events each get an icon of their own.
            var iconType = type.GetNestedType("UIMapIconType");
            Func<uint, object> eventIcon = id => Activator.CreateInstance(type.GetNestedType("UIMapIconData"),
                id, Enum.Parse(iconType, "CatScore"), null, scene.Mice[0].Character.Transform, true);
            var map = window.transform.Find("UIMap");
            type.GetMethod("AddMapEventIcon").Invoke(window, new[] { eventIcon(900001) });
            Assert.True(Player.RunUntil(() => !map.Cast<Transform>().Any(t => t.name == "CatScore900001" && t.gameObject.activeSelf), 2f));
            type.GetMethod("AddMapEventIcon").Invoke(window, new[] { eventIcon(900002) });
            type.GetMethod("AddMapEventIcon").Invoke(window, new[] { eventIcon(900003) });
            var icons = map.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.name).ToList();
            Assert.Contains("CatScore900002", icons);
            Assert.Contains("CatScore900003", icons);
        }

        [Fact]
        public void CustomBattleLayout_MoveAndScaleSaveResetAndCancel()
        {
            Player.Boot("RootDirector");
            Assert.True(Player.RunUntil(() => Open("LoginWindow"), LoadingSeconds));
            Assert.Null(Commands.Execute("open CustomBattleLayoutDirector"));
            Player.Run(0.2f);
            Assert.Equal("at (1536, 162) size 113x113", Shown("CustomBattleLayoutWindow", "Anchor/Skill1"));

            // Drag selects the item and moves it; the slider scales the selection.
            Assert.Null(Commands.Execute("drag CustomBattleLayoutWindow/Anchor/Skill1 -100 50"));
            Assert.Null(Commands.Execute("set CustomBattleLayoutWindow/Controls/ScaleSlider 1"));
            Player.Run(0.1f);
            Assert.Equal("at (1436, 212) size 340x340", Shown("CustomBattleLayoutWindow", "Anchor/Skill1"));

            // Reset goes back to the default layout; Save keeps the layout in PlayerPrefs.
            Assert.Null(Press("OnClickReset"));
            Assert.Equal("at (1536, 162) size 113x113", Shown("CustomBattleLayoutWindow", "Anchor/Skill1"));
            Assert.Null(Commands.Execute("drag CustomBattleLayoutWindow/Anchor/Abort 20 700"));
            Assert.Null(Press("OnClickSave"));
            Assert.True(Player.RunUntil(() => !Open("CustomBattleLayoutWindow"), 1f));
            var json = PlayerPrefs.GetString("CustomBattleLayout", "");
            Assert.Matches("\"Name\": \"Abort\",\\s*\"CmSize\": 1.5[0-9]*,\\s*\"Position\": \\{\\s*\"x\": 0.71[0-9]*,\\s*\"y\": 0.5\\s", json);

            // The saved layout is where the editor starts; Cancel leaves it as it was.
            Assert.Null(Commands.Execute("open CustomBattleLayoutDirector"));
            Player.Run(0.2f);
            Assert.Equal("at (1364, 540) size 85x85", Shown("CustomBattleLayoutWindow", "Anchor/Abort"));
            Assert.Null(Commands.Execute("drag CustomBattleLayoutWindow/Anchor/Abort -300 -100"));
            Assert.Null(Press("OnClickCancel"));
            Assert.True(Player.RunUntil(() => !Open("CustomBattleLayoutWindow"), 1f));
            Assert.Equal(json, PlayerPrefs.GetString("CustomBattleLayout", ""));
        }
    }
}

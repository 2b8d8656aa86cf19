/*
 * Drives whole battles on the StreetsDoubleRooms map without a view, using HeadlessContext for
 * logging, physics and map loading and the game data shared by GameDataCollection, whose tests run
 * one at a time. Settings builds a cat (user 1) and a mouse (user 2) from a seeded Random; its
 * flag decides whether the cat is AI. Most tests step a StandaloneSimulator and watch
 * OnEventApplied or scene state, while one links a ServerSimulator and a ClientSimulator by frames
 * sent through Wire. Loops waiting for a state are capped so a stuck battle fails instead of
 * hanging.
 */
using System.Collections.Generic;
using System.Linq;
using Brivabex.Physics;
using Brivabex.Protocol.Battle;
using Dvm;
using Xunit;

namespace Brivabex.Protocol.Tests
{
    [Collection(GameDataCollection.Name)]
    public class BattleTests
    {
        /// <summary>
        /// Time passed to each Simulate call; the potion test reads it as milliseconds, 40 calls
        /// making 2 s of a 3 s delay.
        /// </summary>
        const uint Step = 50;
        const string Scene = "StreetsDoubleRooms";

        static BattleSceneSettings Settings(bool catIsAI)
        {
            // Seed 7 makes every call build the same two players.
            var random = new System.Random(7);
            return new BattleSceneSettings
            {
                SceneName = Scene,
                Players = new[]
                {
                    PlayerSettings.CreateWithAllCharacters(1, "Cat", "BoMao", "Dash", catIsAI, random),
                    PlayerSettings.CreateWithAllCharacters(2, "Mouse", "HuiShu", "MouseDash", true, random),
                },
                TestAI = true,
            };
        }

        /// <summary>
        /// The message as the network carries it: bytes of its BasicMessage, read back through the
        /// registered serializers.
        /// </summary>
        static T Wire<T>(Message message) where T : Message
        {
            // IsType fails the test unless the bytes come back as exactly T.
            return Assert.IsType<T>(ProtocolSerializersFixture.Serializers.Deserialize(BasicMessage.Create(message.BasicMessage.ToBytes())));
        }

        [Fact]
        public void StandaloneBattleWithAIPlayersRunsToGameOver()
        {
            var context = new HeadlessContext();
            // The last argument is the local player's user id, here the cat.
            var simulator = new StandaloneSimulator(context, 7, 1);
            var seen = new HashSet<string>();
            var drinks = new Dictionary<ulong, int>();
            var drinkAwards = new Dictionary<ulong, int>();
            // Collects the type name of every applied event and, per user, counts potions drunk
            // (sent by SkillManager) and DrinkSPPotion score awards (sent by ScoreManager).
            simulator.OnEventApplied += e =>
            {
                seen.Add(e.Args.GetType().Name);
                if (e.Sender is SkillManager sm && e.Args is SPPotionDrunkEvent)
                    drinks[sm.Character.Player.UserId] = drinks.GetValueOrDefault(sm.Character.Player.UserId) + 1;
                if (e.Sender is ScoreManager score && e.Args is PlayerScoreChangedEvent changed && changed.Reason == PlayerScoreReason.DrinkSPPotion)
                    drinkAwards[score.Player.UserId] = drinkAwards.GetValueOrDefault(score.Player.UserId) + 1;
            };
            var scene = simulator.Start<BattleScene>(Settings(true));

            // GameManager can be null in early steps, hence the ?. and ?? false; 5000 steps bound
            // the wait.
            for (int i = 0; i < 5000 && !(scene.GameManager?.ProcessController.IsGameOver ?? false); i++)
                simulator.Simulate(Step);

            var process = scene.GameManager.ProcessController;
            Assert.True(process.IsGameOver);
            Assert.False(process.IsConnectionTimeout);
            Assert.Empty(context.Errors);
            Assert.Contains(nameof(CharacterSpawnedEvent), seen);
            Assert.Contains(nameof(DiedEvent), seen);
            Assert.Contains(nameof(CheeseTransportStartedEvent), seen);
            Assert.Contains(nameof(CheeseEatingCompletedEvent), seen);
            Assert.Contains(nameof(SkillReleasingStartedEvent), seen);
            Assert.Contains(nameof(SPPotionDrunkEvent), seen);

            var result = process.CreateGameResult();
            Assert.Equal(GameResultType.Complete, result.Type);
            // Both users appear exactly once in the result, whatever order it lists them in.
            Assert.Equal(new ulong[] { 1, 2 }, result.PlayerScores.Select(p => p.UserId).OrderBy(id => id));
            // Settings(true) made the cat AI as well as the mouse.
            Assert.All(result.PlayerScores, p => Assert.True(p.IsAI));
            // The cat's TeamScore in the result must equal the process's CatScore.
            Assert.Equal(process.CatScore, result.PlayerScores.Single(p => p.UserId == 1).TeamScore);
            Assert.True(result.PlayerScores.Single(p => p.UserId == 1).Score > 0);
            // One DrinkSPPotion award for every DrinkSPPotionCount (5) of the player's own drinks.
            Assert.Equal(drinks.Keys.Select(id => drinks[id] / 5), drinks.Keys.Select(id => drinkAwards.GetValueOrDefault(id)));
        }

        [Fact]
        public void HumanCatPushedAboutStaysInsideTheMapWalls()
        {
            var simulator = new StandaloneSimulator(new HeadlessContext(), 7, 1);
            // Settings(false) leaves the cat human, so it moves only by the commands below.
            var scene = simulator.Start<BattleScene>(Settings(false));
            for (int i = 0; i < 1000 && !(scene.GameManager?.ProcessController.IsGameStarted ?? false); i++)
                simulator.Simulate(Step);
            var character = scene.Players.Single(p => p.UserId == 1).CharacterManager.CurrentCharacter;

            // Each direction is held long enough to cross the map and press against its walls.
            var random = new System.Random(3);
            for (int i = 0; i < 40; i++)
            {
                var angle = random.NextDouble() * 2 * System.Math.PI;
                var direction = new Vector2D((float)System.Math.Cos(angle), (float)System.Math.Sin(angle));
                for (int j = 0; j < 40; j++)
                {
                    // A move command is input before every step, and the position is read after
                    // that step.
                    simulator.InputCommand(character.Motion, new MoveCharacterCommand { Direction = direction, Magnitude = 1 });
                    simulator.Simulate(Step);
                    var position = character.Transform.Position;
                    // Bounds 0 to 20 by 0 to 12 are the map's walls as this test takes them; the
                    // message names the direction, step and position that broke out.
                    Assert.True(position.X > 0 && position.X < 20 && position.Y > 0 && position.Y < 12, i + "/" + j + ": " + position);
                }
            }
        }

        [Fact]
        public void GluePuddleThrownAgainstAWallIsPushedJustClearOfIt()
        {
            var random = new System.Random(7);
            // As in Settings, but the mouse is human and has GluePuddle where the other players
            // have Dash or MouseDash.
            var settings = new BattleSceneSettings
            {
                SceneName = Scene,
                Players = new[]
                {
                    PlayerSettings.CreateWithAllCharacters(1, "Cat", "BoMao", "Dash", true, random),
                    PlayerSettings.CreateWithAllCharacters(2, "Mouse", "HuiShu", "GluePuddle", false, random),
                },
                TestAI = true,
            };
            // The human mouse, user 2, is the local player.
            var simulator = new StandaloneSimulator(new HeadlessContext(), 7, 2);
            var teleports = new List<Vector2D>();
            simulator.OnEventApplied += e =>
            {
                // Keeps teleport positions only for transforms whose entity is an Item, which is
                // how the puddle's push-out is seen.
                if (e.Sender is Transform t && t.Entity is Item && e.Args is TransformTeleportedEvent teleported)
                    teleports.Add(teleported.Position);
            };
            var scene = simulator.Start<BattleScene>(settings);
            Character mouse = null;
            // Waits for the start, reading the mouse then, for at most 1000 steps.
            for (int i = 0; i < 1000 && mouse == null; i++)
            {
                simulator.Simulate(Step);
                if (scene.GameManager?.ProcessController.IsGameStarted ?? false)
                    mouse = scene.Players.Single(p => p.UserId == 2).CharacterManager.CurrentCharacter;
            }

            // The mouse (radius 0.3) touches the middle wall's right face at x = 10.2.
            mouse.Transform.ApplyEvent(new TransformTeleportedEvent { Position = new Vector2D(10.5f, 6) });
            mouse.SkillManager.ApplyEvent(new SPChangedEvent { SPChanged = 100 });
            // The skill is handled in the single step that follows, which must produce exactly one
            // Item teleport.
            simulator.InputCommand(mouse.PlayerSkill, new UseSkillCommand());
            simulator.Simulate(Step);

            // The puddle (radius 1.2) spawns on the mouse and is pushed out to touch the face.
            Assert.Equal(10.2f + 1.2f, Assert.Single(teleports).X, 2);
        }

        [Fact]
        public void EntitiesAfterOneThatRemovesItselfStillUpdateInThatTick()
        {
            var simulator = new StandaloneSimulator(new HeadlessContext(), 7, 1);
            var scene = simulator.Start<BattleScene>(Settings(true));
            for (int i = 0; i < 1000 && !(scene.GameManager?.ProcessController.IsGameStarted ?? false); i++)
                simulator.Simulate(Step);
            // The puddles are owned by the cat's current character.
            var owner = scene.Players.Single(p => p.UserId == 1).CharacterManager.CurrentCharacter;

            // Two glue puddles that expire now: each removes itself in its own update.
            var puddles = new List<uint>();
            for (int i = 0; i < 2; i++)
            {
                // An EndTime equal to the present time makes each puddle due to end in the next
                // update.
                var created = scene.CreateEntityCreatedEvent(new ItemSettings
                {
                    TemplateId = "GluePuddle",
                    Position = new Vector2D(2 + i, 2),
                    OwnerInstanceId = owner.Id.Value,
                    EndTime = simulator.Time,
                });
                scene.ApplyEvent(created);
                // Ids are kept because the entities themselves are gone after the step.
                puddles.Add(created.EntityId);
            }
            simulator.Simulate(Step);
            // Both must be gone: if the first removal made the entity loop skip the next entity,
            // the second puddle would survive this step.
            Assert.All(puddles, id => Assert.Null(scene.FindEntity((InstanceId)id)));
        }

        [Fact]
        public void TransformWhoseFollowedEntityIsRemovedKeepsItsOwnPosition()
        {
            var simulator = new StandaloneSimulator(new HeadlessContext(), 7, 1);
            var scene = simulator.Start<BattleScene>(Settings(true));
            simulator.Simulate(Step);
            // The first two entities that have a Transform serve as follower and target, after one
            // step has placed them.
            var transforms = scene.Entities.Select(e => e.FindComponent<Transform>()).Where(t => t != null).ToList();
            var follower = transforms[0];
            var target = transforms[1].Entity;
            var own = follower.Position;

            // Following snaps the follower to the target's position at once.
            follower.ApplyEvent(new TransformFollowEntityChangedEvent { FollowEntityId = target.Id.Value });
            Assert.Equal(target.FindComponent<Transform>().Position, follower.Position);
            scene.ApplyEvent(scene.CreateEntityRemovedEvent(target.Id));
            // Once the target is removed, the position from before following comes back, not the
            // target's.
            Assert.Equal(own, follower.Position);
        }

        [Fact]
        public void SPPotionTakenAfterQuietFullSpawnPeriodsComesBackAfterTheAutoSpawnDelay()
        {
            var settings = Settings(false);
            // Both players are human and stand still, so no potion is taken until the test takes one.
            settings.Players[1] = PlayerSettings.CreateWithAllCharacters(2, "Mouse", "HuiShu", "MouseDash", false, new System.Random(7));
            var simulator = new StandaloneSimulator(new HeadlessContext(), 7, 1);
            var scene = simulator.Start<BattleScene>(settings);
            simulator.Simulate(Step);
            // The mouse's connection is made by command through its ConnectionManager before
            // waiting for the start.
            simulator.InputCommand(scene.Players.Single(p => p.UserId == 2).ConnectionManager, new PlayerConnectCommand());
            for (int i = 0; i < 1000 && !(scene.GameManager?.ProcessController.IsGameStarted ?? false); i++)
                simulator.Simulate(Step);
            // Exactly one SceneElement on the map carries a potion spawner.
            var spawner = scene.Entities.OfType<SceneElement>().Select(e => e.SPPotionSpawner).Single(s => s != null);
            int fullSpawns = 0;
            spawner.OnFullSpawned += s => fullSpawns++;

            // The map's 6 potions spawn at the start; nobody moves, so two 20 s boundaries pass
            // with nothing pending and no spawn to announce.
            for (int i = 0; i < 1000 && scene.GameManager.ProcessController.ElapsedTime < 45000; i++)
                simulator.Simulate(Step);
            // ElapsedTime 45000 takes in the 20 s and 40 s boundaries; with all six potions still
            // present, neither counts as a full spawn.
            Assert.Equal(6, scene.SPPotions.Count);
            Assert.Equal(0, fullSpawns);

            // A taken potion comes back after AutoSpawnDuration (3 s), not at the next update.
            scene.ApplyEvent(scene.CreateEntityRemovedEvent(scene.SPPotions[0].Entity.Id));
            // 40 steps of 50 make 2000, under the 3000 delay, so the potion is still missing; 40
            // more make 4000, past it.
            for (int i = 0; i < 40; i++)
                simulator.Simulate(Step);
            Assert.Equal(5, scene.SPPotions.Count);
            for (int i = 0; i < 40; i++)
                simulator.Simulate(Step);
            Assert.Equal(6, scene.SPPotions.Count);
        }

        [Fact]
        public void ClientFollowsServerFramesAndItsCommandsMoveItsCharacter()
        {
            var settings = Settings(false);
            var server = new ServerSimulator(new HeadlessContext(), 7);
            var client = new ClientSimulator(new HeadlessContext(), 1);
            var serverScene = server.Start<BattleScene>(settings);
            var clientScene = client.Start<BattleScene>(settings);

            // The scenes agree when they hold the same entity ids and every server transform is
            // within 0.001 of its client copy.
            void AssertInStep()
            {
                Assert.Equal(serverScene.Entities.Select(e => e.Id.Value).OrderBy(id => id), clientScene.Entities.Select(e => e.Id.Value).OrderBy(id => id));
                foreach (var entity in serverScene.Entities)
                {
                    var transform = entity.FindComponent<Transform>();
                    if (transform != null)
                        Assert.True(Vector2D.Distance(transform.Position, clientScene.FindEntity(entity.Id).FindComponent<Transform>().Position) < 0.001f, entity.ToString());
                }
            }

            // One network round: the client's pending commands, if any, reach the server, the
            // server steps and builds a delta, the client gets that delta only when deliverDelta
            // is true, and the client steps. The delta is built either way.
            void Exchange(bool deliverDelta)
            {
                var commands = client.CreateCommandFrame();
                if (commands != null)
                    server.OnCommandReceived(1, Wire<CommandFrame>(commands));
                server.Simulate(Step);
                var delta = Wire<DeltaSyncFrame>(server.CreateDeltaSyncFrame());
                if (deliverDelta)
                    client.ReceiveDeltaSync(delta);
                client.Simulate(Step);
            }

            // Start-up: one server step, a full sync to the client, then a delta built but not
            // delivered, before the client's first step.
            server.Simulate(Step);
            client.ReceiveFullSync(Wire<FullSyncFrame>(server.CreateFullSyncFrame()));
            server.CreateDeltaSyncFrame();
            client.Simulate(Step);
            AssertInStep();

            // The client's own player connects by a command; its character spawns when choosing ends.
            var serverPlayer = serverScene.Players.Single(p => p.UserId == 1);
            var clientPlayer = clientScene.Players.Single(p => p.UserId == 1);
            // Commands go into the client, and Exchange carries them to the server.
            client.InputCommand(clientPlayer.ConnectionManager, new PlayerConnectCommand());
            // Up to 1000 rounds for the server to see the connection and start the game.
            for (int i = 0; i < 1000 && !serverScene.GameManager.ProcessController.IsGameStarted; i++)
                Exchange(true);
            Assert.True(serverPlayer.ConnectionManager.IsConnected);
            var character = clientPlayer.CharacterManager.CurrentCharacter;
            Assert.NotNull(character);
            AssertInStep();

            // The cat spawns in the west room; it walks east along the open floor.
            var start = serverPlayer.CharacterManager.CurrentCharacter.Transform.Position;
            // Each of 20 rounds carries one eastward move.
            for (int i = 0; i < 20; i++)
            {
                client.InputCommand(character.Motion, new MoveCharacterCommand { Direction = new Vector2D(1, 0), Magnitude = 1 });
                Exchange(true);
            }
            // One more round with no new move before the position is read.
            Exchange(true);
            var end = serverPlayer.CharacterManager.CurrentCharacter.Transform.Position;
            // The cat must have gone more than 1.5 east and stayed within 0.5 of its starting row.
            Assert.True(end.X - start.X > 1.5f, start + " -> " + end);
            Assert.True(System.Math.Abs(end.Y - start.Y) < 0.5f, start + " -> " + end);
            AssertInStep();

            // Frames lost for a while: a new full sync brings the client back in step, removing
            // what the server removed meanwhile.
            var before = serverScene.Entities.Select(e => e.Id.Value).ToList();
            // 200 rounds without deltas: the client still sends commands and steps on its own.
            for (int i = 0; i < 200; i++)
                Exchange(false);
            // At least one entity present before the gap is gone from the server, so the full sync
            // must remove it on the client.
            Assert.Contains(before, id => serverScene.FindEntity((InstanceId)id) == null);
            client.ReceiveFullSync(Wire<FullSyncFrame>(server.CreateFullSyncFrame()));
            client.Simulate(Step);
            AssertInStep();
        }

        [Fact]
        public void PlayerWhoNeverConnectsEndsTheBattleWithATimeout()
        {
            // Only a server, with a human cat that no command ever connects.
            var server = new ServerSimulator(new HeadlessContext(), 7);
            var scene = server.Start<BattleScene>(Settings(false));
            server.Simulate(Step);
            // Before the battle ends, the result type reads as Exception.
            Assert.Equal(GameResultType.Exception, scene.GameManager.ProcessController.CreateGameResult().Type);

            // Up to 1000 steps for the connection timeout to end the battle.
            for (int i = 0; i < 1000 && !scene.GameManager.ProcessController.IsGameOver; i++)
                server.Simulate(Step);

            Assert.True(scene.GameManager.ProcessController.IsConnectionTimeout);
            var result = scene.GameManager.ProcessController.CreateGameResult();
            Assert.Equal(GameResultType.ConnectionTimeout, result.Type);
            // A timed-out battle carries no player scores.
            Assert.Null(result.PlayerScores);
        }
    }
}

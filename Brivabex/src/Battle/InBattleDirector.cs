/*
 * Runs the in-battle HUD for one battle user as a stepwise process. When it starts, it hooks
 * handlers onto every scene entity, both those already present and those created later. Then, once
 * per step, it checks the connection, refreshes the per-frame HUD and forwards input commands to
 * the user, until the game ends or the connection drops. A separate coroutine refreshes the slower
 * HUD parts on two timers: a long one for statistics, scores and time, and a short one for enemy
 * warnings, perception arrows and minimap icons. Entity events set the shared m_annulusType, which
 * picks the progress value that drives the ring animation. Minimap visibility of enemies comes
 * from the nested eye classes, which are keyed by entity id.
 */
#region using
using Brivabex.App;
using Brivabex.Protocol;
using Brivabex.Protocol.Battle;
using Brivabex.UI;
using Brivabex.Utils;
using Dvm;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Transform = Brivabex.Protocol.Battle.Transform;
using Component = Brivabex.Protocol.Battle.Component;
#endregion

namespace Brivabex.Battle
{
    class InBattleDirector : ProcDirector
    {
        #region Construct

        /// <summary>
        /// Builds the director for one battle user. The user is stored here because every
        /// quick-reference property at the bottom of the class reads through m_user.
        /// </summary>
        public static InBattleDirector Create(BattleUser user)
        {
            var obj = Create<InBattleDirector>();
            obj.m_user = user;
            // The eyes keep a back-reference to this director so that the local character's eye
            // can reuse CharacterInScreen.
            obj.m_eyes = new UIMapEyes(obj);
            return obj;
        }

        /// <summary>
        /// Locks the character and battle asset bundles for as long as the director lives. It also
        /// casts the base Window, which throws InvalidCastException if the window is not an
        /// InBattleWindow.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            m_characterAbLocker = AppRuntime.AssetDepot.LockBundle("characters");
            m_battleAbLocker = AppRuntime.AssetDepot.LockBundle("battle");
            m_window = (InBattleWindow)Window;
        }

        protected override void OnDispose()
        {
            // Releases the two bundle locks taken in Awake before base disposal runs.
            DisposableObject.SafeDispose(ref m_characterAbLocker);
            DisposableObject.SafeDispose(ref m_battleAbLocker);
            base.OnDispose();
        }

        #endregion

        #region Proc

        /// <summary>
        /// Each yield hands control back for one step. The sequence is: hook up entities and show
        /// statistics, loop until game over or disconnect, then wait on either the reward window or
        /// the disconnect message box.
        /// </summary>
        protected override IEnumerable<GameDirector> Proc()
        {
            // Existing entities are replayed through the same handler before subscribing, so
            // entities created before this point get the same hookup as later ones.
            foreach (var entity in Scene.Entities)
                Scene_OnEntityCreated(entity);
            Scene.OnEntityCreated += Scene_OnEntityCreated;
            Scene.OnEntityRemoved += Scene_OnEntityRemoved;

            // The handle is kept so the periodic refresh can be stopped once the battle loop ends.
            var updateWindowCoroutine = StartCoroutine(UpdateWindow());
            // Statistics are only set up when the user has a server address.
            if (m_user.ServerAddress != null)
            {
                m_window.SetStatistics(m_user.ServerAddress, m_user.UserId);
            }
            yield return this;

            // Starts true and is only recomputed in the two network modes, so other modes never
            // leave the loop through the disconnect branch.
            bool connected = true;
            // A null GameManager keeps the loop running, so the battle loop can start before the
            // game manager exists.
            while (Scene.GameManager == null || !Scene.GameManager.ProcessController.IsGameOver)
            {
                if (m_user.Mode == BattleMode.Network ||
                   m_user.Mode == BattleMode.Network_Dev)
                {
                    connected = m_user.NetStream != null && m_user.NetStream.Connected;
                }

                if (!connected) break;
                // The HUD is refreshed before input is read, so the abort button state shown
                // matches the same step's CommandManager.
                UpdateWindowPerFrame(this.CommandManager);
                InputCommands();
                yield return this;
            }

            // Stops the slow HUD refresh so it no longer reads scene state while the end screen is
            // shown.
            StopCoroutine(updateWindowCoroutine);

            if (connected)
            {
                bool showRewardWindow = true;
                // The window's close event clears the flag, so the process ends only after the
                // player closes the reward window.
                m_window.OnClose += () => showRewardWindow = false;
                while (showRewardWindow)
                {
                    yield return this;
                }
            }
            else
            {
                bool closed = false;
                // The callback ignores which button was pressed; any answer ends the wait, and
                // with it the process.
                MessageBox.Show(AppRuntime.StringTable["InBattleWindow.Disconnect"], MessageBox.Button.Confirm, i => closed = true);
                while (!closed)
                    yield return this;
            }
        }

        #endregion

        #region Scene event

        /// <summary>
        /// Subscribes by entity type. Scene_OnEntityRemoved must unsubscribe exactly the same set
        /// under the same conditions, or handlers stay attached to removed entities.
        /// </summary>
        void Scene_OnEntityCreated(Entity entity)
        {
            if (entity is Player)
            {
                var player = (Player)entity;
                if (player.IsLocalPlayer)
                {
                    // Only the local player's score changes and game over are watched. This
                    // requires Scene.GameManager to be non-null when the local player entity
                    // appears.
                    player.ScoreManager.OnPlayerScoreChanged += ScoreManager_OnPlayerScoreChanged;
                    Scene.GameManager.ProcessController.OnGamedOver += ProcessController_OnGamedOver;
                }
                // Every player's connection events are watched so that the barrage can announce
                // joins and drops for all players.
                player.ConnectionManager.OnConnected += OnConnected;
                player.ConnectionManager.OnDisconnected += OnDisconnected;
            }
            else if (entity is Character)
            {
                var character = (Character)entity;
                if (character.IsCat)
                {
                    // Eating events are hooked for every cat, because the completion barrage is
                    // shown for all cats. The handlers themselves check IsLocalCharacter before
                    // touching the ring.
                    character.CheeseEater.OnEatingStarted += CheeseEater_OnEatingStarted;
                    character.CheeseEater.OnEatingAborted += CheeseEater_OnEatingAborted;
                    character.CheeseEater.OnEatingCompleted += CheeseEater_OnEatingCompleted;
                }
                else if (character.IsMouse)
                {
                    // Mouse death, respawn and cheese delivery feed the barrage and the map event
                    // icons for every mouse.
                    character.Life.OnRespawned += Life_OnRespawned;
                    character.Life.OnDied += Life_OnDied;
                    character.CheeseTransporter.OnTransportCompleted += CheeseTransporter_OnTransportCompleted;
                }
                if (character.IsLocalCharacter)
                {
                    if (character.IsCat)
                    {
                        // For a local cat this adds a second OnEatingStarted subscription on top
                        // of the one above. The removal path removes it twice in the same way.
                        character.CheeseEater.OnEatingStarted += CheeseEater_OnEatingStarted;
                    }
                    // The map, perception arrow and score detail are only initialised once the
                    // local character exists. The score detail gets 0 in Network_Dev and otherwise
                    // the configured player count.
                    m_window.InitializeMapIcons(Scene.Template.Size.AsUnity(), GetSceneElementIcons(Scene));
                    m_window.InitializePerceptionArrow(character);
                    m_window.InitializeScoreDetail(m_user.Mode == BattleMode.Network_Dev ? 0 : m_user.SceneSettings.Players.Length);
                    m_window.InitSpecialSkill(LocalCharacter.CharacterSkill.SkillTemplate.Id);
                    // The as-cast leaves m_tunnel null for any character skill that is not a
                    // Tunnel, which turns off the cant-through check in UpdateWindowPerFrame.
                    m_tunnel = character.CharacterSkill as Tunnel;
                    character.CharacterSkill.OnReleasingStarted += CharacterSkill_OnReleasingStarted;
                    character.CharacterSkill.OnCooldownStarted += CharacterSkill_OnCooldownStarted;

                    // The player skill is optional, so its HUD slot and events are only wired when
                    // one is present.
                    if (character.PlayerSkill != null)
                    {
                        m_window.InitNormalSkill(LocalCharacter.PlayerSkill.SkillTemplate.Id);
                        character.PlayerSkill.OnReleasingStarted += PlayerSkill_OnReleasingStarted;
                        character.PlayerSkill.OnCooldownStarted += PlayerSkill_OnCooldownStarted;
                    }
                    character.TimeBombTransporter.OnTransportStarted += TimeBomb_OnTransportStarted;
                    character.TimeBombTransporter.OnTransportAborted += TimeBomb_OnTransportAborted;
                }
                // Every character gets an eye whatever its radius, unlike scene elements and items
                // below. Dictionary.Add throws ArgumentException if the same id is added twice.
                m_eyes.Add(character.Id, character.FieldOfView);
                m_window.AddCharacter(character);
            }
            else if (entity is SceneElement)
            {
                var sceneElement = (SceneElement)entity;
                if (sceneElement.SPPotionSpawner != null)
                {
                    sceneElement.SPPotionSpawner.OnFullSpawned += SPPotionSpawner_OnFullSpawned;
                }
                // Scene elements and items only become eyes when their field of view exists and
                // has a positive radius. The removal path checks the same condition.
                if (sceneElement.FieldOfView != null && sceneElement.FieldOfView.Radius > 0)
                {
                    m_eyes.Add(sceneElement.Id, sceneElement.FieldOfView);
                }
            }
            else if (entity is Item)
            {
                var item = (Item)entity;
                if (item.FieldOfView != null && item.FieldOfView.Radius > 0)
                {
                    m_eyes.Add(item.Id, item.FieldOfView);
                }
                if (item.Catcher != null)
                {
                    item.Catcher.OnCaught += Catcher_OnCaught;
                }
                // Owner is only read when the item has a Tire. The tire ring is only shown for the
                // local character's own tire.
                if (item.Tire != null && item.Owner.IsLocalCharacter)
                {
                    m_window.InitializeTireAnnulusAnimation();
                    m_annulusType = AnnulusType.Tire;
                    // The tire is kept so that the per-frame update can read TireProgress while
                    // the Tire ring is active.
                    m_tire = item.Tire;
                }
            }
        }

        /// <summary>
        /// Mirrors Scene_OnEntityCreated so that no handler keeps a removed entity, or this
        /// director, reachable.
        /// </summary>
        void Scene_OnEntityRemoved(Entity entity)
        {
            if (entity is Player)
            {
                var player = (Player)entity;
                // Compares against the LocalPlayer reference rather than IsLocalPlayer. The two
                // must agree for the game-over and score handlers to be removed.
                if (player == LocalPlayer)
                {
                    LocalPlayer.ScoreManager.OnPlayerScoreChanged -= ScoreManager_OnPlayerScoreChanged;
                    Scene.GameManager.ProcessController.OnGamedOver -= ProcessController_OnGamedOver;
                }
                player.ConnectionManager.OnConnected -= OnConnected;
                player.ConnectionManager.OnDisconnected -= OnDisconnected;
            }
            else if (entity is Character)
            {
                var character = (Character)entity;
                if (character.IsCat)
                {
                    character.CheeseEater.OnEatingStarted -= CheeseEater_OnEatingStarted;
                    character.CheeseEater.OnEatingAborted -= CheeseEater_OnEatingAborted;
                    character.CheeseEater.OnEatingCompleted -= CheeseEater_OnEatingCompleted;
                }
                else if (character.IsMouse)
                {
                    character.Life.OnRespawned -= Life_OnRespawned;
                    character.Life.OnDied -= Life_OnDied;
                    character.CheeseTransporter.OnTransportCompleted -= CheeseTransporter_OnTransportCompleted;
                }
                if (character.IsLocalCharacter)
                {
                    if (character.IsCat)
                    {
                        character.CheeseEater.OnEatingStarted -= CheeseEater_OnEatingStarted;
                    }
                    character.CharacterSkill.OnReleasingStarted -= CharacterSkill_OnReleasingStarted;
                    character.CharacterSkill.OnCooldownStarted -= CharacterSkill_OnCooldownStarted;

                    if (character.PlayerSkill != null)
                    {
                        character.PlayerSkill.OnReleasingStarted -= PlayerSkill_OnReleasingStarted;
                        character.PlayerSkill.OnCooldownStarted -= PlayerSkill_OnCooldownStarted;
                    }
                    character.TimeBombTransporter.OnTransportStarted -= TimeBomb_OnTransportStarted;
                    character.TimeBombTransporter.OnTransportAborted -= TimeBomb_OnTransportAborted;
                }
                // Dictionary.Remove simply returns false for an id that is not present, so
                // removing twice does no harm.
                m_eyes.Remove(character.Id);
            }
            else if (entity is SceneElement)
            {
                var sceneElement = (SceneElement)entity;
                if (sceneElement.SPPotionSpawner != null)
                {
                    sceneElement.SPPotionSpawner.OnFullSpawned -= SPPotionSpawner_OnFullSpawned;
                }
                if (sceneElement.FieldOfView != null && sceneElement.FieldOfView.Radius > 0)
                {
                    m_eyes.Remove(sceneElement.Id);
                }
            }
            else if (entity is Item)
            {
                var item = (Item)entity;
                if (item.FieldOfView != null && item.FieldOfView.Radius > 0)
                {
                    // entity.Id and item.Id refer to the same object here, so this removes the key
                    // that was added on creation.
                    m_eyes.Remove(entity.Id);
                }
                if (item.Catcher != null)
                {
                    item.Catcher.OnCaught -= Catcher_OnCaught;
                }
                if (item.Tire != null && item.Owner.IsLocalCharacter)
                {
                    // Clears the tire state and stops whichever ring is currently playing, not
                    // only the tire ring.
                    m_tire = null;
                    m_window.StopAnnulusAnimation();
                    m_annulusType = null;
                }
            }
        }

        #endregion

        #region InputCommands

        /// <summary>
        /// Sends at most one move command per ServerSimulatorDeltaTime, which is given in
        /// milliseconds. For example, 50 ms becomes 0.05 s, so at about 60 steps per second a move
        /// goes out roughly every third or fourth step. Skill and abort commands are checked every
        /// step.
        /// </summary>
        void InputCommands()
        {
            Component component;
            Command.IArgs commandArgs;
            // The time test is evaluated first, so GetMoveCommand is not called at all while moves
            // are being throttled.
            if ((Time.time - m_lastMoveCommandInputTime > (float)DataConfig.Battle.ServerSimulatorDeltaTime / 1000) &&
                CommandManager.GetMoveCommand(out component, out commandArgs))
            {
                m_user.InputCommand(component, commandArgs);
                // The timestamp only advances when a move was actually sent, so an idle stick does
                // not delay the next move.
                m_lastMoveCommandInputTime = Time.time;
            }
            if (CommandManager.GetSkillCommand(out component, out commandArgs))
            {
                m_user.InputCommand(component, commandArgs);
            }
            if (CommandManager.GetAbortCommand(out component, out commandArgs))
            {
                m_user.InputCommand(component, commandArgs);
            }
        }

        #endregion

        #region Barrage

        void OnDisconnected(ConnectionManager sender)
        {
            // The display name is decorated as a cat or a mouse name depending on the side of the
            // player whose connection changed.
            var name = sender.IsCat ? sender.Player.UserDisplayName.ToCatName() : sender.Player.UserDisplayName.ToMouseName();
            m_window.AddBarrageItem(string.Format(AppRuntime.StringTable["InBattleWindow.Barrage.Disconnected"], name));
        }

        void OnConnected(ConnectionManager sender)
        {
            var name = sender.IsCat ? sender.Player.UserDisplayName.ToCatName() : sender.Player.UserDisplayName.ToMouseName();
            m_window.AddBarrageItem(string.Format(AppRuntime.StringTable["InBattleWindow.Barrage.Connected"], name));
        }

        #endregion

        #region Skill event

        /// <summary>
        /// Only a Tunnel skill has a ring. Other character skills start releasing without any HUD
        /// change here.
        /// </summary>
        void CharacterSkill_OnReleasingStarted(Skill sender)
        {
            if (sender is Tunnel)
            {
                m_window.InitializeTunnelAnnulusAnimation();
                m_annulusType = AnnulusType.Tunnel;
            }
        }

        /// <summary>
        /// When the tunnel's cooldown begins, the tunnel ring ends and the cant-through hint is
        /// hidden.
        /// </summary>
        void CharacterSkill_OnCooldownStarted(Skill sender)
        {
            if (sender is Tunnel)
            {
                m_window.StopAnnulusAnimation();
                m_annulusType = null;
                m_window.ShowCantThrough(false);
            }
        }

        /// <summary>
        /// Only a Hide player skill has a ring. UpdateWindowPerFrame casts PlayerSkill to Hide
        /// while the Hide ring is active.
        /// </summary>
        void PlayerSkill_OnReleasingStarted(Skill sender)
        {
            if (sender is Hide)
            {
                m_window.InitializeHideAnnulusAnimation();
                m_annulusType = AnnulusType.Hide;
            }
        }

        void PlayerSkill_OnCooldownStarted(Skill sender)
        {
            if (sender is Hide)
            {
                m_window.StopAnnulusAnimation();
                m_annulusType = null;
            }
        }

        #endregion

        #region TimeBomb

        /// <summary>
        /// Subscribed only for the local character's transporter, so this ring always concerns the
        /// local player.
        /// </summary>
        void TimeBomb_OnTransportStarted(TimeBombTransporter sender, TimeBomb timeBomb)
        {
            m_window.InitializeBombAnnulusAnimation();
            m_annulusType = AnnulusType.TimeBomb;
        }

        void TimeBomb_OnTransportAborted(TimeBombTransporter sender, TimeBomb timeBomb)
        {
            m_window.StopAnnulusAnimation();
            m_annulusType = null;
        }

        #endregion

        #region Cheese

        void CheeseEater_OnEatingStarted(CheeseEater sender, Cheese cheese)
        {
            // Needed because eating events are hooked for every cat, not only the local one.
            if (sender.IsLocalCharacter)
            {
                m_window.InitializeEatCheeseAnnulusAnimation();
                m_annulusType = AnnulusType.Eat;
            }
        }

        void CheeseEater_OnEatingAborted(CheeseEater sender, Cheese cheese)
        {
            if (sender.IsLocalCharacter)
            {
                m_window.StopAnnulusAnimation();
                m_annulusType = null;
            }
        }

        void CheeseEater_OnEatingCompleted(CheeseEater sender, Cheese cheese)
        {
            // Announced for every cat, before the local-only ring stop.
            m_window.AddBarrageItem(string.Format(AppRuntime.StringTable["InBattleWindow.Barrage.Eat"], sender.Player.UserDisplayName.ToCatName()));
            if (sender.IsLocalCharacter)
            {
                m_window.StopAnnulusAnimation();
                m_annulusType = null;
            }
        }

        void CheeseTransporter_OnTransportCompleted(CheeseTransporter sender, Cheese cheese)
        {
            m_window.AddBarrageItem(string.Format(AppRuntime.StringTable["InBattleWindow.Barrage.Transport"], sender.Player.UserDisplayName.ToMouseName()));
            // Places a MouseScore event icon at the transporter's position, keyed by the delivered
            // cheese's id.
            m_window.AddMapEventIcon(new InBattleWindow.UIMapIconData(
                (uint)cheese.Id,
                InBattleWindow.UIMapIconType.MouseScore,
                null,
                sender.Transform,
                true));
        }

        #endregion

        #region Death

        /// <summary>
        /// For the local mouse, the hint text key is built from the reason's enum name; for
        /// example, Attack becomes "InBattleWindow.Hint.Attack". With no killer, the mouse's own
        /// name is formatted as a cat name. The Attack and TimeBomb barrage cases read
        /// killer.Player, so those reasons need a non-null killer. Any other reason passes a null
        /// barrage item.
        /// </summary>
        void Life_OnDied(LifeManager sender, Character killer, DiedEvent.DeathReason reason)
        {
            if (sender.IsLocalCharacter)
            {
                var hint = string.Format(AppRuntime.StringTable["InBattleWindow.Hint." + reason.ToString()],
                    killer == null ? sender.Player.UserDisplayName.ToCatName() : killer.Player.UserDisplayName.ToCatName());
                m_window.SetDeathReason(hint);
                // Starts the reborn ring; per-frame updates then show the respawn countdown until
                // Life_OnRespawned stops it.
                m_window.InitializeReBornAnnulusAnimation();
                m_annulusType = AnnulusType.Reborn;
            }
            string barrageItem = null;
            switch (reason)
            {
                case DiedEvent.DeathReason.Attack:
                    barrageItem = string.Format(AppRuntime.StringTable["InBattleWindow.Barrage.Kill"],
                        killer.Player.UserDisplayName.ToCatName(),
                        sender.Player.UserDisplayName.ToMouseName());
                    break;
                case DiedEvent.DeathReason.TimeBomb:
                    barrageItem = string.Format(AppRuntime.StringTable["InBattleWindow.Barrage.Bomb"],
                        killer.Player.UserDisplayName.ToCatName(),
                        sender.Player.UserDisplayName.ToMouseName());
                    break;
                case DiedEvent.DeathReason.Tunnel:
                    barrageItem = string.Format(AppRuntime.StringTable["InBattleWindow.Barrage.Tunnel"],
                        sender.Player.UserDisplayName.ToMouseName());
                    break;
            }
            m_window.AddBarrageItem(barrageItem);
            // Puts a CatScore event icon where the mouse died, keyed by the dead mouse's id.
            m_window.AddMapEventIcon(new InBattleWindow.UIMapIconData(
                (uint)sender.Id,
                InBattleWindow.UIMapIconType.CatScore,
                null,
                sender.Transform,
                true));
        }

        #endregion

        #region ReBorn

        /// <summary>
        /// Announced for every mouse. Only the local mouse leaves the death screen and stops its
        /// reborn ring.
        /// </summary>
        void Life_OnRespawned(LifeManager sender)
        {
            m_window.AddBarrageItem(string.Format(AppRuntime.StringTable["InBattleWindow.Barrage.Revive"], sender.Player.UserDisplayName.ToMouseName()));
            if (sender.IsLocalCharacter)
            {
                m_window.ReBorned();
                m_window.StopAnnulusAnimation();
                m_annulusType = null;
            }
        }

        #endregion

        #region Score

        /// <summary>
        /// Only the reason is shown; the changed amount is not used.
        /// </summary>
        void ScoreManager_OnPlayerScoreChanged(ScoreManager sender, PlayerScoreReason reason, uint scoreChanged)
        {
            m_window.ShowScoreEvent(reason);
        }

        #endregion

        #region SP

        void SPPotionSpawner_OnFullSpawned(SPPotionSpawner sender)
        {
            m_window.SPSpawned();
        }

        #endregion

        #region Game Over

        /// <summary>
        /// Final per-player and team scores are pushed once, when the process controller reports
        /// game over.
        /// </summary>
        void ProcessController_OnGamedOver()
        {
            m_window.SetPlayerScore(Scene.Players);
            m_window.GameOver(Scene.GameManager.ProcessController.CatScore, Scene.GameManager.ProcessController.MouseScore);
        }
        #endregion

        #region Catcher

        void Catcher_OnCaught(Catcher sender, Character target)
        {
            // A CatchMouse icon is keyed by the caught character's id but placed at the catcher
            // item's position.
            m_window.AddMapEventIcon(new InBattleWindow.UIMapIconData(
                (uint)target.Id,
                InBattleWindow.UIMapIconType.CatchMouse,
                null,
                sender.Transform,
                true));
        }
        #endregion

        #region Update Window

        /// <summary>
        /// Runs every step of the battle loop. SP, the abort button, skill states and the active
        /// ring are refreshed here, and frame timing is accumulated for the FPS statistic.
        /// </summary>
        void UpdateWindowPerFrame(CommandManager commandManager)
        {
            // SP and MaxSP are truncated to int for the display.
            m_window.SetRoleSP((int)LocalCharacter.SkillManager.SP, (int)LocalCharacter.SkillManager.MaxSP, true);
            var canAbort = commandManager.CanAbort();
            m_window.ShowAbortButton(canAbort);
            // Cant-through is only driven while a tunnel is in progress. It is shown exactly when
            // abort is not currently possible.
            if (m_tunnel != null)
            {
                if (m_tunnel.IsTunnel)
                {
                    m_window.ShowCantThrough(!canAbort);
                }
            }
            // The usable count is SP divided by cost, rounded down. For example, SP 250 and cost
            // 100 give 2.5, which floors to 2.
            m_window.SetSpecialSkill(LocalCharacter.CharacterSkill.CooldownProgress, Mathf.FloorToInt(LocalCharacter.SkillManager.SP / (float)LocalCharacter.CharacterSkill.SPCost), LocalCharacter.CharacterSkill.CanUseSkill());
            if (LocalCharacter.PlayerSkill != null)
            {
                m_window.SetNormalSkill(LocalCharacter.PlayerSkill.CooldownProgress, Mathf.FloorToInt(LocalCharacter.SkillManager.SP / (float)LocalCharacter.PlayerSkill.SPCost), LocalCharacter.PlayerSkill.CanUseSkill());
            }

            // m_annulusType picks the progress source. Each source is nullable, and a null value
            // skips the animation update for that step.
            if (m_annulusType != null)
            {
                switch (m_annulusType.Value)
                {
                    case AnnulusType.Eat:
                        {
                            var progress = LocalCharacter.CheeseEater.EatingProgress;
                            if (progress != null)
                            {
                                m_window.PlayAnnulusAnimation(progress.Value);
                            }
                        }
                        break;
                    case AnnulusType.Hide:
                        {
                            // The cast holds because the Hide ring is only set by
                            // PlayerSkill_OnReleasingStarted when the sender is a Hide.
                            var progress = ((Hide)LocalCharacter.PlayerSkill).HidingProgress;
                            if (progress != null)
                            {
                                m_window.PlayAnnulusAnimation(progress.Value);
                            }
                        }
                        break;
                    case AnnulusType.Reborn:
                        {
                            // Remaining respawn time in milliseconds. For example, 3500 ms shows
                            // 3.5 in the text, and with a RespawnDuration of 5000 the ring
                            // fraction is 0.7, shrinking toward 0.
                            var progress = LocalCharacter.Life.RespawnRemainingTime;
                            if (progress != null)
                            {
                                m_window.SetReBornTime(string.Format(AppRuntime.StringTable["InBattleWindow.Hint.ReBornTime"], (progress.Value / 1000.0f)));
                                m_window.PlayAnnulusAnimation(1.0f * progress.Value / DataConfig.Battle.RespawnDuration);
                            }
                        }
                        break;
                    case AnnulusType.TimeBomb:
                        {
                            var progress = LocalCharacter.TimeBombTransporter.TimeBomb.TimeBombProgress;
                            if (progress != null)
                            {
                                m_window.PlayAnnulusAnimation(progress.Value);
                            }
                        }
                        break;
                    case AnnulusType.Tunnel:
                        {
                            var progress = ((Tunnel)LocalCharacter.CharacterSkill).TunnelingProgress;
                            if (progress != null)
                            {
                                m_window.PlayAnnulusAnimation(progress.Value);
                            }
                        }
                        break;
                    case AnnulusType.Tire:
                        {
                            // m_tire is set together with the Tire type and cleared together with
                            // it when the tire item is removed.
                            var progress = m_tire.TireProgress;
                            if (progress != null)
                            {
                                m_window.PlayAnnulusAnimation(progress.Value);
                            }
                        }
                        break;
                    default:
                        // Reached only if a new AnnulusType member is added without a case here.
                        throw new NotSupportedException(m_annulusType.ToString());
                }
            }

            // Summed until the long refresh turns them into an average FPS and resets them.
            m_frameDeltaTime += Time.deltaTime;
            m_frameCount++;
        }

        /// <summary>
        /// Runs two schedules in one loop. Each pass waits for the earlier deadline, does that
        /// tick's work spread over several steps with yields, then moves that deadline forward by
        /// its fixed interval. Deadlines advance from the previous deadline, not from now, so a
        /// late tick is followed by catch-up ticks. With the defaults of 0.5 and 0.1, long ticks
        /// fall at start, +0.5, +1.0 and short ticks at start, +0.1, +0.2.
        /// </summary>
        IEnumerator UpdateWindow()
        {
            float nextLongCDTime = Time.time;
            float nextShortCDTime = Time.time;

            var sceneEnemies = new List<Character>();
            var visiableEnemies = new List<Character>();
            var perceptibleEnemies = new List<Character>();
            var mapIconData = new List<InBattleWindow.UIMapIconData>();
            var perceptionArrowData = new List<InBattleWindow.PerceptionArrowData>();
            while (true)
            {
                var waitTime = Mathf.Min(nextLongCDTime, nextShortCDTime);
                // On a tie the long tick runs first; at start both deadlines are equal, so
                // statistics come before the first short tick.
                var isLongCD = waitTime == nextLongCDTime;
                while (Time.time < waitTime)
                {
                    yield return null;
                }
                if (isLongCD)
                {
                    // FPS is 1 divided by the average frame time; for example, 30 steps over 0.5 s
                    // give 60.
                    m_window.UpdateStatistics(
                        m_user.Ping,
                        m_user.RoundTripTime,
                        1.0f / (m_frameDeltaTime / m_frameCount),
                        m_user.TotalReceivedBytes,
                        m_user.TotalSentBytes);

                    // Reset after each report, so each figure covers one long interval.
                    m_frameDeltaTime = 0;
                    m_frameCount = 0;
                    yield return null;

                    m_window.SetTeamScore(Scene.GameManager.ProcessController.CatScore, Scene.GameManager.ProcessController.MouseScore);
                    yield return null;

                    m_window.SetRemainTime(TimeSpan.FromMilliseconds(Scene.GameManager.ProcessController.RemainingTime));
                    yield return null;

                    m_window.SetPlayerScore(Scene.Players);
                    yield return null;
                    m_window.SetSceneResource(Scene.Cheeses.Count, Scene.SPPotions.Count);
                    yield return null;

                    nextLongCDTime += m_longUpdateCD;
                }
                else
                {
                    // The short tick rebuilds the enemy list, the warning, the perception arrows
                    // and the minimap icons, yielding between each.
                    GetSceneEnemies(sceneEnemies, Scene);
                    // The warning radius is the local field of view plus the configured perception
                    // margin.
                    var perceiveRadius = LocalCharacter.FieldOfView.Radius + DataConfig.Battle.CharacterPerceptionRadius;
                    GetVisibleEnemise(visiableEnemies, sceneEnemies, Scene, perceiveRadius);
                    m_window.SetEnemyWarning(!LocalCharacter.Life.IsDead && visiableEnemies.Count > 0);
                    yield return null;
                    // A PerceiveEnemies skill that can currently perceive replaces the arrow
                    // radius with its own.
                    if (LocalCharacter.PlayerSkill is PerceiveEnemies)
                    {
                        var skill = (PerceiveEnemies)LocalCharacter.PlayerSkill;
                        if (skill.CanPerceiveEnemy())
                        {
                            perceiveRadius = skill.PerceiveRadius;
                        }
                    }
                    // excludeViewRadius drops enemies within CharacterViewRadius, so arrows only
                    // point at enemies farther than that.
                    GetVisibleEnemise(perceptibleEnemies, sceneEnemies, Scene, perceiveRadius, true);

                    GetPerceptionArrows(perceptionArrowData, perceptibleEnemies);
                    // Passing null while the local character is dead hides the arrows.
                    m_window.UpdatePerceptionItems(LocalCharacter.Life.IsDead ? null : perceptionArrowData);
                    yield return null;

                    // The list is reused across ticks, so it is cleared here. The three helpers
                    // only append to it.
                    mapIconData.Clear();
                    GetItemMapIcons(mapIconData, Scene);
                    GetFriendMapIcons(mapIconData, Scene);
                    GetEnemyMapIcons(mapIconData, sceneEnemies, Scene);
                    m_window.UpdateMapIcons(mapIconData);
                    yield return null;

                    nextShortCDTime += m_shortUpdateCD;
                }
            }
        }

        /// <summary>
        /// Uses squared distances to avoid square roots. The screen test is a rectangle around the
        /// local character, with half-height equal to the view radius and half-width scaled by the
        /// aspect ratio. For example, a view radius of 9 on a 1600x900 screen gives a half-width of
        /// 16 and a half-height of 9. Apart from the exclusions, the enemy counts when it is within
        /// radius or strictly inside that rectangle.
        /// </summary>
        bool CharacterInScreen(float radius, Character enemy, BattleScene scene, bool excludeViewRadius = false, bool excludeInScreen = false)
        {
            var viewRaduis = DataConfig.Battle.CharacterViewRadius;
            var lp = LocalCharacter.Transform.GetPawnPosition();
            var ep = enemy.Transform.GetPawnPosition();
            float length = Vector2.SqrMagnitude(ep - lp);
            if (excludeViewRadius && length <= viewRaduis * viewRaduis)
            {
                return false;
            }
            float y = viewRaduis;
            float x = viewRaduis * Screen.width / Screen.height;
            var inScreen = (Mathf.Abs(ep.x - lp.x) < x && Mathf.Abs(ep.y - lp.y) < y);
            if (excludeInScreen && inScreen)
            {
                return false;
            }
            return length <= radius * radius || inScreen;
        }

        /// <summary>
        /// Lists the opposite side's living characters that can be seen by the local player.
        /// </summary>
        void GetSceneEnemies(List<Character> list, BattleScene scene)
        {
            list.Clear();
            if (LocalCharacter.IsCat)
            {
                foreach (var mouse in scene.Mice)
                {
                    if (mouse.Life.IsAlive && mouse.CanBeSeen(LocalPlayer))
                    {
                        list.Add(mouse.Character);
                    }
                }
            }
            else
            {
                foreach (var cat in scene.Cats)
                {
                    if (cat.Life.IsAlive && cat.CanBeSeen(LocalPlayer))
                    {
                        list.Add(cat.Character);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the enemies that pass CharacterInScreen, with the same radius and exclusion flags,
        /// for each one.
        /// </summary>
        void GetVisibleEnemise(List<Character> list, List<Character> enemies, BattleScene scene, float radius, bool excludeViewRadius = false, bool excludeInScreen = false)
        {
            list.Clear();
            foreach (var enemy in enemies)
            {
                if (!CharacterInScreen(radius, enemy, scene, excludeViewRadius, excludeInScreen))
                {
                    continue;
                }
                list.Add(enemy);
            }
        }

        /// <summary>
        /// Reuses the window's arrow data when an entry exists for the enemy's id string, otherwise
        /// creates one. The carrying-cheese flag can only be true for a mouse. Creation reads the
        /// first custom skin parameter's colour, so that index must exist.
        /// </summary>
        void GetPerceptionArrows(List<InBattleWindow.PerceptionArrowData> list, List<Character> enemies)
        {
            list.Clear();
            foreach (var enemy in enemies)
            {
                if (m_window.ContainsPerceptionArrowData(enemy.Id.ToString()))
                {
                    list.Add(m_window.UpdatePerceptionArrowData(enemy.Id.ToString(), enemy.IsMouse && enemy.CheeseTransporter.Cheese != null));
                    continue;
                }
                list.Add(m_window.AddPerceptionArrowData(
                    enemy.Id.ToString(),
                    enemy.Template.Id,
                    enemy.CurrentSkin.CustomParameters[0].Color.AsUnity(),
                    enemy.IsMouse && enemy.CheeseTransporter.Cheese != null,
                    ((ScenePawn)Scene.Context).CameraPawn.Camera.transform,
                    enemy.Transform,
                    enemy.Collider.Center.AsUnity()));
            }
        }

        /// <summary>
        /// A lazy iterator, so the storage spot data is produced only as the caller enumerates it.
        /// </summary>
        IEnumerable<InBattleWindow.UIMapIconData> GetSceneElementIcons(BattleScene scene)
        {
            foreach (var css in scene.CheeseStorageSpots)
            {
                yield return m_window.GetUIMapIconData(
                   (uint)css.Entity.Id,
                   InBattleWindow.UIMapIconType.CheeseStorageSpot,
                   null,
                   css.Transform,
                   false);
            }
        }

        /// <summary>
        /// Only cheeses flagged ShowInMiniMap get an icon.
        /// </summary>
        void GetItemMapIcons(List<InBattleWindow.UIMapIconData> list, BattleScene scene)
        {
            foreach (var cheese in scene.Cheeses)
            {
                if (cheese.ShowInMiniMap)
                {
                    list.Add(m_window.GetUIMapIconData(
                        (uint)cheese.Entity.Id,
                        InBattleWindow.UIMapIconType.Cheese,
                        null,
                        cheese.Transform,
                        false));
                }
            }
        }

        /// <summary>
        /// Friendly icons include the local character, since the loop covers all living members of
        /// its own side.
        /// </summary>
        void GetFriendMapIcons(List<InBattleWindow.UIMapIconData> list, BattleScene scene)
        {
            if (LocalCharacter.IsCat)
            {
                foreach (var cat in scene.Cats)
                {
                    if (cat.Life.IsAlive)
                    {
                        list.Add(CreateCatMapIconData(cat));
                    }
                }
            }
            else
            {
                foreach (var mouse in scene.Mice)
                {
                    if (mouse.Life.IsAlive)
                    {
                        list.Add(CreateMouseMapIconData(mouse));
                    }
                }
            }
        }

        /// <summary>
        /// Only enemies already in the scene enemy list, and seen by at least one eye, appear on
        /// the map.
        /// </summary>
        void GetEnemyMapIcons(List<InBattleWindow.UIMapIconData> list, List<Character> enemies, BattleScene scene)
        {
            foreach (var enemy in enemies)
            {
                if (m_eyes.CanSeeEnemy(enemy, LocalCharacter, scene))
                {
                    list.Add(CreateCharacterMapIconData(enemy));
                }
            }
        }

        /// <summary>
        /// Chooses the cat or mouse icon builder from the character's side.
        /// </summary>
        InBattleWindow.UIMapIconData CreateCharacterMapIconData(Character character)
        {
            return character.IsCat ? CreateCatMapIconData(character.Cat) : CreateMouseMapIconData(character.Mouse);
        }

        InBattleWindow.UIMapIconData CreateCatMapIconData(Cat cat)
        {
            var iconType = cat.IsLocalCharacter
                    ? InBattleWindow.UIMapIconType.LocalCat
                    : InBattleWindow.UIMapIconType.OtherCat;

            return m_window.GetUIMapIconData(
                (uint)cat.Character.Id,
                iconType,
                cat.CharacterTemplate.Id,
                cat.Transform,
                false);
        }

        /// <summary>
        /// Local versus other, and carrying versus empty, give four distinct mouse icon types.
        /// </summary>
        InBattleWindow.UIMapIconData CreateMouseMapIconData(Mouse mouse)
        {
            InBattleWindow.UIMapIconType iconType;
            if (mouse.IsLocalCharacter)
            {
                iconType = mouse.CheeseTransporter.Cheese == null
                    ? InBattleWindow.UIMapIconType.LocalMouse
                    : InBattleWindow.UIMapIconType.LocalMouseCarryCheese;
            }
            else
            {
                iconType = mouse.CheeseTransporter.Cheese == null
                    ? InBattleWindow.UIMapIconType.OtherMouse
                    : InBattleWindow.UIMapIconType.OtherMouseCarryCheese;
            }
            return m_window.GetUIMapIconData(
                (uint)mouse.Character.Id,
                iconType,
                mouse.CharacterTemplate.Id,
                mouse.Transform,
                false);
        }

        #endregion

        #region enum AnnulusType

        /// <summary>
        /// Chooses which progress source drives the HUD ring; m_annulusType is null when no ring is
        /// active.
        /// </summary>
        enum AnnulusType
        {
            Eat,
            Reborn,
            Tunnel,
            Hide,
            TimeBomb,
            Tire,
        }

        #endregion

        #region class UIMapEyes

        /// <summary>
        /// Holds one eye per registered entity id. An enemy shows on the minimap if any eye sees it
        /// or if it carries the minimap-visible buff.
        /// </summary>
        class UIMapEyes
        {
            readonly InBattleDirector m_director;
            readonly Dictionary<InstanceId, UIMapEye> m_eyes = new Dictionary<InstanceId, UIMapEye>();

            public UIMapEyes(InBattleDirector director)
            {
                m_director = director;
            }

            public void Add(InstanceId entityId, FieldOfView fov)
            {
                m_eyes.Add(entityId, new UIMapEye(m_director, fov));
            }

            public void Remove(InstanceId entityId)
            {
                m_eyes.Remove(entityId);
            }

            public bool CanSeeEnemy(Character enemy, Character localCharacter, BattleScene scene)
            {
                // This buff makes the enemy visible on the map whatever the eyes would report.
                if (enemy.BuffManager.HasBuffSlot(DataConfig.Battle.MiniMapVisibleBuffTemplateId))
                {
                    return true;
                }
                // Any stops at the first eye that sees the enemy.
                return m_eyes.Values.Any(eye => eye.CanSeeEnemy(enemy, localCharacter, scene));
            }
        }

        #endregion

        #region class UIMapEye

        /// <summary>
        /// One field of view that can reveal enemies on the minimap. The transform is looked up
        /// once at construction and reused for every check.
        /// </summary>
        class UIMapEye
        {
            readonly InBattleDirector m_director;
            readonly FieldOfView m_fov;
            readonly Entity m_entity;
            readonly Transform m_transform;

            public UIMapEye(InBattleDirector director, FieldOfView fov)
            {
                m_director = director;
                m_fov = fov;
                m_entity = fov.Entity;
                m_transform = fov.Entity.FindComponent<Transform>();
            }

            /// <summary>
            /// Characters on the other side never count as eyes. The local character uses the
            /// screen-or-radius test, and an item that holds a cheese that has a transporter sees
            /// nothing. Every other eye uses plain distance. For example, radius 5 with the enemy
            /// at distance 4 gives 16 &lt;= 25, which is visible.
            /// </summary>
            public bool CanSeeEnemy(Character enemy, Character localCharacter, BattleScene scene)
            {
                var ep = enemy.Transform.GetPawnPosition();
                if (m_entity is Character)
                {
                    var character = (Character)m_entity;
                    if (character.IsCat != localCharacter.IsCat)
                    {
                        return false;
                    }
                    if (character.IsLocalCharacter)
                    {
                        return m_director.CharacterInScreen(localCharacter.FieldOfView.Radius, enemy, scene);
                    }
                }
                else if (m_entity is Item)
                {
                    var item = (Item)m_entity;
                    if (item.Cheese != null && item.Cheese.Transporter != null)
                    {
                        return false;
                    }
                }
                return (m_transform.GetPawnPosition() - ep).sqrMagnitude <= m_fov.Radius * m_fov.Radius;
            }
        }

        #endregion

        #region Fields

        BattleUser m_user;
        UIMapEyes m_eyes;

        IDisposable m_characterAbLocker;
        IDisposable m_battleAbLocker;

        /// <summary>
        /// Null means no ring is active. Set by the event handlers and read by
        /// UpdateWindowPerFrame.
        /// </summary>
        AnnulusType? m_annulusType;
        /// <summary>
        /// Only non-null while the local character owns a tire item.
        /// </summary>
        Tire m_tire;

        InBattleWindow m_window;

        /// <summary>
        /// Interval in seconds between long refreshes: statistics, team score, remaining time,
        /// player scores and scene resources.
        /// </summary>
        [SerializeField]
        float m_longUpdateCD = 0.5f;
        /// <summary>
        /// Interval in seconds between short refreshes: enemy warning, perception arrows and
        /// minimap icons.
        /// </summary>
        [SerializeField]
        float m_shortUpdateCD = 0.1f;

        /// <summary>
        /// Time of the last move command actually sent, used to throttle moves in InputCommands.
        /// </summary>
        float m_lastMoveCommandInputTime;
        float m_frameDeltaTime;
        int m_frameCount;

        /// <summary>
        /// Set only when the local character's skill is a Tunnel.
        /// </summary>
        Tunnel m_tunnel;

        #endregion

        #region (quick)references

        /// <summary>
        /// These properties read through m_user on every call, so they always reflect the user's
        /// current scene, managers and local player or character.
        /// </summary>
        Simulator Simulator
        {
            get
            {
                return m_user.Simulator;
            }
        }

        BattleScene Scene
        {
            get
            {
                return m_user.Scene;
            }
        }

        CommandManager CommandManager
        {
            get
            {
                return m_user.CommandManager;
            }
        }

        Player LocalPlayer
        {
            get
            {
                return m_user.LocalPlayer;
            }
        }

        Character LocalCharacter
        {
            get
            {
                return m_user.LocalCharacter;
            }
        }
        #endregion

    }
}

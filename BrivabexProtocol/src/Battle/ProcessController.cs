/*
 * Drives a match through waiting for connections, choosing characters, running and closing; a
 * connection timeout goes straight from waiting to closing. On the server, OnUpdate decides each
 * transition from the clock and player status and applies an event for it. OnEventApplied performs
 * the state change and raises OnGamedStarted or OnGamedOver. OnStart fills the scene with element
 * and player entities, and a CreatePlayerCommand can add more players. The read-only properties
 * and CreateGameResult derive timers, scores and the result from the current snapshot.
 */
using System;
using System.Linq;

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// 流程控制器。
    /// </summary>
    public sealed class ProcessController : BattleComponent
    {
        /// <summary>
        /// 一个代理，用于呈现游戏开始事件。
        /// </summary>
        public delegate void GamedStartedEventHandler();

        /// <summary>
        /// 将发生游戏开始。
        /// </summary>
        public event GamedStartedEventHandler OnGamedStarted;

        /// <summary>
        /// 一个代理，用于呈现游戏结束事件。
        /// </summary>
        public delegate void GamedOverEventHandler();

        /// <summary>
        /// 将发生游戏结束。
        /// </summary>
        public event GamedOverEventHandler OnGamedOver;

        /// <inheritdoc/>
        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Only the server gives State a value here; on a client this method sets no state.
            if (IsServer)
            {
                // The connection deadline is the current time plus PlayerConnectionDuration.
                State = new WaitingPlayerConnectionSnapshot { StopTime = Simulator.Time + DataConfig.Battle.PlayerConnectionDuration };
            }

            // Updates must run for OnUpdate to advance the timed states.
            IsUpdateEnabled = true;
        }

        /// <inheritdoc/>
        protected override void OnStart()
        {
            base.OnStart();

            if (IsServer)
            {
                // An entity is created for each element in the scene template, then one for each
                // configured player.
                foreach (var element in Scene.Template.Elements.GetElements())
                {
                    Scene.ApplyEvent(Scene.CreateEntityCreatedEvent(new SceneElementSettings { ElementId = element.Id }));
                }

                // When the settings have no player list, no player entities are created here.
                if (GameManager.TheSettings.Players != null)
                {
                    foreach (var player in GameManager.TheSettings.Players)
                    {
                        Scene.ApplyEvent(Scene.CreateEntityCreatedEvent(player));
                    }
                }
            }
        }

        /// <inheritdoc/>
        protected override void OnUpdate()
        {
            base.OnUpdate();

            if (IsServer)
            {
                switch (State)
                {
                    case WaitingPlayerConnectionSnapshot waiting:
                        // A missing player list counts as 0, so with no expected players the
                        // connected count (at least 0) meets the target at once and character
                        // choosing starts on the first update.
                        var playerCount = GameManager.TheSettings.Players?.Length ?? 0;
                        var connectedPlayerCount = Scene.Players.Count(p => p.ConnectionManager.IsConnected);
                        // The connection check comes before the deadline check, so a match whose
                        // players are all connected at the deadline still moves on rather than
                        // timing out.
                        if (connectedPlayerCount >= playerCount)
                        {
                            ApplyEvent(new CharacterChoosingStartedEvent { StopTime = Simulator.Time + DataConfig.Battle.ChooseCharacterDuration });
                        }
                        else if (Simulator.Time > waiting.StopTime)
                        {
                            ApplyEvent(new PlayerConnectionTimeoutedEvent());
                        }
                        break;

                    case ChoosingCharacterSnapshot choosing:
                        // Choosing ends when its deadline passes or, with TestCharacters on, as
                        // soon as every player has a current character. All is true for an empty
                        // player list, so no players also starts the game.
                        if (Simulator.Time > choosing.StopTime || (Scene.TheSettings.TestCharacters && Scene.Players.All(p => p.CharacterManager.CurrentCharacter != null)))
                        {
                            // The running deadline is the current time plus GameTotalDuration.
                            ApplyEvent(new GameStartedEvent { StopTime = Simulator.Time + DataConfig.Battle.GameTotalDuration });
                        }
                        break;

                    case RunningSnapshot running:
                        // Passing the running deadline applies GameOverEvent, which closes the
                        // match.
                        if (Simulator.Time > running.StopTime) ApplyEvent(new GameOverEvent());
                        break;
                }
            }
        }

        /// <summary>
        /// 收到命令。
        /// </summary>
        /// <param name="args"></param>
        protected override void OnCommandReceived(Command.IArgs args)
        {
            base.OnCommandReceived(args);

            switch (args)
            {
                // The player entity is created first. With AutoConnect set, the new player is
                // found by the event's EntityId and marked connected; First throws if no player
                // carries that id.
                case CreatePlayerCommand cmd:
                    var evt = Scene.CreateEntityCreatedEvent(cmd.PlayerSettings);
                    Scene.ApplyEvent(evt);
                    if (cmd.AutoConnect)
                    {
                        var player = Scene.Players.First(p => p.Id == evt.EntityId);
                        player.ConnectionManager.ApplyEvent(new PlayerConnectedEvent());
                    }
                    break;
            }
        }

        /// <inheritdoc/>
        protected override void OnEventApplied(Event.IArgs args)
        {
            base.OnEventApplied(args);

            // Only the events listed for the current state change anything, and any other event
            // applied in that state is ignored.
            switch (State)
            {
                case WaitingPlayerConnectionSnapshot waiting:
                    switch (args)
                    {
                        case CharacterChoosingStartedEvent cse:
                            State = new ChoosingCharacterSnapshot
                            {
                                StopTime = cse.StopTime,
                            };
                            break;

                        // A connection timeout closes the match with ConnectionTimeout set, which
                        // IsConnectionTimeout and CreateGameResult read.
                        case PlayerConnectionTimeoutedEvent pct:
                            State = new ClosingSnapshot
                            {
                                ConnectionTimeout = true,
                            };
                            OnGamedOver?.Invoke();
                            break;
                    }
                    break;

                case ChoosingCharacterSnapshot choosing:
                    switch (args)
                    {
                        // The running deadline is copied from the event, so every party that
                        // applies the event gets the same StopTime.
                        case GameStartedEvent gse:
                            State = new RunningSnapshot
                            {
                                StopTime = gse.StopTime,
                            };
                            OnGamedStarted?.Invoke();
                            break;
                    }
                    break;

                case RunningSnapshot _:
                    switch (args)
                    {
                        case GameOverEvent gov:
                            // A normal game over closes the match without setting
                            // ConnectionTimeout.
                            State = new ClosingSnapshot();
                            OnGamedOver?.Invoke();
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// 是否正在等待玩家的连接。
        /// </summary>
        public bool IsWaitingForConnections => State is WaitingPlayerConnectionSnapshot;

        /// <summary>
        /// 是否正在选择角色。
        /// </summary>
        public bool IsChoosingCharacters => State is ChoosingCharacterSnapshot;

        /// <summary>
        /// 游戏是否已经开始。
        /// </summary>
        public bool IsGameStarted => State is RunningSnapshot || State is ClosingSnapshot;

        /// <summary>
        /// 游戏是否已经结束。
        /// </summary>
        public bool IsGameOver => State is ClosingSnapshot;

        /// <summary>
        /// 游戏是否是因玩家连接超时而提前结束。
        /// </summary>
        public bool IsConnectionTimeout => State is ClosingSnapshot snapshot && snapshot.ConnectionTimeout;

        /// <summary>
        /// 已耗用的时间（单位：毫秒）。
        /// </summary>
        public uint ElapsedTime => State is RunningSnapshot rs ? MathUtils.SafeSub(Simulator.Time, MathUtils.SafeSub(rs.StopTime, DataConfig.Battle.GameTotalDuration)) : 0;

        /// <summary>
        /// 剩余的时间（单位：毫秒）。
        /// </summary>
        public uint RemainingTime
        {
            // While waiting, choosing or running, this is that state's StopTime minus the current
            // time.
            get
            {
                switch (State)
                {
                    case WaitingPlayerConnectionSnapshot waiting:
                        return MathUtils.SafeSub(waiting.StopTime, Simulator.Time);

                    case ChoosingCharacterSnapshot choosing:
                        return MathUtils.SafeSub(choosing.StopTime, Simulator.Time);

                    case RunningSnapshot running:
                        return MathUtils.SafeSub(running.StopTime, Simulator.Time);
                }

                // With no timed state, such as closing or no state at all, the full
                // GameTotalDuration is returned.
                return DataConfig.Battle.GameTotalDuration;
            }
        }

        /// <summary>
        /// 猫咪得分。
        /// </summary>
        public uint CatScore => (uint)Scene.Players.Where(p => p.IsCat).Sum(p => p.ScoreManager.TeamScore);

        /// <summary>
        /// 老鼠得分。
        /// </summary>
        public uint MouseScore => (uint)Scene.Players.Where(p => !p.IsCat).Sum(p => p.ScoreManager.TeamScore);

        /// <summary>
        /// 创建一个游戏结果。
        /// </summary>
        /// <returns></returns>
        public GameResult CreateGameResult()
        {
            // A result read before the match closes is typed Exception; a closed match is typed
            // either ConnectionTimeout or Complete.
            var result = new GameResult();
            if (!IsGameOver) result.Type = GameResultType.Exception;
            else if (IsConnectionTimeout) result.Type = GameResultType.ConnectionTimeout;
            else
            {
                result.Type = GameResultType.Complete;
                // Per-player scores are filled in only for a completed match; the other two result
                // types carry none.
                result.PlayerScores = Scene.Players.Select(p => new GameResult.PlayerScore
                {
                    UserId = p.UserId,
                    IsAI = p.IsAI,
                    Score = p.ScoreManager.Score,
                    TeamScore = p.ScoreManager.TeamScore,
                }).ToArray();
            }
            return result;
        }
    }
}

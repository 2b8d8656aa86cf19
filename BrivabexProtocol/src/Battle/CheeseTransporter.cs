/*
 * Drives a character's carrying of a cheese as a two-state machine, not carrying and carrying,
 * where both snapshots hold the modifiable can-carry flag. On the server, collisions start a carry
 * when the character touches an eligible cheese and complete it when a carrying character touches
 * a storage spot. An abort command or the character's death ends the carry and throws the cheese
 * away. Each outcome is issued as events to this component, the cheese, the speed modifier and the
 * scene, and the state itself only switches in OnEventApplied. The carried cheese is found from
 * the id in the carrying snapshot and cached.
 */
using System;
using System.Linq;
using Brivabex.Physics;
using Brivabex.Protocol.Battle.Physics;

namespace Brivabex.Protocol.Battle
{
  /// <summary>
  /// 运送奶酪状态
  /// </summary>
  [ProtoSharp.ProtoMessage]
  public class CheeseTransporterSnapshot : ComponentSnapshot.IArgs
  {
    /// <summary>
    /// 是否可以运送奶酪
    /// </summary>
    [ProtoSharp.ProtoField(1)]
    public ChangableBooleanProperty CanTransportCheese;
  }

  /// <summary>
  /// 未运送奶酪状态
  /// </summary>
  [ProtoSharp.ProtoMessage]
  public class NotTransportingCheeseSnapshot : CheeseTransporterSnapshot
  { }

  /// <summary>
  /// 运送奶酪状态
  /// </summary>
  [ProtoSharp.ProtoMessage]
  public class TransportingCheeseSnapshot : CheeseTransporterSnapshot
  {
    /// <summary>
    /// 被运送的奶酪实体编号
    /// </summary>
    [ProtoSharp.ProtoField(1)]
    public uint CheeseEntityId;
  }

  /// <summary>
  /// 中止运送奶酪命令
  /// </summary>
  [ProtoSharp.ProtoMessage]
  public class AbortTransportingCheeseCommand : Command.IArgs
  {
  }

  /// <summary>
  /// 开始运送奶酪事件
  /// </summary>
  [ProtoSharp.ProtoMessage]
  public class CheeseTransportStartedEvent : Event.IArgs
  {
    /// <summary>
    /// 运送者实体编号
    /// </summary>
    [ProtoSharp.ProtoField(1)]
    public uint TransporterEntityId;

    /// <summary>
    /// 奶酪实体编号
    /// </summary>
    [ProtoSharp.ProtoField(2)]
    public uint CheeseEntityId;
  }

  /// <summary>
  /// 中止运送奶酪事件
  /// </summary>
  [ProtoSharp.ProtoMessage]
  public class CheeseTransportAbortedEvent : Event.IArgs
  {
    /// <summary>
    /// 中止者实体编号
    /// </summary>
    [ProtoSharp.ProtoField(1, Rule = ProtoSharp.ProtoFieldRule.Optional)]
    public uint? InterrupterEntityId;
  }

  /// <summary>
  /// 结束运送奶酪事件
  /// </summary>
  [ProtoSharp.ProtoMessage]
  public class CheeseTransportCompletedEvent : Event.IArgs
  {
    /// <summary>
    /// 运送者实体编号
    /// </summary>
    [ProtoSharp.ProtoField(1)]
    public uint TransporterEntityId;

    /// <summary>
    /// 奶酪实体编号
    /// </summary>
    [ProtoSharp.ProtoField(2)]
    public uint CheeseEntityId;

    /// <summary>
    /// 仓库位实体编号
    /// </summary>
    [ProtoSharp.ProtoField(3)]
    public uint StorageSpotEntityId;
  }

  /// <summary>
  /// 是否可以运送奶酪发生变化事件
  /// </summary>
  [ProtoSharp.ProtoMessage]
  public class CanTransportCheeseChangedEvent : ChangableBooleanPropertyChangedEvent
  {
  }

  /// <summary>
  /// 取消是否可以运送奶酪变化事件
  /// </summary>
  [ProtoSharp.ProtoMessage]
  public class CanTransportCheeseCancelChangedEvent : ChangableBooleanPropertyCancelChangedEvent
  {
  }

  /// <summary>
  /// 奶酪运送器
  /// </summary>
  public sealed class CheeseTransporter : CharacterComponent, IAbortable
  {
    /// <summary>
    /// 运送事件处理程序
    /// </summary>
    /// <param name="sender">运送器</param>
    /// <param name="cheese">奶酪</param>
    public delegate void TransportEventHandler(CheeseTransporter sender, Cheese cheese);

    /// <summary>
    /// 运送开始事件
    /// </summary>
    public event TransportEventHandler OnTransportStarted;

    /// <summary>
    /// 运送中止事件
    /// </summary>
    public event TransportEventHandler OnTransportAborted;

    /// <summary>
    /// 运送完成事件
    /// </summary>
    public TransportEventHandler OnTransportCompleted;

    /// <summary>
    /// Cache for the carried cheese; it is built in OnInitialize and read through the Cheese
    /// property.
    /// </summary>
    private CachedProperty<Cheese> m_cheese;

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void OnInitialize()
    {
      base.OnInitialize();
      // The first lambda tells whether a held value still fits the state: null while not carrying,
      // otherwise the cheese whose id equals CheeseEntityId. The second lambda produces the value
      // from the scene.
      m_cheese = new CachedProperty<Cheese>(v =>
      {
        var transportingState = State as TransportingCheeseSnapshot;
        if (transportingState == null)
          return v == null;
        return v != null && v.Id.Value == transportingState.CheeseEntityId;
      }, () =>
      {
        var transportingState = State as TransportingCheeseSnapshot;
        if (transportingState == null)
          return null;
        // First throws InvalidOperationException if no cheese in the scene has that id.
        return Scene.Cheeses.First(c => c.Entity.Id == (InstanceId)transportingState.CheeseEntityId);
      });
      // Every character starts not carrying, with the flag's base value true, so only modifiers
      // can turn carrying off.
      State = new NotTransportingCheeseSnapshot
      {
        CanTransportCheese = new ChangableBooleanProperty
        {
          BaseValue = true
        }
      };
    }

    /// <summary>
    /// 开始
    /// </summary>
    protected override void OnStart()
    {
      base.OnStart();
      if (IsServer) // only on server
      {
        // These are server-only subscriptions; OnDestroy removes the same three handlers under the
        // same check.
        Life.OnDied += Life_OnDied;

        // Handling both enter and stay retries the pickup and drop-off checks while contact lasts,
        // so a character that becomes eligible while already touching a cheese or spot still acts.
        Collider.OnCollisionEnter += OnCollisionEnterOrStay;
        Collider.OnCollisionStay += OnCollisionEnterOrStay;
      }
    }

    private void OnCollisionEnterOrStay(Collider other)
    {
      if (IsServer)
      {
        switch (State)
        {
        case NotTransportingCheeseSnapshot es:
        {
          Cheese t;
          // This is null unless the other entity is an Item whose role is a Cheese.
          var source = (other.Entity as Item)?.Role as Cheese;
          // The order matters: CanBeTransported is only reached after source is known to be
          // non-null, and t is assigned only then.
          if (CanTransportCheese() && source != null && (t = source).CanBeTransported(this))
          {
            var e = new CheeseTransportStartedEvent
            {
              CheeseEntityId = other.Entity.Id.Value,
              TransporterEntityId = Entity.Id.Value
            };
            // The switch to carrying happens when OnEventApplied handles this event; the cheese
            // gets the same event and then starts following this character.
            ApplyEvent(e);
            // The speed modifier is keyed by this component's Id, so the cancel events on
            // completion and abort remove exactly this modifier.
            var motionArgs = new MaxSpeedChangedEvent
            {
              ModifierId = (uint) Id,
              ModifierType = ChangableFloatProperty.ModifierType.PercentOffset,
              ModifierValue = DataConfig.Battle.TransportCheeseSpeedOffset
            };
            Motion.ApplyEvent(motionArgs);
            t.ApplyEvent(e);
            t.Motion.ApplyItemFollowMotionStartedEvent(Entity);
          }
          break;
        }
        case TransportingCheeseSnapshot es:
        {
          var spot = (other.Entity as SceneElement)?.Role as CheeseStorageSpot;
          if (spot != null)
          {
            // Read before ApplyEvent below, because once the state becomes not carrying the Cheese
            // property yields null.
            var t = Cheese;
            var e = new CheeseTransportCompletedEvent
            {
              CheeseEntityId = es.CheeseEntityId,
              TransporterEntityId = Entity.Id.Value,
              StorageSpotEntityId = spot.Entity.Id.Value
            };
            ApplyEvent(e);
            var motionArgs = new MaxSpeedCancelChangedEvent
            {
              ModifierId = (uint) Id
            };
            Motion.ApplyEvent(motionArgs);
            t.ApplyEvent(e);
            // After the completion event, the cheese entity is removed from the scene and a team
            // score event with IsCat false is applied.
            Scene.ApplyEvent(Scene.CreateEntityRemovedEvent(t.Entity.Id));
            Player.ScoreManager.ApplyEvent(new TeamScoreChangedEvent {IsCat = false});
          }
          break;
        }
        }
      }
    }

    /// <summary>
    /// 结束
    /// </summary>
    protected override void OnDestroy()
    {
      if (IsServer) // only on server
      {
        Life.OnDied -= Life_OnDied;
        Collider.OnCollisionEnter -= OnCollisionEnterOrStay;
        Collider.OnCollisionStay -= OnCollisionEnterOrStay;
      }

      base.OnDestroy();
    }

    /// <summary>
    /// 命令处理时
    /// </summary>
    /// <param name="args">命令</param>
    protected override void OnCommandReceived(Command.IArgs args)
    {
      base.OnCommandReceived(args);
      // The abort command acts only on the server and only while carrying; otherwise it is
      // ignored.
      if (IsServer) // only on server
      {
        var transportingState = State as TransportingCheeseSnapshot;
        if (transportingState != null)
        {
          switch (args)
          {
          case AbortTransportingCheeseCommand cmd:
            // The character passed as interrupter is this character itself, so its own id is
            // recorded.
            if (CanAbortTransportCheese())
              ApplyTransportAbortedEvent(Character);
            break;
          }
        }
      }
    }

    /// <summary>
    /// Ends a carry and throws the cheese. If interrupter is null, InterrupterEntityId stays empty,
    /// and a given velocity replaces the computed throw. Call it only while carrying, since Cheese
    /// is dereferenced.
    /// </summary>
    internal void ApplyTransportAbortedEvent(Character interrupter, Vector2D? velocity = null)
    {
      // Captured before ApplyEvent for the same reason as on the completion path.
      var anotherEntity = Cheese;
      var e = new CheeseTransportAbortedEvent
      {
        InterrupterEntityId = interrupter?.Id.Value
      };
      ApplyEvent(e);
      anotherEntity.ApplyEvent(e);
      var motionArgs = new MaxSpeedCancelChangedEvent
      {
        ModifierId = (uint) Id
      };
      Motion.ApplyEvent(motionArgs);

      if (velocity == null) // 目标方向的反方向偏移一个指定角度，抛出一段距离
      {
        var rotAngle = Transform.RotationAngle + 180;
        // For example, facing 90 with a throw angle of 30 gives a random angle between 240 and
        // 300, behind the character.
        rotAngle = Random.Range(rotAngle - DataConfig.Battle.AbortCheeseTransportThrowAngle, rotAngle + DataConfig.Battle.AbortCheeseTransportThrowAngle);
        // The initial speed comes from the configured throw distance and CheeseDecelertion, the
        // same deceleration later passed to the momentum motion.
        var speed = MathUtils.CalculateSpeed(DataConfig.Battle.AbortCheeseTransportThrowDistance, DataConfig.Battle.CheeseDecelertion);
        velocity = MathUtils.GetRotationDirection(rotAngle) * speed;
      }

      // The cheese first stops following. If its circle collider overlaps the block layer, it is
      // teleported to the solved position, keeping its rotation, before the momentum motion
      // starts.
      anotherEntity.Motion.ApplyItemIdleMotionStartedEvent();
      var blockLayerPosition = CollisionSolver.SolvePosition(anotherEntity.CircleCollider, ItemMotionController.BlockLayerMask, out bool hasCollision);
      if (hasCollision)
        anotherEntity.Transform.ApplyTransformTeleportedEvent(blockLayerPosition, anotherEntity.Transform.RotationAngle);
      anotherEntity.Motion.ApplyItemMomentumMotionStartedEvent(velocity.Value, DataConfig.Battle.CheeseDecelertion);
    }

    /// <summary>
    /// 状态应用时
    /// </summary>
    /// <param name="args">状态</param>
    protected override void OnEventApplied(Event.IArgs args)
    {
      base.OnEventApplied(args);
      // There is no IsServer guard here, so state changes follow the events wherever they are
      // applied.
      switch (State)
      {
      case NotTransportingCheeseSnapshot notTransportingState:
      {
        var es = notTransportingState;
        switch (args)
        {
        case CheeseTransportStartedEvent e:
          // The state switches before the handler runs, so Cheese resolves to the new cheese
          // inside OnTransportStarted.
          GotoTransportingState(es, e);
          OnTransportStarted?.Invoke(this, Cheese);
          break;
        case CanTransportCheeseChangedEvent e:
          // Modifier changes go to the same property object in either state.
          es.CanTransportCheese.AddModifier(new InstanceId(e.ModifierId), e.ModifierValue);
          break;
        case CanTransportCheeseCancelChangedEvent e:
          es.CanTransportCheese.RemoveModifier(new InstanceId(e.ModifierId));
          break;
        default:
          // Any event not listed for the current state throws, for example a completion event
          // while not carrying.
          throw new NotSupportedException();
        }
        break;
      }
      case TransportingCheeseSnapshot transportingState:
      {
        var es = transportingState;
        switch (args)
        {
        case CheeseTransportAbortedEvent e:
          {
            // Captured before the state switch, because Cheese becomes null afterwards; handlers
            // get the cheese that was carried.
            var c = Cheese;
            GotoNotTransportingState(es);
            OnTransportAborted?.Invoke(this, c);
          }
          break;
        case CheeseTransportCompletedEvent e:
          {
            var c = Cheese;
            GotoNotTransportingState(es);
            OnTransportCompleted?.Invoke(this, c);
          }
          break;
        case CanTransportCheeseChangedEvent e:
          es.CanTransportCheese.AddModifier(new InstanceId(e.ModifierId), e.ModifierValue);
          break;
        case CanTransportCheeseCancelChangedEvent e:
          es.CanTransportCheese.RemoveModifier(new InstanceId(e.ModifierId));
          break;
        default:
          throw new NotSupportedException();
        }
        break;
      }
      default:
        // Any snapshot other than the two carry states is unsupported.
        throw new NotSupportedException();
      }
    }

    /// <summary>
    /// Reuses the existing CanTransportCheese object, so modifiers added in one state survive the
    /// switch.
    /// </summary>
    private void GotoNotTransportingState(TransportingCheeseSnapshot state)
    {
      State = new NotTransportingCheeseSnapshot
      {
        CanTransportCheese = state.CanTransportCheese
      };
    }

    private void GotoTransportingState(NotTransportingCheeseSnapshot state, CheeseTransportStartedEvent e)
    {
      State = new TransportingCheeseSnapshot
      {
        CanTransportCheese = state.CanTransportCheese,
        CheeseEntityId = e.CheeseEntityId,
      };
    }

    /// <summary>
    /// On death while carrying, the killer is recorded as interrupter and the cheese is thrown with
    /// the computed velocity.
    /// </summary>
    private void Life_OnDied(LifeManager sender, Character killer, DiedEvent.DeathReason reason)
    {
      var transportingState = State as TransportingCheeseSnapshot;
      if (transportingState != null)
        ApplyTransportAbortedEvent(killer);
    }

    /// <summary>
    /// 是否可以运送奶酪
    /// </summary>
    public bool CanTransportCheese()
    {
      var notTransportingState = State as NotTransportingCheeseSnapshot;
      // Every condition must hold: game started and not over, alive, not carrying, not carrying a
      // time bomb, not driving, no character or player skill in use, able to move, and the flag
      // computing to true. A missing player skill counts as not in use.
      return GameManager.ProcessController.IsGameStarted && !GameManager.ProcessController.IsGameOver
        && Life.IsAlive && notTransportingState != null && !TimeBombTransporter.IsTransportingTimeBomb
        && !VehicleDriver.IsDriving && !CharacterSkill.IsBeingUsed && (PlayerSkill == null || !PlayerSkill.IsBeingUsed) 
        && Motion.CanMove() && notTransportingState.CanTransportCheese.CalculateValue();
    }

    /// <summary>
    /// 是否可以中止运送奶酪
    /// </summary>
    public bool CanAbortTransportCheese()
    {
      // Aborting needs a started game that is not over, a living character and the carrying state.
      return GameManager.ProcessController.IsGameStarted && !GameManager.ProcessController.IsGameOver
        && Life.IsAlive && State is TransportingCheeseSnapshot;
    }

    /// <summary>
    /// 所运送的奶酪
    /// </summary>
    public Cheese Cheese => m_cheese.GetValue();

    /// <summary>
    /// 是否正在运送奶酪
    /// </summary>
    public bool IsTransportingCheese => State is TransportingCheeseSnapshot;

    /// <summary>
    /// 是否未在运送奶酪
    /// </summary>
    public bool IsNotTransportingCheese => State is NotTransportingCheeseSnapshot;

    /// <summary>
    /// Through IAbortable, the abort command and its check use the same rule that OnCommandReceived
    /// applies.
    /// </summary>
    Command.IArgs IAbortable.CreateAbortCommand()
    {
      return new AbortTransportingCheeseCommand();
    }

    bool IAbortable.CanAbort()
    {
      return CanAbortTransportCheese();
    }
  }
}

/*
 * Tracks whether a character is eating a cheese, using a state snapshot that switches between
 * NotEatingCheeseSnapshot and EatingCheeseSnapshot. On the server, collision callbacks start
 * eating when the character touches an item that carries an edible cheese. Leaving that cheese's
 * collider aborts eating, and each update completes it once simulator time passes the stored
 * completion time, then removes the cheese entity. Every transition is an event applied first to
 * this component and then to the cheese. OnEventApplied switches the state and raises the matching
 * public event, and Cheese is resolved from the state's entity id through a cached property.
 */
using System;
using System.Linq;
using Brivabex.Physics;
using Brivabex.Protocol.Battle.Physics;

namespace Brivabex.Protocol.Battle
{
  /// <summary>
  /// 奶酪进食器
  /// </summary>
  public sealed class CheeseEater : CharacterComponent
  {
    /// <summary>
    /// 食用事件处理程序
    /// </summary>
    /// <param name="sender">食用器</param>
    /// <param name="cheese">奶酪</param>
    public delegate void EatingEventHandler(CheeseEater sender, Cheese cheese);

    /// <summary>
    /// 食用开始事件
    /// </summary>
    public event EatingEventHandler OnEatingStarted;

    /// <summary>
    /// 食用中止事件
    /// </summary>
    public event EatingEventHandler OnEatingAborted;

    /// <summary>
    /// 食用完成事件
    /// </summary>
    public event EatingEventHandler OnEatingCompleted;

    /// <summary>
    /// Holds the cheese being eaten, rechecked against the current state so it follows state
    /// switches.
    /// </summary>
    private CachedProperty<Cheese> m_cheese;

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void OnInitialize()
    {
      base.OnInitialize();

      // The first lambda says whether the cached value still fits the state: when not eating only
      // null fits, and when eating it must be the cheese whose id is in the state. The second
      // lambda reloads it, and First throws if no scene cheese has that id.
      m_cheese = new CachedProperty<Cheese>(v =>
      {
        var eatingState = State as EatingCheeseSnapshot;
        if (eatingState == null)
          return v == null;

        return v != null && v.Id.Value == eatingState.CheeseEntityId;
      }, () =>
      {
        var eatingState = State as EatingCheeseSnapshot;
        if (eatingState == null)
          return null;

        return Scene.Cheeses.First(c => c.Entity.Id == (InstanceId)eatingState.CheeseEntityId);
      });

      // Starts in the not-eating state with a CanEatCheese base value of true; this same property
      // object is passed on at every later state switch.
      State = new NotEatingCheeseSnapshot
      {
        CanEatCheese = new ChangableBooleanProperty
        {
          BaseValue = true
        }
      };

      // Needed so OnUpdate runs and can poll for the completion time.
      IsUpdateEnabled = true;
    }

    /// <summary>
    /// 开始
    /// </summary>
    protected override void OnStart()
    {
      base.OnStart();

      if (IsServer) // only on server
      {
        // 因为可能在触发碰撞的时候奶酪才可以进食。
        // 所以需要额外监视碰撞状态，如果结束，则很有可能是状态变化导致的碰撞回弹
        Collider.OnCollisionEnter += OnCollisionEnterOrStay;
        Collider.OnCollisionStay += OnCollisionEnterOrStay;
        Collider.OnCollisionExit += OnCollisionExit;
      }
    }

    private void OnCollisionEnterOrStay(Collider other)
    {
      var eatSource = other.Entity as Item;
      // Starts eating only when this eater may eat and the touched entity is an item with a cheese
      // that can be eaten. The completion time is the current simulator time plus the template's
      // EatDuration, for example 1000 + 300 = 1300.
      if (IsServer && CanEatCheese() && eatSource != null && eatSource.Cheese != null && eatSource.Cheese.CanBeEaten())
      {
        var source = eatSource.Cheese;
        var t = (CheeseTemplate) source.ItemTemplate;
        var e = new CheeseEatingStartedEvent
        {
          CheeseEaterEntityId = Entity.Id.Value,
          CheeseEntityId = other.Entity.Id.Value,
          EatCompletionTime = Simulator.Time + t.EatDuration
        };
        // Applying the event here first switches this eater to the eating state, so CanEatCheese
        // turns false and later stay callbacks do not start eating again.
        ApplyEvent(e);
        source.ApplyEvent(e);
      }
    }

    private void OnCollisionExit(Collider other)
    {
      var eatingState = State as EatingCheeseSnapshot;
      // Exits from any collider other than the cheese being eaten are ignored.
      if (IsServer && eatingState != null && other.Entity.Id.Value == eatingState.CheeseEntityId)
      {
        ApplyCheeseEatingAbortedEvent();
      }
    }

    /// <summary>
    /// 更新
    /// </summary>
    protected override void OnUpdate()
    {
      base.OnUpdate();

      if (IsServer) // only on server
      {
        var eatingState = State as EatingCheeseSnapshot;
        // The comparison is strict, so with a completion time of 1300 eating completes only once
        // time exceeds 1300, not at 1300.
        if (eatingState != null && Simulator.Time > eatingState.EatCompletionTime)
        {
          var anotherEntity = Scene.FindEntity<Item, Cheese>((InstanceId) eatingState.CheeseEntityId);
          var e = new CheeseEatingCompletedEvent();
          // Both sides handle the completion before the cheese entity is removed from the scene.
          ApplyEvent(e);
          anotherEntity.ApplyEvent(e);
          Scene.ApplyEvent(new EntityRemovedEvent
          {
            EntityId = eatingState.CheeseEntityId
          });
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
        // Removes the same handlers that OnStart attached on the server.
        Collider.OnCollisionEnter -= OnCollisionEnterOrStay; 
        Collider.OnCollisionStay -= OnCollisionEnterOrStay;
        Collider.OnCollisionExit -= OnCollisionExit; 
      }

      base.OnDestroy();
    }

    /// <summary>
    /// 状态应用时
    /// </summary>
    /// <param name="args">状态</param>
    protected override void OnEventApplied(Event.IArgs args)
    {
      base.OnEventApplied(args);

      // Only three transitions are accepted: started while not eating, and aborted or completed
      // while eating. Any other event, or any other state, throws NotSupportedException.
      var notEatingState = State as NotEatingCheeseSnapshot;
      var eatingState = State as EatingCheeseSnapshot;
      if (notEatingState != null)
      {
        var es = notEatingState;
        switch (args)
        {
        case CheeseEatingStartedEvent e:
          GotEatingState(es, e);
          // Cheese is read after the switch, so the cached property resolves the newly set cheese
          // id.
          OnEatingStarted?.Invoke(this, Cheese);
          break;
        default:
          throw new NotSupportedException();
        }
      }
      else if (eatingState != null)
      {
        var es = eatingState;
        switch (args)
        {
        case CheeseEatingAbortedEvent e:
          {
            // The cheese is captured before the switch, because afterwards the not-eating state
            // makes Cheese resolve to null.
            var c = Cheese;
            GotoNotEatingState(es);
            OnEatingAborted?.Invoke(this, c);
          }
          break;
        case CheeseEatingCompletedEvent e:
          {
            var c = Cheese;
            GotoNotEatingState(es);
            OnEatingCompleted?.Invoke(this, c);
          }
          break;
        default:
          throw new NotSupportedException();
        }
      }
      else
      {
        throw new NotSupportedException();
      }
    }

    private void GotoNotEatingState(EatingCheeseSnapshot state)
    {
      // Passing on the existing CanEatCheese object keeps its value across eating sessions.
      State = new NotEatingCheeseSnapshot
      {
        CanEatCheese = state.CanEatCheese
      };
    }

    private void GotEatingState(NotEatingCheeseSnapshot state, CheeseEatingStartedEvent e)
    {
      // The cheese id and completion time come from the event, so every side that applies the
      // event reaches the same state.
      State = new EatingCheeseSnapshot
      {
        CanEatCheese = state.CanEatCheese,
        CheeseEntityId = e.CheeseEntityId,
        EatCompletionTime = e.EatCompletionTime,
      };
    }

    /// <summary>
    /// Called from OnCollisionExit; the cheese is read before the event clears the eating state,
    /// and the abort reaches both eater and cheese.
    /// </summary>
    internal void ApplyCheeseEatingAbortedEvent()
    {
      var anotherEntity = Cheese;
      var e = new CheeseEatingAbortedEvent();
      ApplyEvent(e);
      anotherEntity.ApplyEvent(e);
    }

    /// <summary>
    /// 是否可以食用奶酪
    /// </summary>
    public bool CanEatCheese()
    {
      var notEatingState = State as NotEatingCheeseSnapshot;
      // Eating needs a living character that is not already eating, not driving, able to move, and
      // whose calculated CanEatCheese is true.
      return Life.IsAlive && notEatingState != null && !VehicleDriver.IsDriving && Motion.CanMove() && notEatingState.CanEatCheese.CalculateValue();
    }

    /// <summary>
    /// 是否可以中止进食奶酪
    /// </summary>
    public bool CanAbortEatCheese()
    {
      // Aborting needs only a living character that is currently eating.
      return Life.IsAlive && State is EatingCheeseSnapshot;
    }

    /// <summary>
    /// 所食用的奶酪
    /// </summary>
    public Cheese Cheese => m_cheese.GetValue();

    /// <summary>
    /// 是否正在食用奶酪
    /// </summary>
    public bool IsEatingCheese => State is EatingCheeseSnapshot;

    /// <summary>
    /// 食用进度
    /// </summary>
    public float? EatingProgress
    {
      get
      {
        var eatingState = State as EatingCheeseSnapshot;
        if (eatingState != null)
        {
          // Progress is one minus the remaining time over the eat duration. For example, a
          // duration of 300 with 120 remaining gives 0.6, the result never goes below 0, and the
          // property is null when not eating.
          var time = (float) MathUtils.SafeSub(eatingState.EatCompletionTime, Simulator.Time);
          var t = ((CheeseTemplate) Cheese.ItemTemplate).EatDuration;
          return Math.Max(0, 1 - time / t);
        }
        return null;
      }
    }
  }
}

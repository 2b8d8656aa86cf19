/*
 * Defines battle items: the configuration container that groups item templates by kind, the spawn
 * settings, the Item entity built from them, and the motion and smoke-screen components attached
 * to it. Item.OnInitialize looks up the template named in ItemSettings and then adds the
 * components that template asks for. The transform, the collider and any field of view are added
 * first. The role component and, for most kinds, an ItemMotionController are added last. Motion
 * and smoke state live in each component's State snapshot and change through ApplyEvent and
 * OnEventApplied. Only the server advances movement and smoke expiry, by emitting events.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoSharp;
using Brivabex.Physics;
using Brivabex.Protocol.Battle.Physics;
using Brivabex.Protocol.Utils;

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// 道具
    /// </summary>
    [ProtoMessage]
    [XmlRoot("Items")]
    public class ItemTemplateList : DataConfigContainer<string, ItemTemplate>
    {
        /// <summary>
        /// Each item kind has its own optional list, tied to a proto field number and an XML
        /// element name. Keep the numbers stable so existing serialized data still maps to the same
        /// lists.
        /// </summary>
        [ProtoField(1, Rule = ProtoFieldRule.Optional)] [XmlElement("SPPotion")] public List<SPPotionTemplate> SPPotions;
        [ProtoField(2, Rule = ProtoFieldRule.Optional)] [XmlElement("Cheese")] public List<CheeseTemplate> Cheeses;
        [ProtoField(3, Rule = ProtoFieldRule.Optional)] [XmlElement("GluePuddle")] public List<GluePuddleTemplate> GluePuddles;
        [ProtoField(4, Rule = ProtoFieldRule.Optional)] [XmlElement("BananaPeel")] public List<BananaPeelTemplate> BananaPeels;
        [ProtoField(5, Rule = ProtoFieldRule.Optional)] [XmlElement("TimeBomb")] public List<TimeBombTemplate> TimeBombs;
        [ProtoField(6, Rule = ProtoFieldRule.Optional)] [XmlElement("SmokeScreen")] public List<SmokeScreenTemplate> SmokeScreens;
        [ProtoField(7, Rule = ProtoFieldRule.Optional)] [XmlElement("Tire")] public List<TireTemplate> Tires;
        [ProtoField(8, Rule = ProtoFieldRule.Optional)] [XmlElement("Catcher")] public List<CatcherTemplate> Catchers;
        
        /// <summary>
        /// Runs the base checks, then passes each kind's list to ValidateNotEmpty with a readable
        /// label used to identify that kind.
        /// </summary>
        public override void Validate()
        {
            base.Validate();
            SPPotions.ValidateNotEmpty("SP 药水");
            Cheeses.ValidateNotEmpty("奶酪");
            GluePuddles.ValidateNotEmpty("胶水滩");
            BananaPeels.ValidateNotEmpty("香蕉皮");
            TimeBombs.ValidateNotEmpty("定时炸弹");
            SmokeScreens.ValidateNotEmpty("烟雾");
            Tires.ValidateNotEmpty("轮胎");
            Catchers.ValidateNotEmpty("捕鼠夹");
        }

        /// <summary>
        /// Flattens the per-kind lists into one sequence in a fixed order, SP potions first and
        /// catchers last. For example, two potions, a null cheese list and one catcher give three
        /// elements: the potions, then the catcher.
        /// </summary>
        public override IEnumerable<ItemTemplate> GetElements()
        {
            var list = new List<ItemTemplate>();
            MergeElements(list, SPPotions);
            MergeElements(list, Cheeses);
            MergeElements(list, GluePuddles);
            MergeElements(list, BananaPeels);
            MergeElements(list, TimeBombs);
            MergeElements(list, SmokeScreens);
            MergeElements(list, Tires);
            MergeElements(list, Catchers);
            return list;
        }

        /// <summary>
        /// The generic constraint lets a List&lt;T&gt; of a derived template be appended to a
        /// List&lt;ItemTemplate&gt;, because List&lt;T&gt; is not covariant. A null list adds
        /// nothing.
        /// </summary>
        private static void MergeElements<T>(List<ItemTemplate> list, List<T> elements) where T : ItemTemplate
        {
            if (elements == null) return;
            foreach (var element in elements) list.Add(element);
        }

        /// <summary>
        /// Routes a template to the list for its runtime type. A null element matches no type
        /// pattern, so it falls to default and throws, as does any template kind not listed here.
        /// </summary>
        public void AddElement(ItemTemplate element)
        {
            switch (element)
            {
                case SPPotionTemplate e: AddElement(ref SPPotions, e); return;
                case CheeseTemplate e: AddElement(ref Cheeses, e); return;
                case GluePuddleTemplate e: AddElement(ref GluePuddles, e); return;
                case BananaPeelTemplate e: AddElement(ref BananaPeels, e); return;
                case TimeBombTemplate e: AddElement(ref TimeBombs, e); return;
                case SmokeScreenTemplate e: AddElement(ref SmokeScreens, e); return;
                case TireTemplate e: AddElement(ref Tires, e); return;
                case CatcherTemplate e: AddElement(ref Catchers, e); return;
                default: throw new System.NotSupportedException();
            }
        }

        /// <summary>
        /// The list is passed by ref so a null field can be replaced by a new list that is stored
        /// back into the container.
        /// </summary>
        private static void AddElement<T>(ref List<T> list, T element)
        {
            if (list == null) list = new List<T>();
            list.Add(element);
        }
    }

    /// <summary>
    /// Spawn parameters for one item. OwnerInstanceId and EndTime are optional on the wire. A smoke
    /// screen reads EndTime.Value, so it must be set for that kind, or Nullable.Value throws.
    /// </summary>
    [ProtoMessage]
    public class ItemSettings : SimulatorObject.ISettings
    {
        [ProtoField(1)] public string TemplateId;
        [ProtoField(2)] public Vector2D Position;
        [ProtoField(3)] public float RotationAngle;
        [ProtoField(4, Rule = ProtoFieldRule.Optional)] public uint? OwnerInstanceId;
        [ProtoField(5, Rule = ProtoFieldRule.Optional)] public uint? EndTime;
    }

    /// <summary>
    /// Battle entity for a placed item; its template decides which components it carries.
    /// </summary>
    public sealed class Item : BattleEntity
    {
        protected override void OnInitialize()
        {
            base.OnInitialize();
            var settings = (ItemSettings) this.Settings;
            // Without an owner id m_owner stays null. SmokeScreen dereferences Owner, so smoke
            // items need one.
            if (settings.OwnerInstanceId.HasValue)
                m_owner = Scene.FindEntity<Character>(new InstanceId(settings.OwnerInstanceId.Value));

            // A template id that is not found stops initialization with an exception naming the
            // id.
            Template = DataConfig.Items.FindElement(settings.TemplateId);
            if (Template == null)
                throw new System.InvalidOperationException($"Item '{settings.TemplateId}' not exist");

            Transform = AddComponent<Transform>(new TransformSettings()
            {
                Position = settings.Position,
                RotationAngle = settings.RotationAngle,
                IsStatic = false
            });

            // The template's collider kind decides which concrete collider is created. Both the
            // typed property and the generic Collider point at it. A null template collider leaves
            // all three null; an unknown kind throws.
            switch (Template.Collider)
            {
                case null:
                    break;

                case CircleColliderTemplate t:
                    CircleCollider = AddComponent<CircleCollider>(new CircleColliderSettings()
                    {
                        Center = new Vector2D(t.OffsetX, t.OffsetY),
                        Radius = t.Radius,
                        LayerId = (int)t.LayerId
                    });
                    Collider = CircleCollider;
                    break;

                case BoxColliderTemplate t:
                    BoxCollider = AddComponent<BoxCollider>(new BoxColliderSettings()
                    {
                        Center = new Vector2D(t.OffsetX, t.OffsetY),
                        Size = new Vector2D(t.SizeX, t.SizeY),
                        LayerId = (int)t.LayerId
                    });
                    Collider = BoxCollider;
                    break;

                default: throw new System.NotSupportedException();
            }

            // A field of view is added only for a positive ViewRadius; otherwise FieldOfView stays
            // null.
            if (Template.ViewRadius > 0)
            {
                FieldOfView = AddComponent<FieldOfView>(
                    new FieldOfViewSettings()
                    {
                        Radius = Template.ViewRadius
                    });
            }

            // Exactly one role component is added, and Role points at it. SP potions and smoke
            // screens get no motion controller, so Motion stays null for them. The other six kinds
            // also get an ItemMotionController. Both are created with null settings.
            switch (Template)
            {
                case SPPotionTemplate t: Role = SPPotion = AddComponent<SPPotion>(null); break;
                case CheeseTemplate t: Role = Cheese = AddComponent<Cheese>(null); Motion = AddComponent<ItemMotionController>(null); break;
                case GluePuddleTemplate t: Role = GluePuddle = AddComponent<GluePuddle>(null); Motion = AddComponent<ItemMotionController>(null); break;
                case TimeBombTemplate t: Role = TimeBomb = AddComponent<TimeBomb>(null); Motion = AddComponent<ItemMotionController>(null); break;
                case BananaPeelTemplate t: Role = BananaPeel = AddComponent<BananaPeel>(null); Motion = AddComponent<ItemMotionController>(null); break;
                case SmokeScreenTemplate t: Role = SmokeScreen = AddComponent<SmokeScreen>(null); break;
                case TireTemplate t: Role = Tire = AddComponent<Tire>(null); Motion = AddComponent<ItemMotionController>(null); break;
                case CatcherTemplate t: Role = Catcher = AddComponent<Catcher>(null); Motion = AddComponent<ItemMotionController>(null); break;
                default: throw new System.NotSupportedException(Template.ToString());
            }
        }

        /// <summary>
        /// Resolved once in OnInitialize from OwnerInstanceId; null when no owner id was given.
        /// </summary>
        public Character Owner => m_owner;
        private Character m_owner;

        public ItemTemplate Template { get; private set; }

        /// <summary>
        /// Role holds the single role component. Of the typed role properties, only the one
        /// matching the template kind is set; the rest stay null.
        /// </summary>
        public ItemComponent Role { get; private set; }
        public SPPotion SPPotion { get; private set; }
        public Cheese Cheese { get; private set; }
        public GluePuddle GluePuddle { get; private set; }
        public TimeBomb TimeBomb { get; private set; }
        public BananaPeel BananaPeel { get; private set; }
        public SmokeScreen SmokeScreen { get; private set; }
        public Tire Tire { get; private set; }
        public Catcher Catcher { get; private set; }

        public Transform Transform { get; private set; }

        public Collider Collider { get; private set; }
        public CircleCollider CircleCollider { get; private set; }
        public BoxCollider BoxCollider { get; private set; }

        public FieldOfView FieldOfView { get; private set; }
        public ItemMotionController Motion { get; private set; }
    }

    /// <summary>
    /// Base for item components. Each accessor forwards to the owning Item on every read, so values
    /// reflect the item's current components. The explicit cast throws if the component is attached
    /// to an entity that is not an Item.
    /// </summary>
    public abstract class ItemComponent : BattleComponent
    {
        public Item Item => (Item) Entity;
        public Character Owner => Item.Owner;
        public ItemTemplate ItemTemplate => Item.Template;

        public Transform Transform => Item.Transform;

        public Collider Collider => Item.Collider;
        public CircleCollider CircleCollider => Item.CircleCollider;
        public BoxCollider BoxCollider => Item.BoxCollider;

        public FieldOfView FieldOfView => Item.FieldOfView;
        public ItemMotionController Motion => Item.Motion;

        public ItemComponent Role => Item.Role;
        public SPPotion SPPotion => Item.SPPotion;
        public Cheese Cheese => Item.Cheese;
        public GluePuddle GluePuddle => Item.GluePuddle;
        public TimeBomb TimeBomb => Item.TimeBomb;
        public BananaPeel BananaPeel => Item.BananaPeel;
        public SmokeScreen SmokeScreen => Item.SmokeScreen;
        public Tire Tire => Item.Tire;
        public Catcher Catcher => Item.Catcher;
    }

    #region ItemMotionController

    /// <summary>
    /// Idle state: no data, and OnUpdate does nothing for it.
    /// </summary>
    [ProtoMessage]
    public class ItemIdleMotionSnapshot : ComponentSnapshot.IArgs
    {
    }

    /// <summary>
    /// Follow state: movement is left to the Transform's follow target, so only the target id is
    /// kept here.
    /// </summary>
    [ProtoMessage]
    public class ItemFollowMotionSnapshot : ComponentSnapshot.IArgs
    {
        [ProtoField(1)] public uint FollowTargetEntityId;
    }

    /// <summary>
    /// Linear state keeps only the stop time; the velocity itself lives on the Transform.
    /// </summary>
    [ProtoMessage]
    public class ItemLinearMotionSnapshot : ComponentSnapshot.IArgs
    {
        [ProtoField(1)] public uint StopTime;
    }

    /// <summary>
    /// Momentum state keeps the drag applied each server tick to slow the Transform's velocity.
    /// </summary>
    [ProtoMessage]
    public class ItemMomentumMotionSnapshot : ComponentSnapshot.IArgs
    {
        [ProtoField(1)] public float Drag;
    }


    /// <summary>
    /// Each started event below, once applied, replaces State with the matching snapshot in
    /// OnEventApplied.
    /// </summary>
    [ProtoMessage]
    public class ItemIdleMotionStartedEvent : Event.IArgs
    {
    }

    [ProtoMessage]
    public class ItemFollowMotionStartedEvent : Event.IArgs
    {
        [ProtoField(1)] public uint FollowTargetEntityId;
    }

    /// <summary>
    /// Carries the start velocity so the server can set it on the Transform; the snapshot keeps
    /// only StopTime.
    /// </summary>
    [ProtoMessage]
    public class ItemLinearMotionStartedEvent : Event.IArgs
    {
        [ProtoField(1)] public Vector2D Velocity;
        [ProtoField(2)] public uint StopTime;
    }

    /// <summary>
    /// Carries the start velocity and drag; only the drag is kept in the snapshot.
    /// </summary>
    [ProtoMessage]
    public class ItemMomentumMotionStartedEvent : Event.IArgs
    {
        [ProtoField(1)] public Vector2D Velocity;
        [ProtoField(2)] public float Drag;
    }


    /// <summary>
    /// State machine for item movement with four states: idle, follow, linear and momentum.
    /// </summary>
    public sealed class ItemMotionController : ItemComponent
    {
        /// <summary>
        /// XOR flips the OneWayPassage bit in the blockable-element mask. If that mask includes
        /// one-way passages, they therefore stop blocking item movement.
        /// </summary>
        public static readonly int BlockLayerMask =
            CollisionLayerUtils.GetBlockableElementMask() ^
            CollisionLayerUtils.GetMask(CollisionLayer.OneWayPassage);

        public delegate void ItemIdleEventHandler (ItemMotionController sender);
        /// <summary>
        /// Raised whenever the idle event is applied, including when server updates end a linear or
        /// momentum motion.
        /// </summary>
        public event ItemIdleEventHandler OnItemIdleStarted;

        /// <summary>
        /// Every item with a controller starts idle and receives updates.
        /// </summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();
            State = new ItemIdleMotionSnapshot();
            IsUpdateEnabled = true;
        }

        /// <summary>
        /// Only the server moves items. On other instances the state changes only through applied
        /// events. Idle and follow states do nothing here.
        /// </summary>
        protected override void OnUpdate()
        {
            base.OnUpdate();
            if (IsServer)
            {
                switch (State)
                {
                    case ItemLinearMotionSnapshot s: OnUpdate_LinearMotion(s); break;
                    case ItemMomentumMotionSnapshot s: OnUpdate_MomentumMotion(s); break; // 物品属性，动量式运动
                }
            }
        }

        /// <summary>
        /// Uses a strict comparison, so the item still moves on the tick where Time equals
        /// StopTime. After that it zeroes the velocity and goes idle.
        /// </summary>
        private void OnUpdate_LinearMotion(ItemLinearMotionSnapshot s)
        {
            if (Simulator.Time > s.StopTime) // 线性运动一结束，就转为闲置状态，保证线性运动的准确性
            {
                Transform.ApplyEvent(new TransformVelocityChangedEvent() { Velocity = Vector2D.Zero });
                ApplyEvent(new ItemIdleMotionStartedEvent());
            }
            else
            {
                var velocity = Transform.Velocity;
                // Bounce solving may reflect the velocity, so it is passed by ref and the possibly
                // changed value is applied.
                var newPosition = CollisionSolver.Solve(
                    CircleCollider, Simulator.DeltaTime, Transform.Position, CollisionSolver.SolveType.Bounce, ref velocity, BlockLayerMask);
                ApplyTransformEvents(newPosition, velocity, Vector2D.Zero);
            }
        }

        /// <summary>
        /// Per tick, speed drops along the direction of travel by Drag * DeltaTime / 1000, capped
        /// at the current speed so the velocity never reverses. For example, speed 5, drag 10 and a
        /// 100 ms tick give a drop of 1, so the new speed is 4. At speed 0.5 the drop is capped at
        /// 0.5, leaving 0.
        /// </summary>
        private void OnUpdate_MomentumMotion(ItemMomentumMotionSnapshot s)
        {
            // 计算新速度
            Vector2D newVelocity;
            Vector2D newAcceleration; // 加速度

            var speed = Transform.Velocity.Length();
            // Speeds at or below 0.001 are treated as stopped, avoiding Normalize on a near-zero
            // vector.
            if (speed > 0.001f)
            {
                // 计算加速度
                newAcceleration = -1f * Vector2D.Normalize(Transform.Velocity) *
                                  System.Math.Min(speed, s.Drag * Simulator.DeltaTime / 1000f);
                // 计算新速度
                newVelocity = Transform.Velocity + newAcceleration;
            }
            else
            {
                // 静止状态
                newVelocity = Vector2D.Zero;
                newAcceleration = Vector2D.Zero;
            }

            // 计算新位置
            var newPosition = CollisionSolver.Solve(
                CircleCollider, Simulator.DeltaTime, Transform.Position, CollisionSolver.SolveType.Bounce, ref newVelocity, BlockLayerMask);

            ApplyTransformEvents(newPosition, newVelocity, newAcceleration);
        }

        /// <summary>
        /// A squared speed at or below 0.001 (a speed of about 0.0316) ends the motion: velocity is
        /// zeroed and the item goes idle. Otherwise events are sent only for real changes, which
        /// avoids redundant transform events on tiny moves.
        /// </summary>
        private void ApplyTransformEvents(Vector2D newPosition, Vector2D newVelocity, Vector2D newAcceleration)
        {
            if (newVelocity.LengthSquared() > 0.001f)
            {
                // 应用位置变化
                if ((newPosition - Transform.Position).LengthSquared() > 0.001f)
                {
                    // The initializer runs before ApplyEvent, so the facing angle comes from the
                    // displacement between the old and new positions.
                    Transform.ApplyEvent(new TransformMovedEvent()
                    {
                        Position = newPosition, RotationAngle = MathUtils.GetRotationAngle(newPosition - Transform.Position)
                    });
                }

                // 应用速度变化
                if (!MathUtils.IsApproximate(Transform.Velocity, newVelocity, 0.001f))
                {
                    // The velocity is sent only when it differs beyond a 0.001 tolerance, for
                    // example after a bounce or a drag step.
                    Transform.ApplyEvent(new TransformVelocityChangedEvent() { Velocity = newVelocity });
                }
            }
            else
            {
                Transform.ApplyEvent(new TransformVelocityChangedEvent() { Velocity = Vector2D.Zero });
                ApplyEvent(new ItemIdleMotionStartedEvent());
            }
        }

        /// <summary>
        /// Every motion event replaces State with a new snapshot. Any other event type applied to
        /// this component throws.
        /// </summary>
        protected override void OnEventApplied(Event.IArgs args)
        {
            base.OnEventApplied(args);
            switch (args)
            {
                case ItemIdleMotionStartedEvent e:
                    State = new ItemIdleMotionSnapshot();
                    OnItemIdleStarted?.Invoke(this);
                    break;
                case ItemFollowMotionStartedEvent e:
                    State = new ItemFollowMotionSnapshot() { FollowTargetEntityId = e.FollowTargetEntityId };
                    break;
                case ItemLinearMotionStartedEvent e:
                    State = new ItemLinearMotionSnapshot() { StopTime = e.StopTime };
                    // Only the server sets the Transform velocity here; other instances are
                    // expected to receive the Transform's own events.
                    if (IsServer)
                    {
                        Transform.ApplyEvent(new TransformVelocityChangedEvent() { Velocity = e.Velocity });
                    }
                    break;
                case ItemMomentumMotionStartedEvent e:
                    State = new ItemMomentumMotionSnapshot() { Drag = e.Drag };
                    if (IsServer)
                    {
                        Transform.ApplyEvent(new TransformVelocityChangedEvent() { Velocity = e.Velocity });
                    }
                    break;
                default: throw new System.NotSupportedException(args.ToString());
            }
        }

        /// <summary>
        /// State checks used by callers to branch on the current motion kind.
        /// </summary>
        public bool IsIdle => State is ItemIdleMotionSnapshot;
        public bool IsFollow => State is ItemFollowMotionSnapshot;
        public bool IsLinear => State is ItemLinearMotionSnapshot;
        public bool IsMomentum => State is ItemMomentumMotionSnapshot;

        #region public void ApplyXXXEvent()
        /// <summary>
        /// Leaving follow state first sends a follow event with no target id, so the Transform
        /// stops following before the new state applies. The linear and momentum methods below do
        /// the same.
        /// </summary>
        internal void ApplyItemIdleMotionStartedEvent()
        {
            // 停止跟随状态
            if (State is ItemFollowMotionSnapshot)
                Transform.ApplyEvent(new TransformFollowEntityChangedEvent());

            ApplyEvent(new ItemIdleMotionStartedEvent());
        }

        internal void ApplyItemLinearMotionStartedEvent(Vector2D velocity, uint stopTime)
        {
            // 停止跟随状态
            if (State is ItemFollowMotionSnapshot)
                Transform.ApplyEvent(new TransformFollowEntityChangedEvent());

            // 开始线性运动状态
            var e = new ItemLinearMotionStartedEvent() { Velocity = velocity, StopTime = stopTime };
            ApplyEvent(e);
        }
        internal void ApplyItemMomentumMotionStartedEvent(Vector2D velocity, float drag)
        {
            // 停止跟随状态
            if (State is ItemFollowMotionSnapshot)
                Transform.ApplyEvent(new TransformFollowEntityChangedEvent());

            ApplyEvent(new ItemMomentumMotionStartedEvent() { Velocity = velocity, Drag = drag });
        }

        /// <summary>
        /// Sets the state first, then points the Transform at the target. It does not clear a
        /// previous follow, and the new target simply replaces it.
        /// </summary>
        internal void ApplyItemFollowMotionStartedEvent(Entity entity)
        {
            ApplyEvent(new ItemFollowMotionStartedEvent() { FollowTargetEntityId = entity.Id.Value });
            Transform.ApplyEvent(new TransformFollowEntityChangedEvent()
            {
                FollowEntityId = (uint) entity.Id
            });
        }
        #endregion
    }
    #endregion

    #region SmokeScreen
    [ProtoMessage]
    public class SmokeScreenTemplate : ItemTemplate
    {
        /// <summary>
        /// Defaults to 3000; its validation label describes it as milliseconds of existence. Zero
        /// is rejected.
        /// </summary>
        [ProtoField(1)] [XmlAttribute] public uint ExistenceDuration = 3000;
        public override void Validate()
        {
            base.Validate();
            ExistenceDuration.ValidateNotZero("存在时间（毫秒）");
        }
    }

    /// <summary>
    /// Holds the simulator time after which the smoke ends.
    /// </summary>
    [ProtoMessage]
    public class SmokeScreenSnapshot : ComponentSnapshot.IArgs
    {
        [ProtoField(1)] public uint StopTime;
    }

    [ProtoMessage]
    public class SmokeCountdownStartedEvent : Event.IArgs
    {
        [ProtoField(1)] public uint StopTime;
    }
    [ProtoMessage]
    public class SmokeExplodedEvent : Event.IArgs
    {
    }

    /// <summary>
    /// Hides characters of the owner's role type while they overlap the smoke. When its time runs
    /// out, it cancels hiding for nearby friends and removes its own item.
    /// </summary>
    public sealed class SmokeScreen : ItemComponent
    {
        protected override void OnInitialize()
        {
            base.OnInitialize();
            // StopTime comes from the spawn settings' EndTime, which must be present for smoke
            // items.
            State = new SmokeScreenSnapshot() { StopTime = ((ItemSettings) Item.Settings).EndTime.Value };
            IsUpdateEnabled = true;
        }

        /// <summary>
        /// Collision handlers are attached on the server only. OnDestroy detaches the same pair, so
        /// the collider keeps no handlers for a destroyed component.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();
            if (IsServer)
            {
                Collider.OnCollisionEnter += OnCollisionEnter;
                Collider.OnCollisionExit += OnCollisionExit;
            }
        }

        protected override void OnDestroy()
        {
            if (IsServer)
            {
                Collider.OnCollisionEnter -= OnCollisionEnter;
                Collider.OnCollisionExit -= OnCollisionExit;
            }
            base.OnDestroy();
        }

        /// <summary>
        /// Only living characters whose role type matches the owner's get hidden. The smoke item id
        /// and this component's id identify the source of the hiding modifier.
        /// </summary>
        private void OnCollisionEnter(Collider collider)
        {
            if (collider.Entity is Character t && CanHide(t))
            {
                t.SmokeHider.ApplyEvent(new IsHidingChangedEvent()
                {
                    SmokeEntityId = (uint) Item.Id,
                    ModifierId = (uint) Id,
                    ModifierValue = true
                });
            }
        }

        /// <summary>
        /// The alive check is skipped on exit, so a character that died inside the smoke still has
        /// its hiding cancelled.
        /// </summary>
        private void OnCollisionExit(Collider collider)
        {
            if (collider.Entity is Character t && CanHide(t, checkAlive: false))
            {
                t.SmokeHider.ApplyEvent(new IsHidingCancelChangedEvent()
                {
                    SmokeEntityId = (uint) Item.Id,
                    ModifierId = (uint) Id
                });
            }
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            // Once time passes StopTime, the server cancels hiding for the owner's friends and the
            // owner inside the circle, then asks the scene to remove the item.
            if (IsServer && Simulator.Time > TheState.StopTime)
            {
                // The query centre is the item position plus the collider offset, giving the
                // circle's centre in world space.
                var characters = Scene.QueryCharactersInCircle(
                    Owner, TargetType.FriendsAndSelf, Transform.Position + CircleCollider.Center, CircleCollider.Radius);

                foreach (var character in characters)
                {
                    character.SmokeHider.ApplyEvent(new IsHidingCancelChangedEvent()
                    {
                        SmokeEntityId = (uint) Item.Id,
                        ModifierId = (uint) Id
                    });
                }
                Scene.ApplyEvent(Scene.CreateEntityRemovedEvent(Item.Id));
            }
        }

        /// <summary>
        /// Compares the runtime types of the two Role components, so any character with the same
        /// role type as the owner qualifies. It throws if Owner is null.
        /// </summary>
        private bool CanHide(Character character, bool checkAlive = true)
        {
            return
                character.Role.GetType() == Owner.Role.GetType() &&
                (!checkAlive || character.Life.IsAlive);
        }

        /// <summary>
        /// Typed view of State, which OnInitialize always sets to a SmokeScreenSnapshot.
        /// </summary>
        private SmokeScreenSnapshot TheState => (SmokeScreenSnapshot)State;
    }
    #endregion

    [ProtoMessage]
    public class SPPotionTemplate : ItemTemplate
    {
        [ProtoField(1)] [XmlAttribute] public uint SP;

        public override void Validate()
        {
            base.Validate();
            // An SP potion template needs a circle collider and a non-zero SP amount to pass
            // validation.
            CircleCollider.ValidateNotNull("圆形碰撞体");
            SP.ValidateNotZero("SP");
        }
    }
}

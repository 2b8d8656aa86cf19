/*
 * Runs a placed banana peel item that, on the server, makes an enemy character skate. The peel
 * holds one of two snapshots in State: idle, which expires at the item's EndTime, or being skated,
 * which holds the skater id and a stop time. A qualifying collision applies a started event to the
 * peel, to its motion and to the skater, then locks the character's movement and pushes it at a
 * random angle. OnUpdate ends the skate with a stun buff when time runs out, and the character's
 * death ends it early; both paths remove the peel. OnEventApplied turns applied events into state
 * changes and raises OnSkatingStarted and OnSkatingCompleted.
 */
using Brivabex.Protocol.Battle.Physics;
using Brivabex.Physics;
using ProtoSharp;
using System.Xml.Serialization;
using Brivabex.Protocol.Utils;

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    ///  香蕉皮模板。
    /// </summary>
    [ProtoMessage]
    public class BananaPeelTemplate : ItemTemplate
    {
        /// <summary>
        /// 滑行时间（单位：毫秒）。
        /// </summary>
        [XmlAttribute]
        [ProtoField(1)]
        public uint SkateDuration = 400;

        /// <summary>
        /// 滑行速度。
        /// </summary>
        [XmlAttribute]
        [ProtoField(2)]
        public float SkateSpeed = 10;

        /// <summary>
        /// 滑行方向的最小角度，取值范围在45到135之间。
        /// </summary>
        [XmlAttribute]
        [ProtoField(3)]
        public float MinSkateAngle = 45;

        /// <summary>
        /// 滑行方向的最大角度，取值范围在45到135之间。
        /// </summary>
        [XmlAttribute]
        [ProtoField(4)]
        public float MaxSkateAngle = 135;

        /// <summary>
        /// 眩晕 Buff ID。
        /// </summary>
        [XmlAttribute]
        [ProtoField(5)]
        public string StunBuffTemplateId = "Stun";

        /// <summary>
        /// 眩晕 Buff 时长（单位：毫秒）。
        /// </summary>
        [XmlAttribute]
        [ProtoField(6)]
        public uint StunBuffDuration = 250;

        /// <inheritdoc/>
        public override void Validate()
        {
            // Base checks run first, so item-level problems are reported before the peel's own
            // fields.
            base.Validate();

            // Durations must be non-zero, and speed and both angles must be above zero; each check
            // is given the field's display name.
            SkateDuration.ValidateNotZero("滑行时间（毫秒）");
            SkateSpeed.ValidateGreaterThanZero("滑行速度");
            MinSkateAngle.ValidateGreaterThanZero("滑行方向的最小角度");
            MaxSkateAngle.ValidateGreaterThanZero("滑行方向的最大角度");
            StunBuffTemplateId.ValidateNotEmpty("眩晕 Buff ID");
            StunBuffDuration.ValidateNotZero("眩晕 Buff 时长（毫秒）");
        }
    }

    /// <summary>
    /// 香蕉皮的闲置状态快照。
    /// </summary>
    [ProtoMessage]
    public class BananaPeelIdleSnapshot : ComponentSnapshot.IArgs
    {
        /// <summary>
        /// 预期的消失时间。
        /// </summary>
        [ProtoField(1)]
        public uint StopTime;
    }

    /// <summary>
    /// 香蕉皮的正在被滑行的状态快照。
    /// </summary>
    [ProtoMessage]
    public class BananaPeelBeingSkatedSnapshot : ComponentSnapshot.IArgs
    {
        /// <summary>
        /// 滑行者的实体ID。
        /// </summary>
        [ProtoField(1)]
        public uint SkaterEntityId;

        /// <summary>
        /// 结束滑行的时间。
        /// </summary>
        [ProtoField(2)]
        public uint StopTime;
    }

    /// <summary>
    /// 香蕉皮。
    /// </summary>
    public sealed class BananaPeel : ItemComponent
    {
        /// <summary>
        /// 一个代理，用于呈现香蕉皮的滑行事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="skater"></param>
        public delegate void SkatingEventHandler(BananaPeel sender, BananaPeelSkater skater);

        /// <summary>
        /// 将发生香蕉皮滑行开始事件。
        /// </summary>
        public event SkatingEventHandler OnSkatingStarted;

        /// <summary>
        /// 将发生香蕉皮滑行完成事件。
        /// </summary>
        public event SkatingEventHandler OnSkatingCompleted;

        /// <inheritdoc/>
        protected override void OnInitialize()
        {
            base.OnInitialize();

            // The first delegate tests a skater against State: while being skated it must exist
            // and carry the snapshot's SkaterEntityId, and in any other state it must be null. The
            // second delegate looks the character up by that id, so Skater follows State rather
            // than a stored reference.
            m_skater = new CachedProperty<BananaPeelSkater>(v =>
            {
                switch (State)
                {
                    case BananaPeelBeingSkatedSnapshot bss:
                        return v != null && v.Id == bss.SkaterEntityId;

                    default:
                        return v == null;
                }
            }, () =>
            {
                switch (State)
                {
                    case BananaPeelBeingSkatedSnapshot bss:
                        return Scene.FindEntity<Character, BananaPeelSkater>(bss.SkaterEntityId);
                }

                return null;
            });

            // A new peel starts idle, and its expiry is the EndTime from the item's settings.
            var settings = (ItemSettings)Item.Settings;
            State = new BananaPeelIdleSnapshot
            {
                StopTime = settings.EndTime.Value,
            };
            // OnUpdate has to run so that idle expiry and skate completion are checked.
            IsUpdateEnabled = true;
        }

        /// <inheritdoc/>
        protected override void OnStart()
        {
            base.OnStart();

            // Only the server listens to collisions, so a skate can only start from a server-side
            // contact.
            if (IsServer)
            {
                // Stay is handled as well as enter, so a character already overlapping the peel
                // still trips once CanSkate or CanBeSkated becomes true.
                Collider.OnCollisionEnter += OnCollisionEnterOrStay;
                Collider.OnCollisionStay += OnCollisionEnterOrStay;
            }
        }

        /// <inheritdoc/>
        protected override void OnDestroy()
        {
            // This mirrors OnStart under the same IsServer test, so the handlers are removed
            // exactly where they were added.
            if (IsServer)
            {
                Collider.OnCollisionEnter -= OnCollisionEnterOrStay;
                Collider.OnCollisionStay -= OnCollisionEnterOrStay;
            }

            base.OnDestroy();
        }

        /// <summary>
        /// 碰撞开始事件。
        /// </summary>
        /// <param name="collider"></param>
        private void OnCollisionEnterOrStay(Collider collider)
        {
            // A skate needs an idle peel, a Character whose Role type differs from the owner's
            // Role type, and a skater that reports CanSkate. A character of the owner's own role
            // type walks over the peel without effect.
            if (IsServer && CanBeSkated() && collider.Entity is Character character && character.Role.GetType() != Owner.Role.GetType() /*碰撞到的角色与放置者不是同一种角色！*/ && character.BananaPeelSkater.CanSkate())
            {
                // StopTime is the current time plus SkateDuration; at time 10000 with the default
                // of 400 the skate ends after 10400.
                var evt = new BananaPeelSkatingStartedEvent
                {
                    SkaterEntityId = character.Id,
                    BananaPeelEntityId = Item.Id.Value,
                    StopTime = Simulator.Time + TheTemplate.SkateDuration,
                };
                // The peel takes the event first, so its state moves to being skated and
                // CanBeSkated turns false before later stay callbacks. The peel's motion then
                // follows the character, and the skater component receives the same event.
                ApplyEvent(evt);
                Motion.ApplyItemFollowMotionStartedEvent(character);
                character.BananaPeelSkater.ApplyEvent(evt);

                // 强制滑行状态下要打断所有动作。
                if (character.CharacterSkill.IsBeingUsed) character.CharacterSkill.AbortSkill();
                // Skills are aborted and any vehicle drive is interrupted, so nothing else moves
                // the character during the forced skate.
                if (character.PlayerSkill.IsBeingUsed) character.PlayerSkill.AbortSkill();
                // Only a character that currently has a vehicle has its driving interrupted.
                if (character.VehicleDriver.Vehicle != null) character.VehicleDriver.InterruptDrivingVehicle();

                // 强制停止运动。
                character.Motion.ApplyCanMoveChangedEvent(Id, false);
                // The can-move modifier, the uniform motion mode and their later cancellations are
                // all keyed by this component's Id; the input reset drops any movement input held
                // before the skate.
                character.Motion.ApplyResetMoveInputEvent();
                // Uniform motion mode is entered under this component's Id, so the same Id cancels
                // it when the skate completes.
                character.Motion.ApplyEvent(new ChangedToUniformMotionModeEvent { ModifierId = Id });

                // 加上一个初始的速度。
                character.Transform.ApplyEvent(new TransformVelocityChangedEvent { Velocity = CalculateSkateDirection(character) * TheTemplate.SkateSpeed });

                // 侦听角色的死亡事件，如果死了要把自己也结束掉。
                character.Life.OnDied += Life_OnDied;
            }
        }

        /// <summary>
        /// 被滑行角色的死亡事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="killer"></param>
        /// <param name="reason"></param>
        private void Life_OnDied(LifeManager sender, Character killer, DiedEvent.DeathReason reason)
        {
            // A death ends the skate through the normal completion path, but no stun buff is
            // added.
            ApplyBananaPeelSkatingCompletedEvent();
        }

        /// <summary>
        /// 计算滑行的方向。
        /// 会根据放置者与被滑行的角色之间的关系，在随机范围内计算出一个随机的方向。
        /// </summary>
        /// <param name="character"></param>
        /// <returns></returns>
        private Vector2D CalculateSkateDirection(Character character)
        {
            // The base direction points from the skater toward the peel's owner. When the two are
            // almost on top of each other (squared length under 0.001), the skater's facing is
            // used instead.
            var direction = Owner.Transform.Position - character.Transform.Position;
            if (direction.LengthSquared() < 0.001f) direction = MathUtils.GetRotationDirection(character.Transform.RotationAngle);
            var angle = MathUtils.GetRotationAngle(direction);
            // The offset is picked between MinSkateAngle and MaxSkateAngle and given a random
            // sign. With the defaults of 45 and 135, a pick of 90 turns the skater square to the
            // line toward the owner, to the left or right.
            var ramdomAngle = Random.Range(TheTemplate.MinSkateAngle, TheTemplate.MaxSkateAngle);
            ramdomAngle *= Random.Range(0f, 1f) > 0.5f ? 1 : -1;
            angle += ramdomAngle;
            // The resulting direction is scaled by SkateSpeed to give the starting velocity.
            return MathUtils.GetRotationDirection(angle);
        }

        /// <inheritdoc/>
        protected override void OnUpdate()
        {
            base.OnUpdate();

            if (IsServer)
            {
                // While idle, passing StopTime removes the unused peel. While being skated,
                // passing StopTime stuns the skater and completes the skate: with a stop of 10400
                // and the default stun of 250, an update at 10401 gives a stun that lasts until
                // 10651.
                switch (State)
                {
                    case BananaPeelIdleSnapshot bis:
                        if (Simulator.Time > bis.StopTime) Scene.ApplyEvent(Scene.CreateEntityRemovedEvent(Item.Id));
                        break;

                    case BananaPeelBeingSkatedSnapshot bs:
                        if (Simulator.Time > bs.StopTime)
                        {
                            // The buff is attributed to the peel's item id.
                            var buffAddedEvent = Skater.BuffManager.CreateBuffAddedEvent(TheTemplate.StunBuffTemplateId, Item.Id, Simulator.Time + TheTemplate.StunBuffDuration);
                            Skater.BuffManager.ApplyEvent(buffAddedEvent);
                            // Completion also removes the peel entity.
                            ApplyBananaPeelSkatingCompletedEvent();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 产生滑行结束事件。
        /// </summary>
        private void ApplyBananaPeelSkatingCompletedEvent()
        {
            // Unhooking the death handler first keeps a later death of this character from running
            // completion a second time.
            Skater.Life.OnDied -= Life_OnDied;
            // These calls undo the start steps under the same Id: the can-move modifier is
            // released, input is reset and uniform motion is cancelled.
            Skater.Motion.ApplyCanMoveCancelChangedEvent(Id);
            Skater.Motion.ApplyResetMoveInputEvent();
            Skater.Motion.ApplyEvent(new CancelChangedToUniformMotionModeEvent { ModifierId = Id });
            var evt = new BananaPeelSkatingCompletedEvent();
            // The skater sees the completion event before the peel. The peel stays in the
            // being-skated state, because its handler only raises OnSkatingCompleted.
            Skater.ApplyEvent(evt);
            ApplyEvent(evt);
            // The peel is removed at the end of every completion, whether it came from time
            // running out or from a death.
            Scene.ApplyEvent(Scene.CreateEntityRemovedEvent(Item.Id));
        }

        /// <inheritdoc/>
        protected override void OnEventApplied(Event.IArgs args)
        {
            base.OnEventApplied(args);

            // The current State picks the handling. An idle peel reacts only to the started event.
            // A peel being skated raises OnSkatingCompleted for the applied event without
            // inspecting args; the completion event applied above arrives here.
            switch (State)
            {
                case BananaPeelIdleSnapshot bis:
                    switch (args)
                    {
                        case BananaPeelSkatingStartedEvent bsse:
                            // State is replaced before OnSkatingStarted is raised, so Skater
                            // already resolves from the new snapshot when handlers read it.
                            State = new BananaPeelBeingSkatedSnapshot
                            {
                                SkaterEntityId = bsse.SkaterEntityId,
                                StopTime = bsse.StopTime,
                            };
                            OnSkatingStarted?.Invoke(this, Skater);
                            break;
                    }
                    break;

                case BananaPeelBeingSkatedSnapshot bs:
                    var skater = Skater;
                    OnSkatingCompleted?.Invoke(this, skater);
                    break;
            }
        }

        /// <summary>
        /// 是否可被滑行。
        /// </summary>
        /// <returns></returns>
        private bool CanBeSkated()
        {
            // Only an idle peel can be skated, so a peel has at most one skater.
            return State is BananaPeelIdleSnapshot;
        }

        /// <summary>
        /// The cast assumes this item's template is a BananaPeelTemplate.
        /// </summary>
        private BananaPeelTemplate TheTemplate => (BananaPeelTemplate)ItemTemplate;

        /// <summary>
        /// 滑行者，代表谁正在滑行香蕉皮。
        /// </summary>
        public BananaPeelSkater Skater => m_skater.GetValue();
        private CachedProperty<BananaPeelSkater> m_skater;
    }
}

/*
 * Runs a timed door cycle that the server drives through events: closed, then open when a living,
 * moving character pushes toward it inside the trigger box, then locked once the open time passes,
 * then closed again once the lock time passes. OnInitialize builds the trigger box from the door's
 * collider, OnStart hooks collision handlers on the server only, and OnUpdate applies the timeout
 * events. OnEventApplied turns each event into a new State snapshot and raises the matching C#
 * event, so any instance that applies the same events ends in the same State. While the door is
 * not open, the blocker handler pushes touching characters back out to their own side.
 */
using Brivabex.Physics;
using Brivabex.Protocol.Battle.Physics;
using ProtoSharp;
using System;

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// 门。决定了某个时刻的开门信息。
    /// </summary>
    public sealed class Door : SceneElementComponent
    {
        /// <summary>
        /// 门事件处理函数。
        /// </summary>
        /// <param name="sender">门。</param>
        public delegate void DoorEventHandler(Door sender);

        /// <summary>
        /// 门的开关状态发生变化时触发。
        /// </summary>
        public event DoorEventHandler OnOpened;

        /// <summary>
        /// 门的锁定状态发生变化时触发。
        /// </summary>
        public event DoorEventHandler OnLocked;

        /// <summary>
        /// 门的解锁状态发生变化时触发。
        /// </summary>
        public event DoorEventHandler OnUnlocked;

        /// <summary>
        /// 门打开方向
        /// </summary>
        public enum Direction
        {
            /// <summary>
            /// 水平
            /// </summary>
            Horizontal,

            /// <summary>
            /// 垂直
            /// </summary>
            Vertical
        }

        private DoorTemplate m_template;
        /// <summary>
        /// Unit axis of the opening: (1, 0) for Horizontal and (0, 1) for Vertical. The trigger
        /// stretch, the push-out and the opening test all use it.
        /// </summary>
        private Vector2D m_direction;
        private BoxCollider m_trigger;

        /// <summary>
        /// 门关闭？
        /// </summary>
        public bool IsClosed => State is DoorClosedSnapshot;

        /// <summary>
        /// 门开启？
        /// </summary>
        public bool IsOpen => State is DoorOpenSnapshot;
        
        /// <summary>
        /// 门锁定？
        /// </summary>
        public bool IsLocked => State is DoorLockedSnapshot;

        /// <summary>
        /// 触发器碰撞盒
        /// </summary>
        public BoxCollider Trigger => m_trigger;

        /// <summary>
        /// 初始化。
        /// </summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();

            m_template = (DoorTemplate)ElementTemplate;
            m_direction = (m_template.Direction == Direction.Horizontal) ? new Vector2D(1.0f, 0.0f) : new Vector2D(0.0f, 1.0f);

            BoxColliderTemplate colliderTempalte = (BoxColliderTemplate)m_template.CreateCollider();
            // The trigger is the door collider widened by TriggerSize on both sides, along the
            // opening axis only. For a Horizontal door with collider size (1, 3) and TriggerSize
            // 0.5, the trigger is (2, 3) with the same centre.
            m_trigger = Entity.AddComponent<BoxCollider>(new BoxColliderSettings
            {
                // Trigger 是多出来的, 碰撞盒需要从门的边缘开始
                // Collider 碰撞盒在门中间
                Center = colliderTempalte.Offset,
                Size = colliderTempalte.Size + m_direction * m_template.TriggerSize * 2.0f,
                LayerId = 8
            });
            // Every door starts closed, and CanBeOpened refuses any other state.
            State = new DoorClosedSnapshot();
            // Enables the per-frame OnUpdate calls that drive the open-to-locked and
            // locked-to-closed timeouts.
            IsUpdateEnabled = true;
        }

        /// <summary>
        /// 开始。
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();

            // Only the server subscribes, so door openings and push-outs never start from a
            // client's own collisions.
            if (IsServer)
            {
                // Enter and stay share one handler. A character already inside the trigger can
                // therefore open the door later, once its input turns toward the door or the door
                // has closed again.
                m_trigger.OnCollisionEnter += Trigger_OnCollisionEnterOrStay;
                m_trigger.OnCollisionStay += Trigger_OnCollisionEnterOrStay;
                Collider.OnCollisionStay += Blocker_OnCollisionStay;
            }
        }

        /// <summary>
        /// 销毁。
        /// </summary>
        protected override void OnDestroy()
        {
            if (IsServer)
            {
                m_trigger.OnCollisionEnter -= Trigger_OnCollisionEnterOrStay;
                m_trigger.OnCollisionStay -= Trigger_OnCollisionEnterOrStay;
                Collider.OnCollisionStay -= Blocker_OnCollisionStay;
            }
            base.OnDestroy();
        }

        /// <summary>
        /// 每一帧更新。
        /// </summary>
        protected override void OnUpdate()
        {
            base.OnUpdate();

            if (IsServer)
            {
                // Both timeouts use a strict >, so each transition happens on the first update
                // after StopTime. Example: opened at time 5 with OpenDuration 2 gives StopTime 7;
                // if the first update past 7 is at 7.02, the lock StopTime is 7.02 plus
                // LockDuration, measured from that update and not from 7.
                switch (State)
                {
                    // 门开着状态
                    case DoorOpenSnapshot doorOpenSnapshot:
                        // 时间到了, 门锁定
                        if (Simulator.Time > doorOpenSnapshot.StopTime)
                        {
                            ApplyEvent(new DoorLockedEvent
                            {
                                StopTime = Simulator.Time + m_template.LockDuration
                            });
                        }
                        break;
                    // 门锁定状态
                    case DoorLockedSnapshot doorLockedSnapshot:
                        // 时间到了, 门解锁
                        if (Simulator.Time > doorLockedSnapshot.StopTime)
                        {
                            // Unlocking returns the door to closed, not open, so a character must
                            // push again to reopen it.
                            ApplyEvent(new DoorUnlockedEvent());
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 触发器的碰撞盒碰到角色
        /// <br/>
        /// 如果符合开门条件, 就开门
        /// </summary>
        /// <param name="collider"></param>
        private void Trigger_OnCollisionEnterOrStay(Collider collider)
        {
            // CanBeOpened requires a closed door, so once the door is open or locked, further
            // enter and stay callbacks do nothing.
            if (IsServer && collider.Entity is Character character && CanBeOpened(character))
            {
                // Before the door opens, movement is switched off under this door's Id and the
                // move input is reset. The cancel call after the open event uses the same Id, so
                // these three motion events must keep this order.
                character.Motion.ApplyCanMoveChangedEvent(Id, false);
                character.Motion.ApplyResetMoveInputEvent();

                ApplyEvent(new DoorOpenedEvent
                {
                    StopTime = Simulator.Time + m_template.OpenDuration
                });

                character.Motion.ApplyCanMoveCancelChangedEvent(Id);
            }
        }

        // 堵门
        //  1, 玩家移动只允许推, 不许拉
        //  2, 玩家和猫都不能穿, 判断猫要排除那种自由移动类型的技能
        private void Blocker_OnCollisionStay(Collider collider)
        {
            // The push-out applies only while the door is not open and the character is not
            // tunnelling through either its player skill or its character skill.
            if (IsServer && !IsOpen && collider.Entity is Character character && (character.PlayerSkill is not Tunnel tunnel || !tunnel.IsTunnel) && (character.CharacterSkill is not Tunnel tunnelCharacter || !tunnelCharacter.IsTunnel))
            {
                Vector2D centerDoor = Transform.Position + BoxCollider.Center;
                Vector2D centerPlayer = character.Transform.Position + character.Collider.Center;

                // 门和玩家的连线
                Vector2D lineDoorToPlayer = centerPlayer - centerDoor;
                float angle = MathUtils.GetAngleBetween(m_direction, lineDoorToPlayer);
                // 夹角小于 90 度时玩家在门打开方向一侧, 否则在另一侧
                int dir = angle < 90.0f ? 1 : -1;
                if (m_template.Direction == Direction.Horizontal)
                {
                    // Only the coordinate along the opening axis changes. The player is placed
                    // just outside the door box, at half the box size plus its own radius plus
                    // 0.001. Example: door centre X 10, box width 1 and radius 0.5 on the positive
                    // side give X 11.001.
                    centerPlayer.X = centerDoor.X + dir * (BoxCollider.Size.X / 2.0f + character.Collider.Radius + 0.001f);
                }
                else
                {
                    centerPlayer.Y = centerDoor.Y + dir * (BoxCollider.Size.Y / 2.0f + character.Collider.Radius + 0.001f);
                }

                // A driving character is moved by teleporting its vehicle, which keeps that
                // transform's current rotation. The offset subtracted is still the character's
                // collider centre.
                var transform = character.VehicleDriver.IsDriving ? character.VehicleDriver.Vehicle.Transform : character.Transform;
                transform.ApplyEvent(new TransformTeleportedEvent
                {
                    Position = centerPlayer - character.Collider.Center,
                    RotationAngle = transform.RotationAngle
                });
            }
        }

        /// <summary>
        /// 事件被应用时。
        /// </summary>
        /// <param name="args">事件。</param>
        protected override void OnEventApplied(Event.IArgs args)
        {
            base.OnEventApplied(args);

            // After initialization, this class changes State only here. Each case sets a fresh
            // snapshot before raising its event, so handlers already see the new IsOpen, IsLocked
            // or IsClosed value.
            switch (args)
            {
                // 门解锁
                case DoorUnlockedEvent unlockedArgs:
                    // Unlocking both ends the lock and closes the door; only OnUnlocked fires.
                    State = new DoorClosedSnapshot();
                    OnUnlocked?.Invoke(this);
                    break;

                // 门打开
                case DoorOpenedEvent openArgs:
                    // 开门
                    State = new DoorOpenSnapshot
                    {
                        StopTime = openArgs.StopTime
                    };
                    OnOpened?.Invoke(this);
                    break;

                // 门锁定
                case DoorLockedEvent lockArgs:
                    State = new DoorLockedSnapshot
                    {
                        StopTime = lockArgs.StopTime
                    };
                    OnLocked?.Invoke(this);
                    break;
            }
        }

        /// <summary>
        /// 角色可以开门？
        /// </summary>
        /// <param name="character">要判断的角色。</param>
        /// <returns>是或否。</returns>
        private bool CanBeOpened(Character character)
        {
            // 门是关的，角色是活的？没开车时角色能动？
            if (State is not DoorClosedSnapshot || !character.Life.IsAlive || (!character.VehicleDriver.IsDriving && !character.Motion.CanMove()))
                return false;

            // 正在使用隧道技能 => 不能开门
            if (character.PlayerSkill is Tunnel tunnel && tunnel.IsTunnel || character.CharacterSkill is Tunnel tunnelCharacter && tunnelCharacter.IsTunnel)
                return false;

            // 没有移动输入？
            if ((character.Motion.InputMagnitude < 0.001f && !character.VehicleDriver.IsDriving) || character.VehicleDriver.Vehicle is not null && character.VehicleDriver.Vehicle.Motion.InputMagnitude < 0.001f)
                return false;

            var player = character.Transform.Position + character.Collider.TheCollider.Center;
            // 人在门上 0 长度
            var doorTrigger = Transform.Position + Collider.TheCollider.Center;
            var lineToPlayer = player - doorTrigger;
            // A character exactly on the door centre has no side. The check refuses it rather than
            // taking a direction from a zero-length line.
            if (lineToPlayer.LengthSquared() < 0.001f)
                return false;
            // 开门朝人的方向
            var characterOpenDirection = m_direction;
            // 人和门连线下门的开口和人的连线需要夹角角度小于最大触发角度
            if (Vector2D.Dot(m_direction, lineToPlayer) > 0)
                characterOpenDirection *= -1;

            // 玩家控制小车就要判断输入 否则不判断
            // 互为逆向
            var motion = character.VehicleDriver.IsDriving ? character.VehicleDriver.Vehicle.Motion.InputDirection.Value : character.Motion.InputDirection;
            // MaxTriggerAngle goes through Math.Cos, so it is in radians. Example: 0.785 gives a
            // cosine of about 0.707; a unit input aimed straight at the door scores 1 and opens
            // it, while one 60 degrees off scores 0.5 and is refused.
            if (Vector2D.Dot(characterOpenDirection, motion) > (float)Math.Cos(m_template.MaxTriggerAngle))
                return true;
            return false;
        }
    }
}

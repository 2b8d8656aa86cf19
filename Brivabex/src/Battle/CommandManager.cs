/*
 * Turns local input from CrossPlatformInputManager into command requests for the battle simulator.
 * Each public Get or Create method either fills a target component and an IArgs command and
 * returns true, or leaves both null and returns false when nothing should be sent. The local
 * player is found lazily by matching the simulator's LocalUserId. The local character is read
 * again from that player's CharacterManager on every access. Buttons are read with GetButtonUp, so
 * actions fire on release, and stick input is reported only when it differs from the last input
 * reported.
 */
using System.Linq;
using Brivabex.Physics;
using Brivabex.Protocol.Battle;
using static Brivabex.Protocol.Battle.Command;
using UnityStandardAssets.CrossPlatformInput;

namespace Brivabex.Battle
{
    public partial class CommandManager
    {
        private Simulator m_simulator;
        private BattleScene m_scene;
        /// <summary>
        /// Filled by LocalPlayer once the matching player exists, and never cleared afterwards.
        /// </summary>
        private Player m_localPlayer;

        /// <summary>
        /// The last joystick input that was turned into a command. The vehicle and on-foot branches
        /// of GetMoveCommand share it, so a held stick already sent in one branch is not sent again
        /// after switching to the other until the input changes.
        /// </summary>
        private Vector2D m_lastJoystickDirection;
        private float m_lastJoystickMagnitude;

        public CommandManager(Simulator simulator)
        {
            m_simulator = simulator;
            // The cast requires the simulator's scene to be a BattleScene; any other scene type
            // throws InvalidCastException during construction.
            m_scene = (BattleScene)simulator.Scene;
        }

        /// <summary>
        /// The choice is validated by the local player's CharacterManager first. On success the
        /// command is addressed to that same manager; on failure nothing is built.
        /// </summary>
        public bool CreateCharacterCommand(string characterTemplateId, string playerSkillTemplateId, out Component component, out IArgs command)
        {
            component = null;
            command = null;
            if (!LocalPlayer.CharacterManager.CanChooseCharacter(characterTemplateId, playerSkillTemplateId))
                return false;

            component = LocalPlayer.CharacterManager;
            command = new ChooseCharacterCommand
            {
                CharacterTemplateId = characterTemplateId,
                PlayerSkillTemplateId = playerSkillTemplateId
            };
            return true;
        }

        /// <summary>
        /// Driving takes priority: while the character drives, stick input steers the vehicle's
        /// Motion and the character's own CanMove is never consulted. In either branch, unchanged
        /// stick input yields false.
        /// </summary>
        public bool GetMoveCommand(out Component component, out IArgs command)
        {
            component = null;
            command = null;
            if (LocalCharacter.VehicleDriver.IsDriving)
            {
                Vector2D direction;
                float magnitude;
                if (!GetJoystickDirection(out direction, out magnitude))
                    return false;

                component = LocalCharacter.VehicleDriver.Vehicle.Motion;
                command = new MoveVehicleCommand {Direction = direction, Magnitude = magnitude};
                return true;
            }
            if (LocalCharacter.Motion.CanMove())
            {
                Vector2D direction;
                float magnitude;
                if (!GetJoystickDirection(out direction, out magnitude))
                    return false;

                component = LocalCharacter.Motion;
                command = new MoveCharacterCommand {Direction = direction, Magnitude = magnitude};
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks run in order and the first hit wins. A released Abort button aborts whatever
        /// abortable component is found first. A released skill button whose template has
        /// AutoAbortCheeseTransport, and whose skill cannot be used right now, aborts only when
        /// that first abortable component is a CheeseTransporter.
        /// </summary>
        public bool GetAbortCommand(out Component component, out IArgs command)
        {
            component = null;
            command = null;

            if (GetAbortButton())
            {
                // Null when no component can abort; the cast to Component then also gives null and
                // this branch is skipped.
                var abortable = GetAbortableComponent() as IAbortable;
                var c = abortable as Component;
                if (c != null)
                {
                    component = c;
                    command = abortable.CreateAbortCommand();
                    return true;
                }
            }

            if (GetPlayerSkillButton() && LocalCharacter.PlayerSkill != null
                && LocalCharacter.PlayerSkill.SkillTemplate.AutoAbortCheeseTransport)
            {
                if (!LocalCharacter.PlayerSkill.CanUseSkill())
                {
                    var abortable = GetAbortableComponent();
                    var transporter = abortable as CheeseTransporter;
                    if (transporter != null)
                    {
                        component = transporter;
                        command = ((IAbortable)transporter).CreateAbortCommand();
                        return true;
                    }
                }
            }

            if (GetCharacterSkillButton() && LocalCharacter.CharacterSkill != null
                && LocalCharacter.CharacterSkill.SkillTemplate.AutoAbortCheeseTransport)
            {
                if (!LocalCharacter.CharacterSkill.CanUseSkill())
                {
                    var abortable = GetAbortableComponent();
                    var transporter = abortable as CheeseTransporter;
                    if (transporter != null)
                    {
                        component = transporter;
                        command = ((IAbortable)transporter).CreateAbortCommand();
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Skill1 wins over Skill2 when both are released in the same frame. CharacterSkill
        /// is dereferenced without a null check, unlike in GetAbortCommand.
        /// </summary>
        public bool GetSkillCommand(out Component component, out IArgs command)
        {
            component = null;
            command = null;

            if (GetPlayerSkillButton() && LocalCharacter.PlayerSkill != null && LocalCharacter.PlayerSkill.CanUseSkill())
            {
                component = LocalCharacter.PlayerSkill;
                command = LocalCharacter.PlayerSkill.CreateUserSkillCommand();
                return true;
            }

            if (GetCharacterSkillButton() && LocalCharacter.CharacterSkill.CanUseSkill())
            {
                component = LocalCharacter.CharacterSkill;
                command = LocalCharacter.CharacterSkill.CreateUserSkillCommand();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the first component of the local character, in FindComponent's order, that
        /// implements IAbortable and reports CanAbort. Returns null while there is no local
        /// character.
        /// </summary>
        public Component GetAbortableComponent()
        {
            if (LocalCharacter == null)
                return null;

            return LocalCharacter.FindComponent(c =>
            {
                var abortable = c as IAbortable;
                return abortable != null && abortable.CanAbort();
            });
        }

        public bool CanAbort()
        {
            return GetAbortableComponent() != null;
        }

        /// <summary>
        /// Reads the virtual joystick axes that VirtualJoystick registers. True only when the
        /// input differs from the last one read, so a held stick sends one command and a release
        /// sends one with zero magnitude (keeping the last direction).
        /// </summary>
        private bool GetJoystickDirection(out Vector2D direction, out float magnitude)
        {
            var input = new Vector2D(CrossPlatformInputManager.GetAxis("Horizontal"), CrossPlatformInputManager.GetAxis("Vertical"));
            // Magnitude is clamped to 1 and direction is the unit vector: input (0.3, 0.4) gives
            // magnitude 0.5 and direction (0.6, 0.8), while (3, 4) gives magnitude 1 and the same
            // direction.
            magnitude = System.Math.Min(input.Length(), 1f);
            // A centred stick cannot be normalised, so the previous direction is reused and only
            // the magnitude drops to 0.
            direction = magnitude > 0 ? Vector2D.Normalize(input) : m_lastJoystickDirection;
            // The comparison uses exact equality, so any change in either axis counts as new
            // input.
            if (direction == m_lastJoystickDirection && magnitude == m_lastJoystickMagnitude)
                return false;

            m_lastJoystickDirection = direction;
            m_lastJoystickMagnitude = magnitude;
            return true;
        }

        private bool GetAbortButton()
        {
            return CrossPlatformInputManager.GetButtonUp("Abort");
        }

        private bool GetPlayerSkillButton()
        {
            return CrossPlatformInputManager.GetButtonUp("Skill1");
        }

        private bool GetCharacterSkillButton()
        {
            return CrossPlatformInputManager.GetButtonUp("Skill2");
        }

        private Player LocalPlayer
        {
            get
            {
                if (m_localPlayer == null)
                {
                    // FirstOrDefault leaves the cache null while the local user is not in the
                    // scene, so the search repeats on every access until it succeeds.
                    m_localPlayer = m_scene.Players.FirstOrDefault(p => p.UserId == m_simulator.LocalUserId);
                }
                return m_localPlayer;
            }
        }

        private Character LocalCharacter
        {
            get
            {
                if (LocalPlayer == null)
                {
                    return null;
                }

                // This is not cached, so it follows the player's current character whenever the
                // character changes.
                return m_localPlayer.CharacterManager.CurrentCharacter;
            }
        }
    }
}

/*
 * Drives the character choice before a battle starts. Initialize fills the selection window with
 * the local player's available characters and subscribes to its character-changed and start
 * events. It also either hides the countdown or starts a repeating refresh of it. Picking a
 * character resets the embedded character window to that character's default skill. Pressing start
 * sends a create-character command built from the chosen character and skill, then locks the
 * button and starts the window's transition. Initialize must run before Tick or the event
 * handlers, because they all read the fields it sets.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.DataAdapters;
using UnityEngine;
using Component = Brivabex.Protocol.Battle.Component;

namespace Brivabex.Battle
{
    using App;
    using Bundles;
    using UI;
    using Main;

    class CharacterSelectionDirector : GameDirector
    {
        BattleUser m_battleUser;
        IEnumerable<ICharacter> m_characters;
        CharacterSelectionWindow m_selectionWindow;

        public CharacterSelectionDirector()
        {
        }

        public void Initialize(BattleUser user)
        {
            m_battleUser = user;

            // Cast is deferred, so each First call in OnCharacterChanged enumerates
            // AvailableCharacters again rather than a copy taken here.
            m_characters = m_battleUser.LocalPlayer.AvailableCharacters.Cast<ICharacter>();
            // The inherited Window must actually be a CharacterSelectionWindow, otherwise this
            // cast throws InvalidCastException.
            m_selectionWindow = (CharacterSelectionWindow)Window;
            m_selectionWindow.Initialize(m_characters, m_battleUser.LocalPlayer.DefaultCharacterTemplateId);
            m_selectionWindow.OnCharacterChanged += OnCharacterChanged;
            m_selectionWindow.OnClickStart += OnClickStart;
            // If the game has already started, the countdown is hidden straight away; otherwise it
            // is polled every 0.1 s.
            if (GameStarted)
                m_selectionWindow.RemainingSeconds = -1;
            else
                InvokeRepeating("RefreshStartButton", 0.00f, 0.10f);
        }

        void OnCharacterChanged(CharacterWidget current)
        {
            // Throws if the widget's id is not among the available characters.
            var character = m_characters.First(c => c.TemplateId == current.CharacterId);
            CharacterWindow.Reset(character, character.DefaultPlayerSkillTemplateId, false);
        }

        void OnClickStart()
        {
            if (m_selectionWindow.LastSelectedCharacterWidget == null)
                return;
            var characterId = m_selectionWindow.LastSelectedCharacterWidget.CharacterId; 
            // This needs a skill widget already selected in the character window, or reading
            // SkillId throws NullReferenceException.
            var skillId = CharacterWindow.LastSelectedPlayerSkillWidget.SkillId;
            Component component;
            Brivabex.Protocol.Battle.Command.IArgs args;
            // The command is only queued when CreateCharacterCommand succeeds, but the button is
            // still disabled and the transition still starts when it fails.
            if (m_battleUser.CommandManager.CreateCharacterCommand(characterId, skillId, out component, out args))
                m_battleUser.InputCommand(component, args);
            m_selectionWindow.StartButtonEnabled = false;
            m_selectionWindow.StartTransform();
        }

        void RefreshStartButton()
        {
            if (GameStarted)
            {
                // Stops the repeating poll started in Initialize, so the countdown is no longer
                // updated once the game has begun.
                CancelInvoke("RefreshStartButton");
                m_selectionWindow.RemainingSeconds = -1;
            }
            else
            {
                // RemainingTime is in milliseconds and is truncated to whole seconds. For example,
                // 4999 becomes 4.
                m_selectionWindow.RemainingSeconds = (int)(m_battleUser.Scene.GameManager.ProcessController.RemainingTime / 1000);
            }
        }

        /// <summary>
        /// Returning null ends this director. That happens once the game has started and the local
        /// character exists, or once the game is over.
        /// </summary>
        public override GameDirector Tick()
        {
            var hasCharacter = m_battleUser.LocalCharacter != null;
            if ((hasCharacter && GameStarted) || GameOver)
                return null;
            return this;
        }

        Brivabex.Main.CharacterWindow CharacterWindow
        {
            get { return m_selectionWindow.CharacterWindow; }
        }

        bool GameStarted
        {
            // Both flags are read live from the process controller on each access, so Tick and the
            // poll always see the current state.
            get { return m_battleUser.Scene.GameManager.ProcessController.IsGameStarted; }
        }

        bool GameOver
        {
            get { return m_battleUser.Scene.GameManager.ProcessController.IsGameOver; }
        }
    }
}

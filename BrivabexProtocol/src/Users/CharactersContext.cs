/*
 * Keeps a user's characters as Character objects keyed by template id, built from the snapshot on
 * construction and written back into State.Characters when a snapshot is taken. It reacts to no
 * events, and the cat and mouse lists filter by each template's role every time they are
 * enumerated.
 */
using System.Collections.Generic;
using System.Linq;
using Brivabex.Protocol.Characters;
using Brivabex.Protocol.EventSourcing;
using Brivabex.Protocol.Messages;

namespace Brivabex.Protocol.Users
{
    public sealed class CharactersContext : GameplayContext<CharactersSnapshot>
    {
        private Dictionary<string, Character> m_characters = new Dictionary<string, Character>();

        internal CharactersContext(UserEntity user, CharactersSnapshot snapshot) : base(user, snapshot)
        {
            if (snapshot.Characters != null)
            {
                // Dictionary.Add throws if two snapshot characters share a template id.
                foreach (var c in snapshot.Characters)
                    m_characters.Add(c.TemplateId, new Character(c));
            }
        }

        internal override void OnCreateSnapshot()
        {
            State.Characters = m_characters.Values.Select(c => c.CreateSnapshot()).ToArray();
            // State.Characters is refreshed before the base hook runs.
            base.OnCreateSnapshot();
        }

        internal override void OnApplyEvent(Event @event)
        {
        }

        /// <summary>
        /// Returns null for an unknown template id.
        /// </summary>
        public Character FindCharacter(string templateId)
        {
            Character ret;
            m_characters.TryGetValue(templateId, out ret);
            return ret;
        }

        public IEnumerable<Character> AllCharacters => m_characters.Values;

        public IEnumerable<Character> AllCats => AllCharacters.Where(c => c.Template.Role == CharacterRole.Cat);

        public IEnumerable<Character> AllMice => AllCharacters.Where(c => c.Template.Role == CharacterRole.Mouse);

        public string DefaultCatTemplateId => State.DefaultCatTemplateId;

        public string DefaultMouseTemplateId => State.DefaultMouseTemplateId;
    }
}

/*
 * Read-only view of a character: its template id and CharacterTemplate, the ids of its player
 * skill templates, a default player skill template id, and its current skin.
 */
using System.Collections.Generic;
using Brivabex.Protocol.Characters;


namespace Brivabex.Protocol.DataAdapters
{
    public interface ICharacter
    {
        string TemplateId
        {
            get;
        }

        CharacterTemplate Template
        {
            get;
        }

        IEnumerable<string> PlayerSkillTemplateIds
        {
            get;
        }

        string DefaultPlayerSkillTemplateId
        {
            get;
        }

        CharacterProps.Skin CurrentSkin
        {
            get;
        }

    }
}

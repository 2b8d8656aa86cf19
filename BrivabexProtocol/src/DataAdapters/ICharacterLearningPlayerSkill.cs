/*
 * Read-only view of a player skill being learned: its template id, a completion time that may be
 * null, and a sequence of skins.
 */
using System;
using System.Collections.Generic;
using Brivabex.Protocol.Characters;


namespace Brivabex.Protocol.DataAdapters
{
    public interface ICharacterLearningPlayerSkill
    {
        string LearningPlayerSkillTemplateId
        {
            get;
        }

        DateTime? LearningCompletionTime
        {
            get;
        }

        IEnumerable<CharacterProps.Skin> Skins
        {
            get;
        }

    }
}

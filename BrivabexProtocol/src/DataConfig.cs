/*
 * Loads the game's configuration tables and holds them in static properties. Initialize must run
 * first: it stores both loaders, then reads each table by name through Load, which validates it
 * before returning. Any load or validation failure throws out of Initialize and leaves
 * IsInitialized false. Forbidden keywords and random AI names are optional, and the keyword filter
 * can be dropped and reloaded later.
 */
using Brivabex.Protocol;
using ProtoSharp;
using System.Collections.Generic;

namespace Brivabex.Protocol
{
    public static class DataConfig
    {
        public interface IConfg
        {
            void Validate();
        }

        public interface IConfigElement<TId> : IConfg
        {
            TId Id { get; }
        }

        public interface ILoader
        {
            T Load<T>(string path) where T : IConfg, new();
        }

        public interface IKeywordsLoader
        {
            Utils.KeywordFilter Load(string path);
        }

        static ILoader s_loader;
        static IKeywordsLoader s_keywordsLoader;

        public static void Initialize(ILoader loader, IKeywordsLoader keywordsLoader, bool loadForbiddenKeywords = true, bool loadRandomAINames = true)
        {
            s_loader = loader;
            s_keywordsLoader = keywordsLoader;

            // Tables load in this fixed order and each is validated as soon as it is read; the
            // names are also the file base names the loaders use.
            Battle = Load<Battle.BattleConfig>("Battle");
			Characters = Load<Characters.CharacterTemplateList>("Characters");
			PlayerSkills = Load<Skills.PlayerSkillTemplateList>("PlayerSkills");
			CharacterSkills = Load<Skills.CharacterSkillTemplateList>("CharacterSkills");
			Items = Load<Battle.ItemTemplateList>("Items");
			Buffs = Load<Battle.BuffTemplateList>("Buffs");
			User = Load<Users.UserConfig>("User");

            if (loadForbiddenKeywords)
                LoadForbiddenKeywords();

            if (loadRandomAINames)
                RandomAINames = Load<Users.RandomAINames>("RandomAINames");

            IsInitialized = true;
		}

		/// <summary>
		/// Base names of the files read by Initialize, including the keyword file.
		/// </summary>
		public static IEnumerable<string> GetFiles()
		{
			return new[]
			{
				"Battle",
				"Characters",
				"PlayerSkills",
				"CharacterSkills",
				"Items",
				"Buffs",
				"User",
				"ForbiddenKeywords",
			};
		}

		/// <summary>
		/// Relies on the keyword loader stored by Initialize, so it must not run before Initialize.
		/// </summary>
		public static void LoadForbiddenKeywords()
        {
            ForbiddenKeywords = s_keywordsLoader.Load("ForbiddenKeywords");
        }

        public static void UnloadForbiddenKeywords()
        {
            // After this, ForbiddenKeywords reads null until LoadForbiddenKeywords runs again.
            ForbiddenKeywords = null;
        }

        private static T Load<T>(string path) where T : IConfg, new()
        {
            var result = s_loader.Load<T>(path);
            result.Validate();
            return result;
        }

		public static Battle.BattleConfig Battle { get; private set; }
		public static Characters.CharacterTemplateList Characters { get; private set; }
		public static Skills.PlayerSkillTemplateList PlayerSkills { get; private set; }
		public static Skills.CharacterSkillTemplateList CharacterSkills { get; private set; }
		public static Battle.ItemTemplateList Items { get; private set; }
		public static Battle.BuffTemplateList Buffs { get; private set; }
		public static Users.UserConfig User { get; private set; }
		public static Utils.KeywordFilter ForbiddenKeywords { get; private set; }
        public static Users.RandomAINames RandomAINames { get; private set; }
        public static bool IsInitialized { get; private set; }
    }
}

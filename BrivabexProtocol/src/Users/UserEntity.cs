/*
 * Builds one user's event-sourced state and sends each applied event to the player, battle and
 * character contexts. The constructor first initializes a fresh snapshot, then gives each context
 * its part of that snapshot. Initialization derives the user id from the entity id, sets a
 * placeholder name and starting currencies from configuration, and grants every configured player
 * skill. It also creates one character per configured template, with skin parameters drawn from a
 * generator seeded by the entity id. The public Random is a separate unseeded generator.
 */
using System;
using System.Linq;
using Brivabex.Protocol.Characters;
using Brivabex.Protocol.EventSourcing;
using Brivabex.Protocol.Messages;

namespace Brivabex.Protocol.Users
{
    public sealed partial class UserEntity : Entity<UserSnapshot>
    {
        public interface IContext
        {
        }

        private IContext m_context;
        private Random m_random;
        private GameplayContext[] m_gameplays;

        public UserEntity(UserSnapshot snapshot, IContext context) : base(snapshot)
        {
            m_context = context;
            // Unseeded, so its values differ between instances; initialization uses its own seeded
            // generator instead.
            m_random = new Random();
            // A UserId of 0 marks a fresh snapshot; the snapshot must be filled in before the
            // contexts read it.
            if (snapshot.UserId == 0)
                OnInitialization();
            // PlayerContext reads the Gold and Diamonds balances in its constructor, so those
            // values must be set before this line runs.
            Player = new PlayerContext(this, snapshot.Player);
            Battle = new BattleContext(this, snapshot.Battle);
            Characters = new CharactersContext(this, snapshot.Characters);
            // This order is the order in which each event reaches the contexts.
            m_gameplays = new GameplayContext[] { Player, Battle, Characters };
        }

        private void OnInitialization()
        {
            // The seed comes from the entity id, so the same id always gets the same initial skin
            // parameters.
            Random random = new Random((int)Id);
            // UserId is parsed before the name is built from it. For example, user id 42 gives the
            // name "__42__", which PlayerContext.DisplayName then reports as no name.
            Snapshot.UserId = EntityIdHelper.ParseUserEntityId(Snapshot.EntityId);
            Snapshot.Player.DisplayName = $"__{Snapshot.UserId}__";
            Snapshot.Player.Gold.Value = DataConfig.User.Currencies.FindElement(CurrencyType.Gold).InitialValue;
            Snapshot.Player.Diamonds.Value = DataConfig.User.Currencies.FindElement(CurrencyType.Diamond).InitialValue;
            // The user gets every configured skill here, while each character below receives only
            // the skills matching its role.
            Snapshot.Characters.PlayerSkills = DataConfig.PlayerSkills.GetElements().Select(s => s.Id).ToArray();
            // All characters draw from one shared generator in configuration order. Each skin's
            // parameters therefore depend on how many draws the earlier skins consumed.
            Snapshot.Characters.Characters = DataConfig.Characters.GetElements().Select(c => CreateInitialCharacter(c, random)).ToArray();
            // This must run after Characters is assigned, because the lookup scans the new
            // character list.
            Snapshot.Characters.DefaultCatTemplateId = GetDefaultCharacterTemplateId(CharacterRole.Cat);
            Snapshot.Characters.DefaultMouseTemplateId = GetDefaultCharacterTemplateId(CharacterRole.Mouse);
        }

        private CharacterProps CreateInitialCharacter(CharacterTemplate template, Random random)
        {
            // skins[0] and skills[0] below throw if a template has no skins or its role has no
            // skills. The first skin becomes the current one, and the first matching skill becomes
            // the default.
            var skins = template.Skins.GetElements().Select(s => CreateInitialSkin(s, random)).ToArray();
            var skills = DataConfig.PlayerSkills.GetElements().Where(s => s.Role == template.Role).Select(s => s.Id).ToArray();
            return new CharacterProps
            {
                TemplateId = template.Id,
                Skins = skins,
                CurrentSkinTemplateId = skins[0].TemplateId,
                PlayerSkillTemplateIds = skills,
                DefaultPlayerSkillTemplateId = skills[0],
            };
        }

        private CharacterProps.Skin CreateInitialSkin(SkinTemplate template, Random random)
        {
            return new CharacterProps.Skin
            {
                TemplateId = template.Id,
                CustomParameters = template.CreateCustomParameters(random, DataConfig.Characters.SkinColorMinSaturation, DataConfig.Characters.SkinColorMinBrightness),
            };
        }

        private string GetDefaultCharacterTemplateId(CharacterRole role)
        {
            // Throws if no character exists for the role, so the configuration needs at least one
            // cat and one mouse.
            CharacterProps snapshot = Snapshot.Characters.Characters.First(c =>
           {
               CharacterTemplate t = DataConfig.Characters.FindElement(c.TemplateId);
               return t.Role == role;
           });
            return snapshot.TemplateId;
        }

        protected override void OnApplyEvent(Event e)
        {
            // Each context receives the same event object and acts only on the event types it
            // handles.
            foreach (var c in m_gameplays)
                c.OnApplyEvent(e);
        }

        internal IContext Context => m_context;

        public Random Random => m_random;

        public ulong UserId => Snapshot.UserId;

        public PlayerContext Player { get; private set; }

        public BattleContext Battle { get; private set; }

        public CharactersContext Characters { get; private set; }
    }
}

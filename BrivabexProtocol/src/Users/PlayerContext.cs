/*
 * Holds a user's display name, level, experience and gold and diamond balances. Request methods
 * such as ChangePlayerName only build an event from checks against State and configuration. State
 * changes only when UserEntity passes that event to OnApplyEvent. Currency events are handed to
 * both currency properties, each built in the constructor from its configured currency entry and
 * the snapshot's stored balance. DisplayName hides placeholder names, while InternalDisplayName
 * gives the stored value unchanged.
 */
using Brivabex.Protocol.EventSourcing;
using Brivabex.Protocol.Messages;
using Brivabex.Protocol.Utils;

namespace Brivabex.Protocol.Users
{
    public sealed class PlayerContext : GameplayContext<PlayerSnapshot>
    {
        private CurrencyProperty m_gold;
        private CurrencyProperty m_diamonds;

        internal PlayerContext(UserEntity user, PlayerSnapshot snapshot) : base(user, snapshot)
        {
            // Both properties are built here from the snapshot, so the snapshot must already hold
            // initialized balances when the context is created.
            m_gold = new CurrencyProperty(user, DataConfig.User.Currencies.FindElement(CurrencyType.Gold), snapshot.Gold);
            m_diamonds = new CurrencyProperty(user, DataConfig.User.Currencies.FindElement(CurrencyType.Diamond), snapshot.Diamonds);
        }

        public PlayerNameChangedEvent ChangePlayerName(ChangePlayerName request)
        {
            PlayerNameChangedEvent ret = User.CreateEvent<PlayerNameChangedEvent>();
            // Null or empty is rejected before Trim, because calling Trim on a null string throws.
            if (string.IsNullOrEmpty(request.NewName))
            {
                ret.R = PlayerNameChangedEvent.Result.InvalidNewName;
                return ret;
            }
            // The trimmed name is written back into the request, so the caller sees it too. For
            // example, "  Tom " becomes "Tom", and a name of only spaces becomes empty and is
            // rejected below.
            request.NewName = request.NewName.Trim();
            ret.NewName = request.NewName;
            // No branch sets Ok, so a name that passes every check keeps the default result.
            if (string.IsNullOrEmpty(request.NewName) || !CharVerify(request.NewName))
                ret.R = PlayerNameChangedEvent.Result.InvalidNewName;
            else if (DataConfig.ForbiddenKeywords.Match(request.NewName))
                ret.R = PlayerNameChangedEvent.Result.ForbiddenKeywords;
            else if (request.NewName == State.DisplayName)
                ret.R = PlayerNameChangedEvent.Result.SameAsOldName;
            else if (request.NewName.Length > DataConfig.User.MaxPlayerNameLength)
                ret.R = PlayerNameChangedEvent.Result.OutOfMaxLength;
            return ret;
        }

        /// <summary>
        /// An empty string passes this check, so callers must test for emptiness first, as
        /// ChangePlayerName does.
        /// </summary>
        private bool CharVerify(string newName)
        {
            foreach (char c in newName)
            {
                // Spaces, punctuation and symbols are rejected, while letters from any script are
                // accepted.
                if (!char.IsLetterOrDigit(c))
                    return false;
            }
            return true;
        }

        internal override void OnApplyEvent(Event @event)
        {
            switch (@event)
            {
                case PlayerNameChangedEvent e:
                    OnPlayerNameChangedEvent(e);
                    break;
                // Every currency event goes to both properties in the same order, gold before
                // diamonds.
                case CurrencyIncreasedEvent e:
                    m_gold.OnIncreasedEvent(e);
                    m_diamonds.OnIncreasedEvent(e);
                    break;
                case CurrencyDecreasedEvent e:
                    m_gold.OnDecreasedEvent(e);
                    m_diamonds.OnDecreasedEvent(e);
                    break;
            }
        }

        private void OnPlayerNameChangedEvent(PlayerNameChangedEvent e)
        {
            // Any rejected name event leaves the stored name unchanged.
            if (e.R != PlayerNameChangedEvent.Result.Ok)
                return;
            State.DisplayName = e.NewName;
        }

        public string DisplayName
        {
            get
            {
                // Names starting with "__" are the placeholders given at creation and are shown as
                // no name.
                if (string.IsNullOrEmpty(State.DisplayName))
                    return null;
                if (State.DisplayName.StartsWith("__"))
                    return null;
                return State.DisplayName;
            }
        }

        /// <summary>
        /// Includes the "__" placeholder, which DisplayName would hide.
        /// </summary>
        public string InternalDisplayName => State.DisplayName;

        public uint Level => State.Level;

        public uint Exp => State.Exp;

        public CurrencyProperty Gold => m_gold;

        public CurrencyProperty Diamonds => m_diamonds;
    }
}

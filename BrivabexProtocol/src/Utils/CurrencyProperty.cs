/*
 * Tracks one currency's value for a user entity in two steps. Increase and Decrease check limits
 * and build an event through the entity, but leave the value unchanged. Only OnIncreasedEvent and
 * OnDecreasedEvent change the stored value, and then they raise the matching C# event. Both
 * handlers ignore events whose CurrencyType is another currency's id. The value itself lives in
 * the props object passed in, not in this class.
 */
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.Users;

namespace Brivabex.Protocol.Utils
{
    public class CurrencyProperty
    {
        private UserEntity m_entity;
        private CurrencyConfig m_config;
        /// <summary>
        /// m_props holds the stored value that Value reads and the On...Event methods write.
        /// </summary>
        private CurrencyPropertyProps m_props;

        public delegate void CurrencyChangedEventHandler(CurrencyProperty sender, uint valueChanged, uint valueBeforeChanged);
        public event CurrencyChangedEventHandler OnCurrencyIncreased;
        public event CurrencyChangedEventHandler OnCurrencyDecreased;

        internal CurrencyProperty(UserEntity entity, CurrencyConfig config, CurrencyPropertyProps props)
        {
            m_entity = entity;
            m_config = config;
            m_props = props;
        }

        internal TEvent Increase<TEvent>(uint change)
            where TEvent: CurrencyIncreasedEvent, new()
        {
            // Only the current value is checked against the cap, not the value after the change.
            // With Value 90, MaxValue 100 and change 50, an event for 50 is still built.
            if (m_props.Value >= m_config.MaxValue)
                return null;

            TEvent e = m_entity.CreateEvent<TEvent>();
            e.CurrencyType = m_config.Id;
            e.ValueIncreased = change;
            return e;
        }

        internal CurrencyIncreasedEvent Increase(uint change)
        {
            return Increase<CurrencyIncreasedEvent>(change);
        }

        internal TEvent Decrease<TEvent>(uint change)
            where TEvent: CurrencyDecreasedEvent, new()
        {
            // Returns null when the balance cannot cover the change. With Value 5, change 5 builds
            // an event, while change 6 returns null.
            if (m_props.Value < change)
                return null;

            TEvent e = m_entity.CreateEvent<TEvent>();
            e.CurrencyType = m_config.Id;
            e.ValueDecreased = change;
            return e;
        }

        internal CurrencyDecreasedEvent Decrease(uint change)
        {
            return Decrease<CurrencyDecreasedEvent>(change);
        }

        internal void OnIncreasedEvent<TEvent>(TEvent e)
            where TEvent: CurrencyIncreasedEvent
        {
            if (e.CurrencyType != m_config.Id)
                return;

            // The old value is taken before the update so that handlers receive both the amount
            // and the prior balance.
            uint valueBeforeChange = m_props.Value;
            m_props.Value = MathUtils.SafeAdd(m_props.Value, e.ValueIncreased);
            OnCurrencyIncreased?.Invoke(this, e.ValueIncreased, valueBeforeChange);
        }

        internal void OnDecreasedEvent<TEvent>(TEvent e)
            where TEvent: CurrencyDecreasedEvent
        {
            if (e.CurrencyType != m_config.Id)
                return;

            uint valueBeforeChange = m_props.Value;
            m_props.Value = MathUtils.SafeSub(m_props.Value, e.ValueDecreased);
            OnCurrencyDecreased?.Invoke(this, e.ValueDecreased, valueBeforeChange);
        }

        public uint Value { get { return m_props.Value; } }

        /// <summary>
        /// Dereferences p, so converting a null CurrencyProperty throws NullReferenceException.
        /// </summary>
        public static implicit operator uint(CurrencyProperty p)
        {
            return p.Value;
        }
    }
}

/*
 * Base for config tables keyed by id. Validate indexes the elements from GetElements into a
 * dictionary, rejecting duplicate ids, then validates each one. The FindElement methods look ids
 * up in that dictionary, so they must only be called after Validate.
 */
using System;
using System.Collections.Generic;

namespace Brivabex.Protocol
{
    public abstract class DataConfigContainer<TId, TElement> : DataConfig.IConfg
        where TElement : class, DataConfig.IConfigElement<TId>
    {
        private Dictionary<TId, TElement> m_map;

        public abstract IEnumerable<TElement> GetElements();

        public virtual void Validate()
        {
            // The map doubles as a run-once flag: a second Validate throws.
            if (m_map != null)
                throw new InvalidOperationException("Already initialized");

            m_map = new Dictionary<TId, TElement>();

            foreach (var element in GetElements())
            {
                if (m_map.ContainsKey(element.Id))
                    throw new ArgumentException($"Already has {typeof(TElement).Name} element with Id: '{element.Id}'");

                m_map.Add(element.Id, element);
            }

            // Elements are validated only after every id has been indexed, so a duplicate id is
            // reported before any element's own errors.
            foreach (var element in m_map.Values)
            {
                element.Validate();
            }
        }

        public TElement FindElement(TId id)
        {
            // A missing id yields null rather than throwing.
            TElement element;
            m_map.TryGetValue(id, out element);
            return element;
        }

        public T FindElement<T>(TId id) where T : class, TElement
        {
            TElement element;
            m_map.TryGetValue(id, out element);
            // Also null when the element exists but is not a T.
            return element as T;
        }
    }
}

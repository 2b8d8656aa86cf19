/*
 * Describes an enum as a two-way map between numeric values and names, with flags saying whether
 * values are signed and whether they combine as bit flags. AddNameValue fills both maps. The value
 * indexer turns a number back into names, splitting combinable values into their bits and writing
 * any unnamed part as a number. The name indexer maps a name back to its value.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ProtoSharp.Inspection
{
    internal class ProtoMetaEnum : ProtoMetaObject
    {
        #region Public constructor.
        public ProtoMetaEnum()
        {
        }
        #endregion
        #region Private data members.
        private MetaEnumFlag _flags;
        /// <summary>
        /// One value can carry several names, while _namedValues maps each name back to a single
        /// value.
        /// </summary>
        private Dictionary<ulong, List<string>> _values = new Dictionary<ulong, List<string>>();
        private Dictionary<string, ulong> _namedValues = new Dictionary<string,ulong>();
        #endregion
        #region Public properties.
        public override ProtoMetaObjecType MetaObjectType
        {
            get { return ProtoMetaObjecType.Enum; }
        }

        public MetaEnumFlag Flags
        {
            get
            {
                return _flags;
            }
            internal set
            {
                _flags = value;
            }
        }

        public bool IsValueSigned
        {
            get
            {
                return (_flags & MetaEnumFlag.EnumValueSigned) != 0;
            }
        }

        public bool IsValueCombinable
        {
            get
            {
                return (_flags & MetaEnumFlag.ValueCombinable) != 0;
            }
        }

        internal IEnumerable<KeyValuePair<ulong, List<string>>> NameValues
        {
            get
            {
                return _values;
            }
        }

        public IEnumerable<ulong> Values
        {
            get
            {
                return _values.Keys;
            }
        }

        public IEnumerable<string> this[ulong value]
        {
            get
            {
                if (IsValueCombinable)
                {
                    // Zero has no bits to split, so it is looked up directly. This is how a
                    // combinable enum finds a name given for 0.
                    if (value == 0)
                    {
                        return GetNames(value);
                    }
                    else
                    {
                        return GetCombinableNames(value);
                    }
                }
                else
                {
                    return GetNames(value);
                }
            }
        }

        public ulong this[string name]
        {
            get
            {
                if (StringHelper.IsNullOrWhiteSpace(name))
                {
                    throw new ArgumentNullException("name");
                }

                ulong value;
                if (_namedValues.TryGetValue(name, out value))
                {
                    return value;
                }
                else
                {
                    // An unknown name yields 0, the same result as a name whose value is 0.
                    return 0;
                }
            }
        }
        #endregion
        #region Private method.
        private IEnumerable<string> GetCombinableNames(ulong value)
        {
            foreach (var nameValue in _values)
            {
                // Each entry whose bits overlap the remaining value contributes all its names, and
                // its bits are then cleared, so a later entry sharing only those bits does not
                // match. Example: with entries 1→A and 2→B, the value 7 gives A, B, then the
                // leftover 4 as text.
                if ((value & nameValue.Key) != 0)
                {
                    foreach (var name in nameValue.Value)
                    {
                        yield return name;
                    }

                    value &= ~nameValue.Key;
                }
            }

            if (value != 0)
            {
                if (IsValueSigned)
                {
                    // For signed enums the leftover bits are reinterpreted as long, so a value
                    // with all 64 bits set prints as -1.
                    yield return ((long)value).ToString();
                }
                else
                {
                    yield return value.ToString();
                }
            }
        }

        private IEnumerable<string> GetNames(ulong value)
        {
            List<string> retvals;
            if (_values.TryGetValue(value, out retvals))
            {
                foreach (var name in retvals)
                {
                    yield return name;
                }
            }
            else
            {
                // A value with no name falls back to its numeric text, reinterpreted as long when
                // the enum is signed.
                if (IsValueSigned)
                {
                    yield return ((long)value).ToString();
                }
                else
                {
                    yield return value.ToString();
                }
            }
        }
        #endregion
        #region Internal method.
        internal void AddNameValue(string name, ulong value)
        {
            List<string> names;

            if (!_values.TryGetValue(value, out names))
            {
                names = new List<string>();
                _values.Add(value, names);
            }

            // A repeated name for the same value is ignored. The same name under a different value
            // makes the _namedValues Add throw.
            if (!names.Contains(name))
            {
                names.Add(name);
                _namedValues.Add(name, value);
            }
        }
        #endregion
    }
}

/*
 * Describes a message as a base metadata id plus a set of fields keyed by tag. The metadata
 * collection walks these fields to reach the messages and enums they reference.
 */
using System;
using System.Collections.Generic;

namespace ProtoSharp.Inspection
{
    internal class MetaMessage : ProtoMetaObject
    {
        #region Public constructor.
        public MetaMessage()
        {
        }
        #endregion

        #region Private data members.
        private Guid _baseMetaId;
        /// <summary>
        /// Keyed by tag, so no two fields share a tag. Fields enumerates in the dictionary's order,
        /// which need not be tag order.
        /// </summary>
        private Dictionary<int, MetaField> _fields = new Dictionary<int, MetaField>();
        #endregion

        #region Public properties.
        public override ProtoMetaObjecType MetaObjectType
        {
            get { return ProtoMetaObjecType.Message; }
        }

        public Guid BaseMetaId
        {
            get
            {
                return _baseMetaId;
            }
            internal set
            {
                _baseMetaId = value;
            }
        }

        public IEnumerable<MetaField> Fields
        {
            get
            {
                return _fields.Values;
            }
        }

        /// <summary>
        /// An unknown tag returns null instead of throwing.
        /// </summary>
        public MetaField this[int tag]
        {
            get
            {
                MetaField field;
                if (_fields.TryGetValue(tag, out field))
                {
                    return field;
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion

        #region Internal method.
        internal void AddField(MetaField field)
        {
            if (field != null)
            {
                // A second field with the same tag throws instead of replacing the first, and a
                // null field is ignored.
                if (_fields.ContainsKey(field.Tag))
                {
                    throw new ProtoInvalidMetaDataException(
                        string.Format(System.Globalization.CultureInfo.InvariantCulture,
                        "The field with tag {0} already exists.", field.Tag));
                }

                _fields.Add(field.Tag, field);
            }
        }
        #endregion
    }
}

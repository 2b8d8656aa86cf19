/*
 * Describes one message field: its tag, name, a referenced metadata id, a custom collection name,
 * and one flags value that packs booleans, the field rule, the field type and the encoding.
 */
using System;

namespace ProtoSharp.Inspection
{
    internal class MetaField
    {
        #region Public object constructor.
        public MetaField()
        {
        }
        #endregion

        #region Private data members.
        private int _tag;
        private string _name;
        private MetaFieldFlag _flags;
        private Guid _referenceMetaId;
        private string _customCollectionName;
        #endregion

        #region Public properites.
        public int Tag
        {
            get
            {
                return _tag;
            }
            internal set
            {
                _tag = value;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            internal set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Every Is* property, ProtoRule, ProtoType and ProtoEncoding is computed from these flags
        /// on each read, so setting Flags changes all of them at once.
        /// </summary>
        public MetaFieldFlag Flags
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

        public bool IsRepeated
        {
            get
            {
                return (_flags & MetaFieldFlag.IsRepeated) != 0;
            }
        }

        public bool IsPacked
        {
            get
            {
                return (_flags & MetaFieldFlag.IsPacked) != 0;
            }
        }

        public bool IsCustomCollection
        {
            get
            {
                return (_flags & MetaFieldFlag.IsCustomCollection) != 0;
            }
        }

        public string CustomCollectionName
        {
            get
            {
                return _customCollectionName;
            }
            internal set
            {
                _customCollectionName = value;
            }
        }

        public bool IsNullable
        {
            get
            {
                return (_flags & MetaFieldFlag.IsNullable) != 0;
            }
        }

        public bool IsEnum
        {
            get
            {
                return (_flags & MetaFieldFlag.IsEnum) != 0;
            }
        }

        public bool IsCustomSerializing
        {
            get
            {
                return (_flags & MetaFieldFlag.IsCustomSerializing) != 0;
            }
        }

        public ProtoFieldRule ProtoRule
        {
            get
            {
                // The field is Required only when the IsRequired bit is set, so a field with no
                // flags is Optional.
                return ((_flags & MetaFieldFlag.IsRequired) == 0) ? 
                    ProtoFieldRule.Optional : ProtoFieldRule.Required;
            }
        }

        public ProtoFieldType ProtoType
        {
            get
            {
                // The type sits in bits 12 to 15. For example, flags 0x23000 give (0x23000 &
                // 0xF000) >> 12 = 3.
                return (ProtoFieldType)(((int)_flags & 0xF000) >> 12);
            }
        }

        public ProtoFieldEncoding ProtoEncoding
        {
            get
            {
                // The encoding sits in bits 16 to 19. For the same flags 0x23000 this gives
                // (0x23000 & 0xF0000) >> 16 = 2.
                return (ProtoFieldEncoding)(((int)_flags & 0xF0000) >> 16);
            }
        }

        /// <summary>
        /// The metadata collection follows this id during traversal only when ProtoType is Object
        /// or IsEnum is set.
        /// </summary>
        public Guid ReferenceMetaId
        {
            get
            {
                return _referenceMetaId;
            }
            internal set
            {
                _referenceMetaId = value;
            }
        }
        #endregion
    }
}

/*
 * Describes a custom-inspector metadata object that reports CustomInspector as its type and
 * carries a byte array that only internal code can set.
 */
namespace ProtoSharp.Inspection
{
    internal class MetaCustomInspector : ProtoMetaObject
    {
        #region Private data members.
        private byte[] _customMetaData;
        #endregion
        #region Public object constructor.
        public MetaCustomInspector()
        {
        }
        #endregion
        #region Public Properties.
        public override ProtoMetaObjecType MetaObjectType
        {
            get { return ProtoMetaObjecType.CustomInspector; }
        }

        /// <summary>
        /// The array is returned and stored by reference, without copying.
        /// </summary>
        public byte[] CustomMetaData
        {
            get
            {
                return _customMetaData;
            }
            internal set
            {
                _customMetaData = value;
            }
        }
        #endregion
    }
}

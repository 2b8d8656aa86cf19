/*
 * Keeps metadata entries keyed by Guid. Each entry is held as raw bytes, as a deserialized
 * ProtoMetaObject, or both, and the other form is made through ProtoInspector the first time it is
 * read, then cached. The Add overloads fill the dictionary and skip an id that is already present,
 * so the first entry for an id wins. Lookups, enumeration and TraverseMetaObject read the object
 * form, while MetaDataCollection and TraverseMetaData read the byte form. SaveToFile and
 * LoadFromFile move the whole collection through ProtoInspector as one byte array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace ProtoSharp.Inspection
{
    internal class MetaCollection : IProtoMetaRepository, IEnumerable<ProtoMetaObject>
    {
        #region Private data member.
        /// <summary>
        /// Each value's MetaId equals its key, because every Add overload keys the entry by the id
        /// it builds the entry with.
        /// </summary>
        Dictionary<Guid, InternalMetaObject> _metaObjects = new Dictionary<Guid, InternalMetaObject>();
        #endregion
        #region Public constructors.
        public MetaCollection()
        {
        }

        public MetaCollection(ProtoMetaInfo metaInfo)
        {
            Add(metaInfo);
        }

        public MetaCollection(IEnumerable<ProtoMetaInfo> metaInfoList)
        {
            // A null list leaves the collection empty, and Add skips null items.
            if (metaInfoList != null)
            {
                foreach(var metaInfo in metaInfoList)
                {
                    Add(metaInfo);
                }
            }
        }

        /// <summary>
        /// Adds the provider's own bytes and then, recursively, every provider it references.
        /// </summary>
        public MetaCollection(IProtoMetaProvider metaData)
        {
            Add(metaData);
        }

        public MetaCollection(IEnumerable<IProtoMetaProvider> metaDataList)
        {
            if (metaDataList != null)
            {
                foreach (var metaData in metaDataList)
                {
                    Add(metaData);
                }
            }
        }
        #endregion
        #region Public properties.
        public IEnumerable<ProtoMetaInfo> MetaDataCollection
        {
            get
            {
                // Deferred, so each enumeration builds new ProtoMetaInfo objects. An entry added
                // only as an object is serialized here, and an entry with neither form yields null
                // data.
                return from imo in _metaObjects.Values
                       select new ProtoMetaInfo(imo.MetaId, imo.MetaData);
            }
        }

        public IEnumerable<ProtoMetaObject> TraverseMetaObject(Guid metaId)
        {
            // An unknown id returns null rather than an empty sequence. A known id with neither
            // bytes nor object gives an empty sequence instead.
            if (Contains(metaId))
            {
                return from imo in Traverse(metaId)
                       select imo.MetaObject;
            }
            else
            {
                return null;
            }
        }

        public IEnumerable<ProtoMetaInfo> TraverseMetaData(Guid metaId)
        {
            if (Contains(metaId))
            {
                // Same walk as TraverseMetaObject, but each step is paired with the byte form,
                // which serializes object-only entries on demand.
                return from imo in Traverse(metaId)
                       select new ProtoMetaInfo(imo.MetaId, imo.MetaData);
            }
            else
            {
                return null;
            }
        }
        #endregion
        #region Private method
        /// <summary>
        /// Depth-first walk from metaId through the field references of messages. An id that is
        /// missing, or whose bytes are null, ends that branch quietly. Only ids on the current path
        /// are tracked, so a shared reference is yielded once per path, and a reference back to an
        /// id already on the path ends that branch.
        /// </summary>
        private IEnumerable<InternalMetaObject> Traverse(Guid metaId)
        {
            // An iterator, so each enumeration starts with its own empty path.
            foreach (var imo in Traverse(metaId, new HashSet<Guid>()))
            {
                yield return imo;
            }
        }

        private IEnumerable<InternalMetaObject> Traverse(Guid metaId, HashSet<Guid> path)
        {
            InternalMetaObject imo;
            // Reading MetaObject here deserializes a byte-only entry, so the walk deserializes
            // every entry it reaches.
            if (!path.Contains(metaId) && _metaObjects.TryGetValue(metaId, out imo) && imo.MetaObject != null)
            {
                path.Add(metaId);
                yield return imo;

                if (imo.MetaObject.MetaObjectType == ProtoMetaObjecType.Message)
                {
                    var msg = imo.MetaObject as MetaMessage;
                    foreach (var field in msg.Fields)
                    {
                        // Only fields whose type is Object or that carry the enum flag are
                        // followed through their ReferenceMetaId. The ReferenceMetaId of any other
                        // field is not read.
                        if (field.ProtoType == ProtoFieldType.Object || field.IsEnum)
                        {
                            foreach (var metaInfo in Traverse(field.ReferenceMetaId, path))
                            {
                                yield return metaInfo;
                            }
                        }
                    }
                }
                // Runs only after every descendant has been yielded. For example, a message with
                // two fields that both reference C walks C twice, once per field.
                path.Remove(metaId);
            }
        }
        #endregion
        #region Private types.
        /// <summary>
        /// Holds one entry in whichever form it was added and derives the other form on first read,
        /// caching it for later reads. The object constructor rejects null, but the byte
        /// constructor accepts null and then gives an entry with neither form.
        /// </summary>
        private class InternalMetaObject
        {
            private Guid _metaId;
            private ProtoMetaObject _metaObject;
            private byte[] _metaData;

            public InternalMetaObject(ProtoMetaObject metaObject)
            {
                if (metaObject == null)
                {
                    throw new ArgumentNullException("metaObject");
                }

                _metaObject = metaObject;
                _metaId = metaObject.MetaId;
            }

            public InternalMetaObject(Guid metaId, byte[] metaData)
            {
                _metaData = metaData;
                _metaId = metaId;
            }

            public Guid MetaId
            {
                get
                {
                    return _metaId;
                }
            }

            public ProtoMetaObject MetaObject
            {
                get
                {
                    // Deserializes the whole array once. Any exception propagates to the read that
                    // triggered it, such as a lookup, enumeration or traversal.
                    if (_metaObject == null && _metaData != null)
                    {
                        _metaObject = ProtoInspector.DeserializeMetaObject(_metaData, 0, _metaData.Length);
                    }

                    return _metaObject;
                }
            }

            public byte[] MetaData
            {
                get
                {
                    // Serializes once and caches the result. The cached bytes are not rebuilt on
                    // later reads.
                    if (_metaData == null && _metaObject != null)
                    {
                        _metaData = ProtoInspector.SerializeMetaObject(_metaObject);
                    }

                    return _metaData;
                }
            }

            public override string ToString()
            {
                StringBuilder builder = new StringBuilder();

                if (MetaObject != null)
                {
                    builder.Append(MetaObject.Name);
                }
                else
                {
                    builder.Append("Unknown metadata.");
                }

                return builder.ToString();
            }
        }
        #endregion
        #region Public method.
        public void SaveToFile(string fileName)
        {
            if (StringHelper.IsNullOrWhiteSpace(fileName))
            {
                throw new ArgumentNullException("fileName");
            }

            // FileMode.Create replaces an existing file, and FileShare.None keeps other handles
            // off it while it is open. The whole collection is serialized into one array and
            // written in a single call.
            using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                byte[] metaCollectionData = ProtoInspector.SerializeMetaCollection(this);
                stream.Write(metaCollectionData, 0, metaCollectionData.Length);
            }
        }

        public static MetaCollection LoadFromFile(string fileName)
        {
            if (StringHelper.IsNullOrWhiteSpace(fileName))
            {
                throw new ArgumentNullException("fileName");
            }

            using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // The buffer is sized to the whole file. A Read that returns fewer bytes than that
                // is reported as invalid metadata.
                byte[] metaCollectionData = new byte[stream.Length];

                if (stream.Read(metaCollectionData, 0, metaCollectionData.Length) !=
                    metaCollectionData.Length)
                {
                    throw new ProtoInvalidMetaDataException(
                        "Fail to load metadata file " + fileName);
                }

                // Any deserialization failure is rethrown as ProtoInvalidMetaDataException
                // carrying the file name, with the original exception as inner exception.
                try
                {
                    return ProtoInspector.DeserializeMetaCollection(metaCollectionData,
                        0, metaCollectionData.Length);
                }
                catch(Exception ex)
                {
                    throw new ProtoInvalidMetaDataException(
                        "Fail to load metadata file " + fileName, ex);
                }
            }
        }

        public ProtoMetaObject FindMetaObject(Guid metaId)
        {
            InternalMetaObject imo;
            // Returns null both for an unknown id and for an entry with neither form. A byte-only
            // entry is deserialized here on its first lookup.
            if (_metaObjects.TryGetValue(metaId, out imo))
            {
                return imo.MetaObject;
            }
            else
            {
                return null;
            }
        }
        #endregion
        #region IProtoMetaRepository Member
        public void Add(ProtoMetaObject metaObject)
        {
            // Null is ignored, and an id already present keeps its existing entry, so this never
            // replaces.
            if (metaObject != null && !_metaObjects.ContainsKey(metaObject.MetaId))
            {
                _metaObjects.Add(metaObject.MetaId, new InternalMetaObject(metaObject));
            }
        }

        public void Add(IProtoMetaProvider metaData)
        {
            if (metaData != null)
            {
                // The provider's own entry goes in first. A duplicate id is skipped here, but the
                // providers it references are still visited.
                Add(metaData.MetaId, metaData.MetaData);
                if (metaData.ReferenceMetaProviders != null)
                {
                    foreach(var refMetaObject in metaData.ReferenceMetaProviders)
                    {
                        Add(refMetaObject);
                    }
                }
            }
        }

        public void Add(ProtoMetaInfo metaInfo)
        {
            if (metaInfo != null)
            {
                // Delegates to the byte overload, so a metaInfo with null bytes still creates an
                // entry for its id.
                Add(metaInfo.MetaId, metaInfo.MetaData);
            }
        }

        public void Add(Guid metaId, byte[] metaData)
        {
            // Null bytes are accepted. The array is stored by reference, not copied.
            if (!_metaObjects.ContainsKey(metaId))
            {
                _metaObjects.Add(metaId, new InternalMetaObject(metaId, metaData));
            }
        }

        public void Add(Guid metaId, byte[] metaData, int index, int length)
        {
            // The range checks apply only when bytes are given, and with null bytes index and
            // length are ignored. Example: with 10 bytes, index 8 and length 4 fail because 8 + 4
            // > 10.
            if (metaData != null)
            {
                if (index < 0 || index >= metaData.Length)
                {
                    throw new ArgumentOutOfRangeException("index",
                        "The start index is out of range.");
                }
                if (length < 0 || index + length > metaData.Length)
                {
                    throw new ArgumentOutOfRangeException("length",
                        "The length is out of range.");
                }
            }

            if (!_metaObjects.ContainsKey(metaId))
            {
                byte[] actualMeta = metaData;

                // A copy is made only when the range is not the whole array. With 10 bytes, index
                // 2 and length 4 copies bytes 2 to 5, while index 0 and length 10 keeps the
                // caller's array itself.
                if (metaData != null && (index != 0 || length != metaData.Length))
                {
                    actualMeta = new byte[length];
                    Array.Copy(metaData, index, actualMeta, 0, length);
                }
                _metaObjects.Add(metaId, new InternalMetaObject(metaId, actualMeta));
            }
        }

        public void Clear()
        {
            _metaObjects.Clear();
        }

        public bool Contains(ProtoMetaObject metaObject)
        {
            if (metaObject == null)
            {
                return false;
            }

            return _metaObjects.ContainsKey(metaObject.MetaId);
        }

        public bool Contains(Guid metaId)
        {
            return _metaObjects.ContainsKey(metaId);
        }

        public void CopyTo(ProtoMetaObject[] array, int arrayIndex)
        {
            // Deserializes every entry into a list and lets the list's CopyTo check the bounds. An
            // entry with neither form is copied as null.
            _metaObjects.Values.Select(imo => imo.MetaObject).ToList().CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get
            {
                return _metaObjects.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Matches by MetaId only, so any object with the same id removes the stored entry.
        /// </summary>
        public bool Remove(ProtoMetaObject metaObject)
        {
            if (metaObject == null)
            {
                return false;
            }

            return _metaObjects.Remove(metaObject.MetaId);
        }

        public bool Remove(Guid metaId)
        {
            return _metaObjects.Remove(metaId);
        }
        #endregion
        #region IEnumerable<ProtoMetaObject> Members
        /// <summary>
        /// Yields the object form in the dictionary's enumeration order, deserializing byte-only
        /// entries as it goes. An entry with neither form yields null.
        /// </summary>
        public IEnumerator<ProtoMetaObject> GetEnumerator()
        {
            foreach (var metaObject in _metaObjects.Values.Select(imo => imo.MetaObject))
            {
                yield return metaObject;
            }
        }
        #endregion
        #region IEnumerable Members
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
    }
}

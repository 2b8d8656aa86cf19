/*
 * Stores meta data blobs keyed by meta id in a MetaCollection and serves them as an
 * IProtoMetaRepository, so inspection can resolve ids through FindMetaObject. Add keeps an
 * existing entry unless forced. The whole store can be saved to a file and recreated from one.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace ProtoSharp.Inspection
{
	// *DESIGN* ProtoSerializer.ProtoMetaCache
	public class ProtoMetaCache : IProtoMetaRepository
	{
		MetaCollection _metaCollection;


		public ProtoMetaCache()
		{
			_metaCollection = new MetaCollection();
		}

		private ProtoMetaCache(MetaCollection metaCollection)
		{
			if (metaCollection == null) throw new ArgumentNullException("metaCollection");
			_metaCollection = metaCollection;
		}


		public bool Add(ProtoMetaInfo metaDataInfo, bool forceUpdate = false)
		{
			return Add(metaDataInfo.MetaId, metaDataInfo.MetaData, forceUpdate);
		}

		/// <summary>
		/// Returns false and changes nothing when the id exists and forceUpdate is false; with
		/// forceUpdate, the old entry is removed before the new one is added.
		/// </summary>
		public bool Add(Guid metaId, byte[] metaData, bool forceUpdate = false)
		{
			if (metaData == null) throw new ArgumentNullException("metaData");

			if (_metaCollection.Contains(metaId))
			{
				if (forceUpdate == false)
				{
					return false;
				}

				_metaCollection.Remove(metaId);
			}

			_metaCollection.Add(metaId, metaData);
			return true;
		}

		public IEnumerable<ProtoMetaInfo> Sync(Guid metaId)
		{
			return _metaCollection.TraverseMetaData(metaId);
		}

		public void Clear()
		{
			_metaCollection.Clear();
		}


		/// <summary>
		/// Passes this cache as the repository, so ids the message refers to are resolved against
		/// these entries.
		/// </summary>
		public string Inspect(Guid metaId, byte[] message)
		{
			return ProtoInspector.Inspect(message, this, metaId);
		}

		public string Inspect(Guid metaId, byte[] message, int start, int length)
		{
			return ProtoInspector.Inspect(message, start, length, this, metaId);
		}


		public void SaveToFile(String fileName)
		{
			_metaCollection.SaveToFile(fileName);
		}

		public static ProtoMetaCache CreateFromFile(String fileName)
		{
			var collection = MetaCollection.LoadFromFile(fileName);
			// When loading yields no collection, an empty cache is returned instead of null.
			if (collection == null)
				return new ProtoMetaCache();
			return new ProtoMetaCache(collection);
		}

		public ProtoMetaObject FindMetaObject(Guid metaId)
		{
			return _metaCollection.FindMetaObject(metaId);
		}
	}
}

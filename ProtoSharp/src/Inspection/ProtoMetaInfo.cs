/*
 * Pair of a meta id and its meta data bytes, read from a provider or given directly, with no
 * setters after construction.
 */
using System;

namespace ProtoSharp.Inspection
{
	// *DESIGN* ProtoSerializer.ProtoMetaInfo
	public class ProtoMetaInfo
	{
		Guid _metaId;
		byte[] _metaData;


		public ProtoMetaInfo(IProtoMetaProvider metaData)
		{
			if (metaData == null) throw new ArgumentNullException("metaData");
			_metaId = metaData.MetaId;
			// MetaData is read once here; for ProtoCustomSerializer that getter builds the bytes
			// on first use and caches them.
			_metaData = metaData.MetaData;
		}

		public ProtoMetaInfo(Guid metaId, byte[] metaData)
		{
			// Only the id is checked, so metaData may be null through this constructor.
			if (metaId == Guid.Empty) throw new ArgumentException("Invalid meta ID.", "metaId");
			_metaId = metaId;
			_metaData = metaData;
		}


		public Guid MetaId { get { return _metaId; } }

		public byte[] MetaData { get { return _metaData; } }
	}
}

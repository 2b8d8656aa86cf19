using System;

namespace ProtoSharp.Inspection
{
	/// <summary>
	/// Representing a meta data provider.
	/// </summary>
	public interface IProtoMetaProvider
	{
		/// <summary>
		/// Key under which this provider's metadata is cached and synced.
		/// </summary>
		Guid MetaId { get; }

		byte[] MetaData { get; }

		IProtoMetaProvider[] ReferenceMetaProviders { get; }
	}
}

using System;

namespace ProtoSharp.Inspection
{
	// *DESIGN* ProtoSerializer.IProtoMetaReferrer
	/// <summary>
	/// ProtoBufferが参照するメタ情報を操作
	/// </summary>
	public interface IProtoMetaRepository
	{
		/// <summary>
		/// Used while inspecting to resolve nested metadata ids.
		/// </summary>
		ProtoMetaObject FindMetaObject(Guid metaId);		
	}
}

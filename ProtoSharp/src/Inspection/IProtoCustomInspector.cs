/*
 * Renders encoded bytes as text; the custom serializers here return the number of bytes they
 * consumed.
 */
using System;

namespace ProtoSharp.Inspection
{
	public interface IProtoCustomInspector
	{
		/// <summary>
		/// データを調査する。
		/// </summary>
		Int32 Inspect(ProtoBufferRef metaData, ProtoBufferRef data, out String result);
	}
}

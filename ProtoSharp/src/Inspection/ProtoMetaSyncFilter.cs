using System;
using System.Collections.Generic;
using System.Linq;


namespace ProtoSharp.Inspection
{
	/// <summary>
	/// 同期するメタ情報を管理する。
	/// ある Guid に関連する情報を返し、同じ Guid に関連する情報を返却しない。
	/// ProtoBuffer の差分だけを返す場合、その差分に含まれないメタ情報は返さないようにする。
	/// </summary>
	// *DESIGN* ProtoSerializer.ProtoMetaSyncFilter
	public class ProtoMetaSyncFilter
	{
		/// <summary>
		/// Ids already handed out; only the Mark modes and Mark add to it, and Clear forgets them
		/// all.
		/// </summary>
		HashSet<Guid> _synced = new HashSet<Guid>();

		/// <summary>
		/// Ids already collected during the current Sync call.
		/// </summary>
		HashSet<Guid> _visited = new HashSet<Guid>();


		public IEnumerable<ProtoMetaInfo> Sync(IProtoMetaProvider metaData, ProtoMetaSyncMode mode = ProtoMetaSyncMode.Default)
		{
			if (metaData == null) throw new ArgumentNullException("metaData");

			List<ProtoMetaInfo> result = null;
			_visited.Clear();

			switch (mode)
			{
				case ProtoMetaSyncMode.MarkAndReturnDelta:
					Collect(metaData, true, true, ref result);
					break;
				case ProtoMetaSyncMode.ReturnDelta:
					Collect(metaData, false, true, ref result);
					break;
				case ProtoMetaSyncMode.MarkAndReturnFull:
					Collect(metaData, true, false, ref result);
					break;
				case ProtoMetaSyncMode.ReturnFull:
					Collect(metaData, false, false, ref result);
					break;
				default:
					throw new ArgumentException(String.Format("Unknown mode {0}", mode), "mode");
			}

			// Null when nothing was collected, for example when every id was already synced in a
			// delta mode.
			return result;
		}

		void Collect(IProtoMetaProvider metaData, bool mark, bool delta, ref List<ProtoMetaInfo> result)
		{
			if (metaData == null)
				return;

			// In delta modes an already synced id is skipped together with everything it
			// references, so a shared subtree is sent once.
			if (delta && _synced.Contains(metaData.MetaId))
				return; // 返さない。

			if (!_visited.Add(metaData.MetaId))
				return;

			// 参照先のメタデータを再帰的に収集する。
			if (result == null)
				result = new List<ProtoMetaInfo>();

			result.Add(new ProtoMetaInfo(metaData));

			// Marking right after adding records the id as synced; ids collected in this call
			// are skipped above, so reference cycles end in every mode.
			if (mark)
				_synced.Add(metaData.MetaId);

			if (metaData.ReferenceMetaProviders != null)
			{
				foreach (var refMetaData in metaData.ReferenceMetaProviders)
					Collect(refMetaData, mark, delta, ref result);
			}
		}

		public bool Mark(Guid metaId)
		{
			// Returns false when the id was already marked.
			return _synced.Add(metaId);
		}

		public void Clear()
		{
			_synced.Clear();
		}
	}
}

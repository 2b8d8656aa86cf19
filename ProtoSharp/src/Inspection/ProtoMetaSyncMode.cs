namespace ProtoSharp.Inspection
{
	/// <summary>
	/// クエリ発行動作
	/// </summary>
	// *DESIGN* ProtoSerializer.ProtoMetaSyncFilter.QueryMode
	public enum ProtoMetaSyncMode
	{
		/// <summary>
		/// 指定したメタIDに関連する全てのメタIDを返却し、返却済みのIDとしてマーク。
		/// </summary>
		MarkAndReturnDelta,

		/// <summary>
		/// 全てのメタIDを返却し、返却済みのIDとしてマーク。
		/// </summary>
		MarkAndReturnFull,

		/// <summary>
		/// 既に発行済みのメタIDに関連する情報を除外して返却
		/// </summary>
		ReturnDelta,

		/// <summary>
		/// 存在するメタIDを全て返却する
		/// </summary>
		ReturnFull,

		/// <summary>
		/// 指定したメタIDに関連する全てのメタIDを返却し、返却済みのIDとしてマーク。
		/// </summary>
		Default = 0,
	}
}

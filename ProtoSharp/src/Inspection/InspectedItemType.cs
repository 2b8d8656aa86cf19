namespace ProtoSharp.Inspection
{
	/// <summary>
	/// The comments give the marker each kind writes into inspection output.
	/// </summary>
	internal enum InspectedItemType
	{
		Message,    // .b メッセージの開始
		MessageEnd, // .e メッセージの終了
		EmptyMessage, // .b0 サイズが 0 の、通常は返さないメッセージの開始
		Base,       // :b ベースクラスの開始
		Field,      // :f フィールドの開始
		Error,      // :e エラー
	}
}

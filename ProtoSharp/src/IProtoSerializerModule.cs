namespace ProtoSharp
{
	// *DESIGN* ProtoSerializer.IProtoSerializerModule
	public interface IProtoSerializerModule
	{
		/// <summary>
		/// Definition でシリアライズを行う前に初期化を行います。
		/// </summary>
		void Initialize();
	}
}

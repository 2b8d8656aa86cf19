/*
 * None is 0 and every error is negative, so each error compares below None.
 */
namespace ProtoSharp.Inspection
{
	public enum ProtoFieldDecodingError
	{
		None = 0,

		Null = -1,
		ExpectedWireType = -2,
		InvalidOffset = -3,
		NoEnoughData = -4,
		InvalidEncoding = -5,
		NaN = -6,
		InvalidCharacter = -7,
		InvalidFieldType = -8,
	}
}

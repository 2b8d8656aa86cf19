/*
 * Error item with no extra data that reports error type UnexpectedBase for the given decoded
 * field.
 */
namespace ProtoSharp.Inspection
{
    class InspectedErrorUndefinedBase : InspectedError
    {
        internal InspectedErrorUndefinedBase(
            ProtoDecodedField decodedField) 
            : base(decodedField, InspectedErrorType.UnexpectedBase)
        {
        }
    }
}

/*
 * Error item with no extra data that reports error type UndefinedField for the given decoded
 * field.
 */
namespace ProtoSharp.Inspection
{
    class InspectedErrorUndefinedField : InspectedError
    {
        internal InspectedErrorUndefinedField(
            ProtoDecodedField decodedField)
            : base(decodedField, InspectedErrorType.UndefinedField)
        { }
    }
}

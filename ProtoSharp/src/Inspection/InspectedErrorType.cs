/*
 * Internal categories of error that inspection can record.
 */
namespace ProtoSharp.Inspection
{
    internal enum InspectedErrorType
    {
        UnexpectedBase,
        BaseNotFound,
        UndefinedField,
        FieldNotFound,
        MessageNotFound,
    }
}

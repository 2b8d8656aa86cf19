/*
 * Exceptions for failed config validation. ValidationNullException builds its message from the
 * parameter name plus a fixed suffix.
 */
using System;

namespace Brivabex.Protocol.Utils
{
    public class ValidationException : Exception
    {
        public ValidationException(string message) : base(message) { }

        public ValidationException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Being a subclass lets callers catch null or empty failures separately from other
    /// ValidationException failures.
    /// </summary>
    public sealed class ValidationNullException : ValidationException
    {
        public ValidationNullException(string paramName) : base(string.Format("{0} 为空", paramName)) { }

        public ValidationNullException(string paramName, Exception innerException) : base(string.Format("{0} 为空", paramName), innerException) { }
    }
}

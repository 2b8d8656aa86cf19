/*
 * Whitespace check used in place of String.IsNullOrWhiteSpace: null, "" and strings that trim to
 * empty, such as "  ", all count as blank.
 */
using System;

namespace ProtoSharp
{
    static class StringHelper
    {
        public static bool IsNullOrWhiteSpace(this String target)
        {
            if (String.IsNullOrEmpty(target))
            {
                return true;
            }

            if (target.Trim() == String.Empty)
            {
                return true;
            }

            return false;
        }
    }
}

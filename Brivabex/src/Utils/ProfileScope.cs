/*
 * An IDisposable scope struct whose constructor and Dispose do nothing.
 */
using System;

namespace Brivabex.Utils
{
    struct ProfileScope : IDisposable
    {
        public ProfileScope(string text)
        {
        }


        public void Dispose()
        {
        }
    }
}

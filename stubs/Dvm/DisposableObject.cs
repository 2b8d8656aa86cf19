// Stand-in for the messaging framework Dvm, which is not in the repository: an IDisposable base
// and the SafeDispose helpers.
using System;
using System.Collections.Generic;

namespace Dvm
{
    public abstract class DisposableObject : IDisposable
    {
        private bool m_disposed;

        public void Dispose()
        {
            if (m_disposed) return;
            m_disposed = true;
            DisposeManaged();
            GC.SuppressFinalize(this);
        }

        protected virtual void DisposeManaged()
        {
        }

        public static void SafeDispose<T>(ref T obj) where T : class, IDisposable
        {
            T o = obj;
            obj = null;
            if (o != null) o.Dispose();
        }
    }

    public static class DisposableExtensions
    {
        public static void SafeDispose<T>(this IEnumerable<T> items) where T : IDisposable
        {
            foreach (var item in items)
            {
                if (item != null) item.Dispose();
            }
        }
    }
}

/*
 * Keeps a one-way disposed flag guarded by a C# lock on the wrapped Mutex object, which serves
 * only as the lock target; Dispose sets the flag once and IsDisposed reads it under that lock.
 */
using System.Threading;
#pragma warning disable

namespace Iron.Ocr.Extensions
{
    internal class mutex
    {
        private readonly Mutex _mutex;
        private bool _disposed;

        public bool IsDisposed
        {
            get
            {
                lock (_mutex)
                {
                    return _disposed;
                }
            }
        }
        public mutex()
        {
            _mutex = new Mutex();
        }
        public void Dispose()
        {
            lock (_mutex)
            {
                if (_disposed) return;
                _disposed = true;
            }
        }
    }
}

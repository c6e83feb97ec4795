/*
 * Serializes work on one lock shared by the whole process. SyncLock waits up to eight minutes,
 * logs a warning on timeout and then waits without limit. It returns a handle whose Dispose
 * releases the lock.
 */
using System;
using System.Threading;

namespace Iron.Ocr.Extensions
{
    internal static class OCRWarning
    {
        private static readonly object syncObject = new object();
        private static readonly TimeSpan DefaultTimeout = TimeSpan.FromMinutes(8);

        /// <summary>
        /// Sync lock is acquired and if cannot be acquired in time, will log to console and then block until lock is acquired.
        /// </summary>
        public static SyncLockHandler SyncLock()
        {
            bool lockTaken = false;
            Monitor.TryEnter(syncObject, DefaultTimeout, ref lockTaken);
            if (lockTaken == false)
            {
                EvtaLiaware.Logger.Log(string.Format("OCR Warning SyncLock timed out after {0} minutes.", DefaultTimeout.TotalMinutes) + " A log has been written to the \\Logs folder, IronTesseract.exe.log. Kindly share the generated log file to support@vendor.example. This logging activity is used to improve our unlicensed experience. We do not send PII or determine end users.", ConsoleColor.DarkYellow);
                // After the warning, this blocks until the lock is free, so a returned handle
                // holds the lock unless Enter throws.
                Monitor.Enter(syncObject, ref lockTaken);
            }
            return new SyncLockHandler(lockTaken);
        }

        public readonly struct SyncLockHandler : IDisposable
        {
            private readonly bool Locked;

            internal SyncLockHandler(bool locked) => Locked = locked;

            /// <summary>
            /// Exits only if this handle took the lock; a default SyncLockHandler holds false and
            /// does nothing. Monitor locks are reentrant, so each nested SyncLock on one thread
            /// needs its own Dispose.
            /// </summary>
            public void Dispose()
            {
                if (Locked)
                    Monitor.Exit(syncObject);
            }
        }
    }
}

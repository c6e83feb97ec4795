/*
 * Holds one Mutex and one IntPtr as static fields, both created once by the static constructor.
 * Handle starts at IntPtr.Zero, and whether the mutex starts owned depends on rdlfrk.ifhtmb(1).
 */
using System;
using System.Threading;

namespace Iron.Ocr.Extensions
{
    [System.ComponentModel.Bindable(false)]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    internal abstract class PrimaryNativeLock
    {
        public static Mutex Sync;

        public static IntPtr Handle;

        static PrimaryNativeLock()
        {
            PrimaryNativeLock.Sync = new Mutex(rdlfrk.ifhtmb(1) != 0);
            PrimaryNativeLock.Handle = IntPtr.Zero;
        }
    }
}

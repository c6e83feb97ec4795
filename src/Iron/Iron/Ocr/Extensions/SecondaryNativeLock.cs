/*
 * Mirrors PrimaryNativeLock with its own separate static Mutex and IntPtr. Handle starts at
 * IntPtr.Zero, and initial ownership of the mutex comes from rdlfrk.ifhtmb(1).
 */
using System;
using System.Threading;

namespace Iron.Ocr.Extensions
{
    [System.ComponentModel.Bindable(false)]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    internal abstract class SecondaryNativeLock
    {
        public static Mutex Sync;

        public static IntPtr Handle;

        static SecondaryNativeLock()
        {
            SecondaryNativeLock.Sync = new Mutex(rdlfrk.ifhtmb(1) != 0);
            SecondaryNativeLock.Handle = IntPtr.Zero;
        }
    }
}

/*
 * Holds one named, initially unowned mutex and a pointer starting at zero, both static and shared.
 */
using System;
using System.Threading;

namespace EvtaLiaware.Pdfium
{
    internal abstract class JobResultCollectionHolder
    {
        public static Mutex Mutex = new Mutex(false, "JobResultCollectionHolder");

        public static IntPtr Pointer = IntPtr.Zero;
    }
}

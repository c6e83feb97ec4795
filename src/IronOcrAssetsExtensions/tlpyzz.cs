/*
 * Pairs a tlpyzy stream sized for one T struct with a named Mutex. The constructor stores only the
 * name and Marshal.SizeOf(T), so ixjpci must run before the stream or mutex exist, and it reports
 * any failure as false. qlm, which Dispose also calls, disposes the stream and closes the mutex if
 * they were created.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;


#pragma warning disable
namespace IronOcr.Assets.Extensions
{
    internal sealed class tlpyzz<T> : IDisposable where T : struct
    {
        private readonly int size;

        private readonly string name;

        private Mutex mutex;

        private tlpyzy stream;

        public tlpyzz(string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 63055), tlqbmv.cxgscu(1292)));
            }
            this.name = name;
            this.size = Marshal.SizeOf(typeof(T));
        }

        public void Dispose()
        {
            this.qlm();
            GC.SuppressFinalize(this);
        }

        public bool ixjpci()
        {
            tlpyzx accessor;
            try
            {
                accessor = tlpyzx.exujyy(this.name, (long)this.size);
                this.stream = new tlpyzy(accessor);
                // An exception here leaves the already-built stream in its field, where qlm still
                // disposes it.
                this.mutex = new Mutex(false, this.name + tlpziq.toyflg(tlqbmy.cxgscu("", 61912), tlqbmv.cxgscu(1293)));
            }
            catch
            {
                return false;
            }
            return true;
        }

        public void qlm()
        {
            tlpyzy currentStream = this.stream;
            if (currentStream != null)
            {
                currentStream.Dispose();
            }
            Mutex currentMutex = this.mutex;
            if (currentMutex != null)
            {
                currentMutex.Close();
            }
        }
    }
}

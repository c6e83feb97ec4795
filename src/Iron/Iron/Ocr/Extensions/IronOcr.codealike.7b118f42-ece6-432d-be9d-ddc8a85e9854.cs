/*
 * Holds a cancellation flag that only moves from false to true; reading it and the one-time set
 * both lock the same object.
 */
using System.Threading;



namespace Iron.Ocr.Extensions
{
    internal class vjrtgd
    {
        private readonly object syncRoot;
        private bool isCancelled;

        public bool lnuxaj
        {
            get
            { lock (syncRoot)
                { return isCancelled; } }
        }
        public void bktffd()
        { lock (syncRoot)
            { if (isCancelled) return;isCancelled = true;
            } }

        public vjrtgd()
        { syncRoot = new Mutex();isCancelled = false;
        }
    }

}

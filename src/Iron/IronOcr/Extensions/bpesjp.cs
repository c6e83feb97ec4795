/*
 * Produces a byte array by running ohjtci on the calling thread under a temporarily set thread
 * priority, and restores the previous priority even if that work throws.
 */
using System.Threading;
using System.Runtime.CompilerServices;
namespace IronOcr.Extensions
{
    sealed partial class bpesjp
    {
        /// <summary>
        /// Each call builds a fresh helper, so counter starts at zero and stopRequested at false.
        /// </summary>
        public byte[] ojjcux(int count, bool flag)
        {
            return new kfhjcs().ohjtch(count, flag);
        }
        partial class kfhjcs
        {
            
            volatile int counter;
            volatile bool stopRequested;
            /// <summary>
            /// Keeps adding bpeusp.vskuhm(0) to counter until stopRequested turns true.
            /// </summary>
            void SpinCounter(object state)
            {
                while (!stopRequested) counter += bpeusp.vskuhm(0);

            }
            public byte[] ohjtch(int count, bool flag)
            {
                ThreadPriority previousPriority = Thread.CurrentThread.Priority;
                try
                {
                    Thread.CurrentThread.Priority = (ThreadPriority)bpeusp.vskuhm(3);
                return ohjtci(count, flag);

                }
                finally
                {
                    Thread.CurrentThread.Priority = previousPriority;
                }
            }

            }
        }
    }

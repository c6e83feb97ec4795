/*
 * A Random whose overridden generating methods each run under a lock on one private object, so
 * calls from different threads on the same instance run one at a time against the base generator's
 * state. The seeded constructor hands its seed to Random so that sequences can be repeated. Each
 * override takes the lock, calls the base method and releases the lock in a finally block.
 */
using System;
using System.Threading;

namespace IronOcr.Extensions
{
    internal sealed class ugsxdj : Random
    {
        /// <summary>
        /// The lock belongs to one instance, so separate instances never block each other.
        /// </summary>
        private object syncRoot = new object();

        public ugsxdj()
        {
        }

        public ugsxdj(int seed) : base(seed)
        {
        }

        public override int Next()
        {
            object lockObject = syncRoot;
            // Monitor.Enter(object, ref bool) requires the flag to be false on entry and sets it
            // only once the lock is held, which is why the finally block checks it before calling
            // Exit.
            var lockTaken = ugszaq.ydkbom(2) != 0;
            try
            {
                Monitor.Enter(lockObject, ref lockTaken);
                return base.Next();
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(lockObject);
                }
            }
        }

        public override int Next(int maxValue)
        {
            object lockObject = syncRoot;
            var lockTaken = ugszaq.ydkbom(2) != 0;
            try
            {
                Monitor.Enter(lockObject, ref lockTaken);
                // A negative maxValue makes the base method throw while the lock is held; the
                // finally block still releases the lock.
                return base.Next(maxValue);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(lockObject);
                }
            }
        }

        public override int Next(int minValue, int maxValue)
        {
            object lockObject = syncRoot;
            var lockTaken = ugszaq.ydkbom(2) != 0;
            try
            {
                Monitor.Enter(lockObject, ref lockTaken);
                // If minValue is greater than maxValue, the base method throws, and the lock is
                // still released in finally.
                return base.Next(minValue, maxValue);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(lockObject);
                }
            }
        }

        public override void NextBytes(byte[] buffer)
        {
            object lockObject = syncRoot;
            var lockTaken = ugszaq.ydkbom(2) != 0;
            try
            {
                Monitor.Enter(lockObject, ref lockTaken);
                // The whole buffer is filled during a single hold of the lock, so draws from other
                // threads cannot interleave with it.
                base.NextBytes(buffer);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(lockObject);
                }
            }
        }

        public override double NextDouble()
        {
            object lockObject = syncRoot;
            var lockTaken = ugszaq.ydkbom(2) != 0;
            try
            {
                Monitor.Enter(lockObject, ref lockTaken);
                return base.NextDouble();
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(lockObject);
                }
            }
        }
    }
}

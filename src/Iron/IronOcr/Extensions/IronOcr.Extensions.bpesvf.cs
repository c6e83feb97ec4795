/*
 * Runs an indexed loop across a reusable set of worker threads held by one lazily built static
 * instance. Run takes the shared lock, loads the index range and delegate into shared fields,
 * wakes every worker and blocks until each one signals done. Workers claim indices from a shared
 * counter with atomic increments, so each index in the range runs exactly once. The first
 * exception from any worker is kept and rethrown by Run after all workers finish.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace IronOcr.Extensions
{
    internal sealed partial class ParallelWorkerPool
    {
        /// <summary>
        /// Worker count; the setter clamps it to at least 1, and a change takes effect on the next
        /// Run.
        /// </summary>
        private static int threadCount = Environment.ProcessorCount;
        private static object syncRoot = new object();
        private static volatile ParallelWorkerPool instance = null;
        private Thread[] workerThreads;
        private AutoResetEvent[] startSignals;
        private ManualResetEvent[] doneSignals;
        private int currentIndex;
        private int endIndex;
        private IndexedWork work;
        private Exception workException;

        public static int ThreadCount
        {
            get
            {
                return threadCount;
            }
            set
            {
                lock (syncRoot)
                {
                    threadCount = Math.Max(1, value);
                }
            }
        }

        public static void Run(int fromInclusive, int toExclusive, IndexedWork action)
        {
            lock (syncRoot)
            {
                ParallelWorkerPool pool = Instance;

                // Start one below the range because workers pre-increment: for Run(0, 3) the
                // increments return 0, 1, 2, then 3 stops them.
                pool.currentIndex = fromInclusive - 1;
                pool.endIndex = toExclusive;
                pool.work = action;

                // The arrays match threadCount here because Instance rebuilds them whenever their
                // length differs, and the setter shares the same lock.
                for (int i = 0; i < threadCount; i++)
                {
                    pool.doneSignals[i].Reset();
                    pool.startSignals[i].Set();
                }

                for (int i = 0; i < threadCount; i++)
                {
                    // The done signals were reset above, so this wait ends only after every worker
                    // has finished this run.
                    pool.doneSignals[i].WaitOne();
                }

                pool.work = null;

                Exception error = pool.workException;
                pool.workException = null;
                if (error != null)
                {
                    // Capture keeps the original stack trace when rethrowing.
                    ExceptionDispatchInfo.Capture(error).Throw();
                }
            }
        }

        private ParallelWorkerPool()
        {
        }

        private static ParallelWorkerPool Instance
        {
            get
            {
                // Called only from Run under syncRoot, so the check and the rebuild cannot race.
                if (instance == null)
                {
                    instance = new ParallelWorkerPool();
                    instance.bjwsxj();
                }
                else if (instance.workerThreads.Length != threadCount)
                {
                    instance.StopThreads();
                    instance.bjwsxj();
                }

                return instance;
            }
        }

        private void StopThreads()
        {
            // A worker woken while work is null exits its loop, so Join below can return.
            work = null;
            int count = workerThreads.Length;

            for (int i = 0; i < count; i++)
            {
                startSignals[i].Set();
                workerThreads[i].Join();
                startSignals[i].Close();
                doneSignals[i].Close();
            }

            startSignals = null;
            workerThreads = null;
            doneSignals = null;
        }

        private void WorkerLoop(object state)
        {
            int workerIndex = (int)state;

            while (true)
            {
                startSignals[workerIndex].WaitOne();
                if (work == null)
                {
                    return;
                }

                // Each worker keeps pulling indices until the shared counter passes endIndex.
                int index = Interlocked.Increment(ref currentIndex);
                try
                {
                    while (index < endIndex)
                    {
                        work.Invoke(index);
                        index = Interlocked.Increment(ref currentIndex);
                    }
                }
                catch (Exception e)
                {
                    // Only the first exception is kept; the failing worker stops, while the others
                    // keep draining the range.
                    Interlocked.CompareExchange(ref workException, e, null);
                }

                // Signalled even after a failure, so Run's wait does not hang.
                doneSignals[workerIndex].Set();
            }
        }

        public delegate void IndexedWork(int index);
    }
}

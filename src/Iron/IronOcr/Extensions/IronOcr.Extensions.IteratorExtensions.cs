/*
 * Runs a loop body over an integer range in parallel on a pool of background worker threads, one
 * per configured core. For takes a static lock, fills the shared index, end and body fields of one
 * lazily created instance, wakes every worker through its start signal and blocks until every done
 * signal is set. Workers claim indices by atomically incrementing the shared counter until it
 * reaches the end, so each index runs once but in no fixed order. The first exception thrown by
 * any body is kept and rethrown by For. Changing the core count rebuilds the pool on the next
 * call.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace IronOcr.Extensions
{
    internal sealed class IteratorExtensions
    {
        public static int MaxCoresToUse
        {
            get
            {
                return coreCount;
            }
            set
            {
                lock (syncRoot)
                {
                    // Values below 1 are clamped to 1, so 0 or -4 both give a single worker.
                    coreCount = Math.Max(1, value);
                }
            }
        }
        public static void For(int fromInclusive, int toExclusive, LoopBody body)
        {
            object lockThis = syncRoot;
            bool lockWasTaken = false;
            try
            {
                Monitor.Enter(lockThis, ref lockWasTaken);
                IteratorExtensions iteratorExtensions = Instance;
                // Starts one below the first index because each worker increments before using the
                // value; with fromInclusive 5 the first claimed index is 5.
                iteratorExtensions.currentIndex = fromInclusive - 1;
                iteratorExtensions.endIndex = toExclusive;
                iteratorExtensions.body = body;
                for (int counter = 0; counter < coreCount; counter += 1)
                {
                    // Resetting done before setting start keeps the wait below from passing on a
                    // signal left over from the previous run.
                    iteratorExtensions.doneSignals[counter].Reset();
                    iteratorExtensions.startSignals[counter].Set();
                }
                int i = 0;
                for (; i < coreCount; i += 1)
                {
                    iteratorExtensions.doneSignals[i].WaitOne();
                }
                // A null body is also what workers read as the exit request when the pool is torn
                // down.
                iteratorExtensions.body = null;
                Exception error = iteratorExtensions.bodyException;
                iteratorExtensions.bodyException = null;
                if (error != null)
                {
                    // Rethrowing through ExceptionDispatchInfo keeps the worker's original stack
                    // trace.
                    ExceptionDispatchInfo.Capture(error).Throw();
                }
            }
            finally
            {
                if (lockWasTaken)
                {
                    Monitor.Exit(lockThis);
                }
            }
        }
        private static IteratorExtensions Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new IteratorExtensions();
                    instance.ParallelForInitialization();
                }
                else if (instance.threads.Length != coreCount)
                {
                    // A changed MaxCoresToUse takes effect here: the old workers are stopped and a
                    // new set matching coreCount is created.
                    instance.ParallelForDestruction();
                    instance.ParallelForInitialization();
                }
                return instance;
            }
        }
        private void ParallelForInitialization()
        {
            startSignals = new AutoResetEvent[coreCount];
            threads = new Thread[coreCount];
            doneSignals = new ManualResetEvent[coreCount];
            for (int i = 0; i < coreCount; i += 1)
            {
                startSignals[i] = new AutoResetEvent(false);
                // Done signals start set, so a worker that has never run counts as finished.
                doneSignals[i] = new ManualResetEvent(true);
                threads[i] = new Thread(new ParameterizedThreadStart(ThreadStart));
                threads[i].Name = "Parallel.For-";
                threads[i].IsBackground = true;
                threads[i].Start(i);
            }
        }
        private void ParallelForDestruction()
        {
            body = null;
            int length = threads.Length;
            for (int index = 0; index < length; index += 1)
            {
                // With body already null, this wake-up makes the worker's loop return, so Join can
                // complete.
                startSignals[index].Set();
                threads[index].Join();
                startSignals[index].Close();
                doneSignals[index].Close();
            }
            startSignals = null;
            threads = null;
            doneSignals = null;
        }
        private void ThreadStart(object index)
        {
            int ii = (int)index;
            while (true)
            {
                startSignals[ii].WaitOne();
                if (body == null)
                {
                    return;
                }
                int num = Interlocked.Increment(ref currentIndex);
                try
                {
                    // When fromInclusive is not below toExclusive, the first claimed index already
                    // fails this test and the body never runs.
                    while (num < endIndex)
                    {
                        body(num);
                        num = Interlocked.Increment(ref currentIndex);
                    }
                }
                catch (Exception e)
                {
                    // Only the first exception is kept; the thread that threw stops claiming
                    // indices while the others keep going.
                    Interlocked.CompareExchange(ref bodyException, e, null);
                }
                // Reached after an exception too, so For never waits forever on this worker.
                doneSignals[ii].Set();
            }
        }
        private IteratorExtensions()
        {
        }
        private Thread[] threads;
        private AutoResetEvent[] startSignals;
        private ManualResetEvent[] doneSignals;
        private int currentIndex;
        private int endIndex;
        private LoopBody body;
        private Exception bodyException;
        private static int coreCount = Environment.ProcessorCount;
        private static object syncRoot = new object();
        private static volatile IteratorExtensions instance = null;
        public delegate void LoopBody(int currIndex);
    }
}

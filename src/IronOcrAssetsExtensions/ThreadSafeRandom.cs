/*
 * Wraps System.Random so concurrent callers can share one instance. Each overridden generator
 * method takes the same private lock before calling the base implementation, so these calls run
 * one at a time against the shared generator state.
 */
using System;

namespace IronOcr.Assets.Extensions
{
    internal sealed class ThreadSafeRandom : Random
    {
        /// <summary>
        /// Per-instance lock object that is never exposed, so only these overrides synchronise on
        /// it.
        /// </summary>
        private readonly object syncRoot;
        public ThreadSafeRandom() => syncRoot = new object();
        public ThreadSafeRandom(int seed) : base(seed) => syncRoot = new object();

        public override int Next()
        {
            lock (syncRoot)
            {
                return base.Next();
            }
        }

        public override int Next(int maxValue)
        {
            lock (syncRoot)
            {
                return base.Next(maxValue);
            }
        }

        public override int Next(int minValue, int maxValue)
        {
            lock (syncRoot)
            {
                return base.Next(minValue, maxValue);
            }
        }

        public override void NextBytes(byte[] buffer)
        {
            lock (syncRoot)
            {
                base.NextBytes(buffer);
            }
        }
        public override double NextDouble()
        {
            lock (syncRoot)
            {
                return base.NextDouble();
            }
        }
    }
}

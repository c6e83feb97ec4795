/*
 * Pools unmanaged HGlobal blocks so that repeated native allocations within a configured size
 * range can reuse blocks already allocated. AllocHGlobal hands out a free pooled block, grows the
 * pool, or replaces a free block that is too small. It falls back to plain Marshal.AllocHGlobal
 * when the size is outside the range or the in-use count has reached the threshold. HeapFree marks
 * pooled blocks free and releases any other pointer directly, while CleanUp frees idle blocks.
 * Every pool operation locks the buffer list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace IronOcr.Extensions
{
    internal static class ExternalMemoryCache
    {
        private static int threshold;
        private static int bufferCount;
        private static int inUseCount;
        private static int allocatedBytes;
        private static int maxBytes;
        private static int minBytes;
        /// <summary>
        /// Blocks the pool owns; each Add and RemoveAt is paired with a bufferCount change, so
        /// bufferCount tracks its Count.
        /// </summary>
        private static List<PooledBuffer> buffers;

        public static int PoolBufferThreshold
        {
            get
            {
                lock (buffers)
                {
                    return threshold;
                }
            }
            set
            {
                lock (buffers)
                {
                    // Clamped to the range from zero to the upper bound; at 0, AllocHGlobal
                    // bypasses the pool whenever no block is in use.
                    threshold = Math.Max(0, Math.Min(iodiil.agynah(50), value));
                }
            }
        }

        public static int TotalBuffers
        {
            get
            {
                lock (buffers)
                {
                    return bufferCount;
                }
            }
        }

        public static int BuffersInUse
        {
            get
            {
                lock (buffers)
                {
                    return inUseCount;
                }
            }
        }

        public static int FreeBuffers
        {
            get
            {
                lock (buffers)
                {
                    return bufferCount - inUseCount;
                }
            }
        }

        public static int TotalAllocatedBytes
        {
            get
            {
                lock (buffers)
                {
                    return allocatedBytes;
                }
            }
        }

        public static int PoolBufferMaxBytes
        {
            get
            {
                return maxBytes;
            }
            set
            {
                maxBytes = value;
            }
        }

        /// <summary>
        /// If this is set above PoolBufferMaxBytes, every request fails the range check and is
        /// allocated outside the pool.
        /// </summary>
        public static int PoolBufferMinBytes
        {
            get
            {
                return minBytes;
            }
            set
            {
                minBytes = value;
            }
        }

        public static IntPtr AllocHGlobal(int cb)
        {
            lock (buffers)
            {
                // Allocations made here are not tracked, so HeapFree will not find them and
                // releases them with Marshal.FreeHGlobal.
                if (inUseCount >= threshold || cb > maxBytes || cb < minBytes)
                {
                    return Marshal.AllocHGlobal(cb);
                }

                // Every tracked block is taken, so the pool grows by one block of exactly the
                // requested size.
                if (bufferCount == inUseCount)
                {
                    IntPtr pointer = Marshal.AllocHGlobal(cb);
                    buffers.Add(new PooledBuffer(pointer, cb));
                    inUseCount++;
                    bufferCount++;
                    allocatedBytes += cb;
                    return pointer;
                }

                // First fit: the returned block may be larger than requested, and its Size and
                // allocatedBytes stay unchanged.
                for (int i = 0; i < bufferCount; i++)
                {
                    PooledBuffer buffer = buffers[i];
                    if (buffer.IsFree && buffer.Size >= cb)
                    {
                        buffer.IsFree = false;
                        inUseCount++;
                        return buffer.Pointer;
                    }
                }

                // No free block is large enough, so the first free one is released and replaced by
                // a block of the requested size; replacing a free 512-byte block for a 1024-byte
                // request raises allocatedBytes by 512 net.
                for (int i = 0; i < bufferCount; i++)
                {
                    PooledBuffer buffer = buffers[i];
                    if (buffer.IsFree)
                    {
                        Marshal.FreeHGlobal(buffer.Pointer);
                        buffers.RemoveAt(i);
                        bufferCount--;
                        allocatedBytes -= buffer.Size;
                        IntPtr pointer = Marshal.AllocHGlobal(cb);
                        buffers.Add(new PooledBuffer(pointer, cb));
                        inUseCount++;
                        bufferCount++;
                        allocatedBytes += cb;
                        return pointer;
                    }
                }

                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// Pointers from AllocHGlobal must come back here and not go to Marshal.FreeHGlobal, or
        /// their pooled entry stays marked in use while holding released memory.
        /// </summary>
        public static void HeapFree(IntPtr hMem)
        {
            lock (buffers)
            {
                for (int i = 0; i < bufferCount; i++)
                {
                    if (buffers[i].Pointer == hMem)
                    {
                        // The memory stays allocated so that a later request can reuse it.
                        buffers[i].IsFree = true;
                        inUseCount--;
                        return;
                    }
                }
                Marshal.FreeHGlobal(hMem);
            }
        }

        public static int CleanUp()
        {
            lock (buffers)
            {
                int removed = 0;
                // Walks backwards so that RemoveAt does not shift entries that have not been
                // visited yet.
                for (int i = bufferCount - 1; i >= 0; i--)
                {
                    if (buffers[i].IsFree)
                    {
                        Marshal.FreeHGlobal(buffers[i].Pointer);
                        allocatedBytes -= buffers[i].Size;
                        buffers.RemoveAt(i);
                        removed++;
                    }
                }
                // The count is adjusted once, after the loop, because the loop bound was read from
                // it.
                bufferCount -= removed;
                return removed;
            }
        }

        static ExternalMemoryCache()
        {
            threshold = iodiil.agynah(6);
            bufferCount = 0;
            buffers = new List<PooledBuffer>();
            inUseCount = 0;
            allocatedBytes = 0;
            minBytes = iodiil.agynah(3538);
            maxBytes = iodiil.agynah(3537);
        }

        /// <summary>
        /// IsFree starts false because each block is created for the caller that receives it
        /// immediately.
        /// </summary>
        private class PooledBuffer
        {
            public IntPtr Pointer;
            public int Size;
            public bool IsFree;

            public PooledBuffer(IntPtr hMem, int size)
            {
                Pointer = hMem;
                Size = size;
                IsFree = false;
            }
        }
    }
}

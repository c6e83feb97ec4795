/*
 * A thread-synchronised pool of unmanaged memory blocks from Marshal.AllocHGlobal, which hands out
 * pointers for requests within a size window and takes them back. Returned blocks are kept and
 * reused instead of freed, up to a cap on blocks in use. The rent method, the return method and
 * the trim method each lock on the shared block list, so every count stays consistent with it.
 * Pointers from the rent method should go back through the IntPtr overload, which marks pooled
 * blocks free and frees any pointer the pool does not own.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace IronOcr.Assets.Extensions
{
    internal static class tlpzpf
    {
        /// <summary>
        /// Caps usedCount, not blockCount; requests beyond it bypass the pool.
        /// </summary>
        private static int maxPooledBlocks;
        private static int blockCount;
        private static int usedCount;
        /// <summary>
        /// Sum of Size over every block in the list, free or in use.
        /// </summary>
        private static int pooledBytes;
        private static int maxBlockSize;
        private static int minBlockSize;
        /// <summary>
        /// Also serves as the lock object, so it must be created in the static constructor before
        /// any member runs.
        /// </summary>
        private static List<PooledBlock> blocks;
        public static int hbbjro
        {
            get {
                lock (blocks)
                {
                    return maxPooledBlocks;
                }
            }
            set {
                lock (blocks)
                {
                    // The value is clamped to zero or above and to the tlqbmv.cxgscu(85) ceiling.
                    maxPooledBlocks = Math.Max(0, Math.Min(tlqbmv.cxgscu(85), value));
                }
            }
        }
        public static int hbbjrp
        {
            get {
                lock (blocks)
                {
                    return blockCount;
                }
            }
        }
        public static int hbbjrq
        {
            get {
                lock (blocks)
                {
                    return usedCount;
                }
            }
        }
        public static int hbbjrr
        {
            get {
                lock (blocks)
                {
                    // Number of pooled blocks currently free for reuse.
                    return blockCount - usedCount;
                }
            }
        }
        public static int hbbjrs
        {
            get {
                lock (blocks)
                {
                    return pooledBytes;
                }
            }
        }
        public static int hbbjrt
        {
            get {
                return maxBlockSize;
            }
            set {
                maxBlockSize = value;
            }
        }
        public static int hbbjru
        {
            get {
                return minBlockSize;
            }
            set {
                minBlockSize = value;
            }
        }
        /// <summary>
        /// Returns a pointer to at least dft bytes, pooled if the request qualifies and otherwise a
        /// fresh unpooled allocation.
        /// </summary>
        public static IntPtr poqwns(int dft)
        {
            lock (blocks)
            {
                // Requests outside [minBlockSize, maxBlockSize] or made while usedCount is at the
                // cap skip the pool entirely.
                if (usedCount < maxPooledBlocks && dft <= maxBlockSize && dft >= minBlockSize)
                {
                    // No free block exists, so the pool grows by one exact-size block.
                    if (blockCount == usedCount)
                    {
                        IntPtr newPtr = Marshal.AllocHGlobal(dft);
                        blocks.Add(new PooledBlock(newPtr, dft));
                        usedCount++;
                        blockCount++;
                        pooledBytes += dft;
                        return newPtr;
                    }
                    // First fit: with free blocks of 100 and 200 bytes, a 150-byte request takes
                    // the 200-byte block, so a block may be larger than what was asked.
                    for (int j = 0; j < blockCount; j++)
                    {
                        PooledBlock block = blocks[j];
                        if (block.IsFree && block.Size >= dft)
                        {
                            block.IsFree = false;
                            usedCount++;
                            return block.Pointer;
                        }
                    }
                    // All free blocks are too small, so the first free one is freed and replaced
                    // by a block of exactly dft bytes, keeping blockCount unchanged.
                    for (int j = 0; j < blockCount; j++)
                    {
                        PooledBlock block = blocks[j];
                        if (block.IsFree)
                        {
                            Marshal.FreeHGlobal(block.Pointer);
                            blocks.RemoveAt(j);
                            blockCount--;
                            pooledBytes -= block.Size;
                            IntPtr intPtr2 = Marshal.AllocHGlobal(dft);
                            blocks.Add(new PooledBlock(intPtr2, dft));
                            usedCount++;
                            blockCount++;
                            pooledBytes += dft;
                            return intPtr2;
                        }
                    }
                    return IntPtr.Zero;
                }
                // This pointer is not tracked, so returning it frees it directly.
                return Marshal.AllocHGlobal(dft);
            }
        }
        /// <summary>
        /// Looks the pointer up by identity; a pooled block is only marked free and its memory
        /// stays allocated for reuse.
        /// </summary>
        public static void poqwns(IntPtr dfu)
        {
            lock (blocks)
            {
                for (int i = 0; i < blockCount; i++)
                {
                    if (blocks[i].Pointer == dfu)
                    {
                        blocks[i].IsFree = true;
                        usedCount--;
                        return;
                    }
                }
                // The pointer is not in the pool, so it is released here.
                Marshal.FreeHGlobal(dfu);
            }
        }
        /// <summary>
        /// Frees every idle block and returns how many were released; blocks in use are kept.
        /// </summary>
        public static int poqwns()
        {
            int result;
            lock (blocks)
            {
                int num = 0;
                // Iterating backwards keeps the indices still to visit valid after each RemoveAt.
                for (int j = blockCount - 1; j >= 0; j--)
                {
                    if (blocks[j].IsFree)
                    {
                        Marshal.FreeHGlobal(blocks[j].Pointer);
                        pooledBytes -= blocks[j].Size;
                        blocks.RemoveAt(j);
                        num++;
                    }
                }
                blockCount -= num;
                result = num;
            }
            return result;
        }
        static tlpzpf()
        {
            maxPooledBlocks = tlqbmv.cxgscu(5);
            minBlockSize = tlqbmv.cxgscu(2330);
            blockCount = 0;
            blocks = new List<PooledBlock>();
            pooledBytes = 0;
            usedCount = 0;
            maxBlockSize = tlqbmv.cxgscu(2329);
        }
        /// <summary>
        /// Tracks one unmanaged allocation, its byte size and whether it is idle; new blocks start
        /// in use.
        /// </summary>
        private class PooledBlock
        {
            public IntPtr Pointer;
            public int Size;
            public bool IsFree;
            public PooledBlock(IntPtr pointer, int size)
            {
                this.Pointer = pointer;
                this.Size = size;
                this.IsFree = false;
            }
        }
    }
}

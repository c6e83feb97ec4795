/*
 * Hands out unmanaged HGlobal memory and keeps a bounded list of blocks that are reused after
 * release instead of being freed. Allocate serves a request in one of three ways: it bypasses the
 * pool for sizes outside the min/max range, reuses a free pooled block that is large enough, or
 * grows the pool. Release marks pooled pointers free and frees any other pointer directly, and
 * Trim frees every block marked free. All counters and the block list are guarded by a lock on the
 * list, so the static constructor must create the list before any member runs.
 */
using System;using System.Collections.Generic;using System.Drawing;using IronOcr.Extensions;using System.Linq;using System.IO;using System.IO.Compression;using System.Text;using System.Xml.Serialization;using System.Security.Cryptography;using System.Configuration;using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace IronOcr.Extensions
{
    internal static class NativeMemoryPool
    {
        private static int maxPooledBlocks;

        private static int pooledBlockCount;

        private static int blocksInUse;

        private static int pooledBytes;

        private static int maxBlockSize;

        private static int minBlockSize;

        /// <summary>
        /// The list is both the pool and the lock object for the counters, and its count matches
        /// pooledBlockCount at the end of every locked method.
        /// </summary>
        private static List<Block> blocks;

        public static int MaxPooledBlocks
        {
            get
            {
                lock(blocks)
                {
                    return maxPooledBlocks;
                }
            }

            set
            {
                lock(blocks)
                {
                    // Clamps to 0..2,000,000,000. For example, -5 becomes 0, which sends every
                    // later Allocate to the unpooled path because blocksInUse >= 0 always holds.
                    maxPooledBlocks = Math.Max(0, Math.Min(2000000000, value));
                }
            }
        }

        public static int PooledBlockCount
        {
            get
            {
                lock(blocks)
                {
                    return pooledBlockCount;
                }
            }
        }

        public static int BlocksInUse
        {
            get
            {
                lock(blocks)
                {
                    return blocksInUse;
                }
            }
        }

        public static int FreeBlockCount
        {
            get
            {
                lock(blocks)
                {
                    return pooledBlockCount - blocksInUse;
                }
            }
        }

        public static int PooledBytes
        {
            get
            {
                lock(blocks)
                {
                    return pooledBytes;
                }
            }
        }

        /// <summary>
        /// Only sizes between MinBlockSize and MaxBlockSize, inclusive, are pooled.
        /// </summary>
        public static int MaxBlockSize
        {
            get
            {
                return maxBlockSize;
            }

            set
            {
                maxBlockSize = value;
            }
        }

        public static int MinBlockSize
        {
            get
            {
                return minBlockSize;
            }

            set
            {
                minBlockSize = value;
            }
        }

        public static nint Allocate(int size)
        {
            lock(blocks)
            {
                // Requests outside the size range, or made once the in-use count reaches the cap,
                // get a plain HGlobal allocation. Release later frees it because it is not found
                // in the list.
                if(blocksInUse >= maxPooledBlocks || size > maxBlockSize || size < minBlockSize)
                    return Marshal.AllocHGlobal(size);

                // No block is free, so the pool grows by one block of exactly the requested size.
                if(pooledBlockCount == blocksInUse)
                {
                    IntPtr ptr = Marshal.AllocHGlobal(size);
                    blocks.Add(new Block(ptr, size));
                    pooledBlockCount++;
                    blocksInUse++;
                    pooledBytes += size;
                    return ptr;
                }

                // First fit: the first free block of at least size bytes is reused as is, so a
                // 100-byte request may receive a 4096-byte block, and PooledBytes does not change.
                for(int i = 0; i < pooledBlockCount; i++)
                {
                    Block block = blocks[i];
                    if(block.IsFree && block.Size >= size)
                    {
                        block.IsFree = false;
                        blocksInUse++;
                        return block.Pointer;
                    }
                }

                // No free block is large enough, so the first free one is freed and replaced by a
                // new block of the requested size. The block count stays the same and PooledBytes
                // changes by the size difference. Returning right after RemoveAt means the loop
                // never reads a shifted index.
                for(int i = 0; i < pooledBlockCount; i++)
                {
                    Block block = blocks[i];
                    if(block.IsFree)
                    {
                        Marshal.FreeHGlobal(block.Pointer);
                        blocks.RemoveAt(i);
                        pooledBlockCount--;
                        pooledBytes -= block.Size;

                        IntPtr ptr = Marshal.AllocHGlobal(size);
                        blocks.Add(new Block(ptr, size));
                        pooledBlockCount++;
                        blocksInUse++;
                        pooledBytes += size;
                        return ptr;
                    }
                }

                return IntPtr.Zero;
            }
        }

        public static void Release(System.IntPtr pointer)
        {
            lock(blocks)
            {
                // Linear search by address. A pointer not in the pool is treated as an unpooled
                // allocation and freed.
                for(int i = 0; i < pooledBlockCount; i++)
                {
                    if(blocks[i].Pointer == pointer)
                    {
                        blocks[i].IsFree = true;
                        blocksInUse--;
                        return;
                    }
                }

                Marshal.FreeHGlobal(pointer);
            }
        }

        public static int Trim()
        {
            int removed;

            lock(blocks)
            {
                removed = 0;
                // Walks backwards so RemoveAt does not shift entries still to be visited.
                // blocksInUse is left unchanged because only free blocks are removed.
                for(int i = pooledBlockCount - 1; i >= 0; i--)
                {
                    if(blocks[i].IsFree)
                    {
                        // deallocated, but still in the list
                        Marshal.FreeHGlobal(blocks[i].Pointer);
                        pooledBytes -= blocks[i].Size;
                        blocks.RemoveAt(i);
                        removed++;
                    }
                }

                pooledBlockCount -= removed;
            }

            return removed;
        }

        private class Block
        {
            /// <summary>
            /// New blocks start in use because they are created only when handed to a caller.
            /// </summary>
            public Block(nint pointer, int size)
            {
                Pointer = pointer;
                Size = size;
                IsFree = false;
            }

            public nint Pointer;

            public int Size;

            public bool IsFree;
        }

        /// <summary>
        /// The three limits come from bpeusp.vskuhm calls. The counters start at zero, and the list
        /// is created here, before anything locks on it.
        /// </summary>
        static NativeMemoryPool()
        {
            maxPooledBlocks = bpeusp.vskuhm(4);
            blocks = new List<Block>();
            maxBlockSize = bpeusp.vskuhm(2343);
            blocksInUse = 0;
            pooledBlockCount = 0;
            pooledBytes = 0;
            minBlockSize = bpeusp.vskuhm(2344);
        }
    }
}
#pragma warning restore 1591

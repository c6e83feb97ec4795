/*
 * Hands out unmanaged HGlobal memory blocks and keeps those whose size falls between the min and
 * max usage sizes in a list, so a later request can reuse a block after it is released.
 * HwAllocHGlobal lends or creates pooled blocks and otherwise falls back to plain
 * Marshal.AllocHGlobal. HwFreeHGlobal marks a pooled pointer reusable or frees an unpooled one,
 * and hwMinimizeMemHGlobal frees every block not on loan. All list and counter changes happen
 * under a lock on the list. Every pointer from HwAllocHGlobal should go back through
 * HwFreeHGlobal, since only that method tells pooled blocks from heap ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace IronOcr.Extensions
{
    // A pool of reusable unmanaged memory blocks.
    internal static class ugsxdw
    {
        /// <summary>
        /// Cap on the number of pooled blocks on loan at once, checked against _lastFreeId; once it
        /// is reached, requests go straight to the heap.
        /// </summary>
        private static int _totalSize = 400;
        /// <summary>
        /// Number of entries in hwMemoryList, used as the loop bound instead of the list's Count.
        /// </summary>
        private static int _totalAllocSize = 0;
        /// <summary>
        /// The total byte size of all blocks held in the list, whether on loan or not.
        /// </summary>
        private static int _totalFreeSize = 0;
        /// <summary>
        /// Number of pooled blocks currently on loan; the list holds _totalAllocSize minus this
        /// many reusable blocks.
        /// </summary>
        private static int _lastFreeId = 0;
        /// <summary>
        /// With the default of 0, every positive request exceeds it, so nothing is pooled until
        /// this is raised.
        /// </summary>
        private static int _maxTempMemSize = 0;
        private static int _minTempMemSize = 4096;
        private static List<mqtgyv> hwMemoryList = new List<mqtgyv>();



        /// <summary>
        /// One pooled block: its pointer, its byte size and whether it is available for reuse; a
        /// new block starts out on loan.
        /// </summary>
        private class mqtgyv
        {

            public IntPtr _ptr;

            public int _cb;

            public bool _free;

            public mqtgyv(IntPtr hqg, int hqh)
            {
                _ptr = hqg;

                _cb = hqh;

                _free = false;
            }
        }
        public static int hwTotalSize
        {
            get
            {
                lock (hwMemoryList)
                {
                    return _totalSize;
                }
            }
            set
            {
                lock (hwMemoryList)
                {
                    // Clamps to 0..100000, so 200000 becomes 100000 and -5 becomes 0; a value of 0
                    // sends every request to the heap.
                    _totalSize = Math.Max(0, Math.Min(100000, value));
                }
            }
        }

        public static int hwAllocSize
        {
            get
            {
                lock (hwMemoryList)
                {
                    return _totalAllocSize;
                }
            }
        }

        public static int hwUsedSize
        {
            get
            {
                lock (hwMemoryList)
                {
                    // A count of blocks on loan, not bytes.
                    return _lastFreeId;
                }
            }
        }

        public static int hwFreeSize
        {
            get
            {
                lock (hwMemoryList)
                {
                    // Count of blocks sitting free in the list, ready for reuse.
                    return _totalAllocSize - _lastFreeId;
                }
            }
        }

        public static int hwFreedSize
        {
            get
            {
                lock (hwMemoryList)
                {
                    // Bytes held by the pool, including blocks on loan.
                    return _totalFreeSize;
                }
            }
        }

        public static int hwMaxUsageSize
        {
            get
            {
                return _maxTempMemSize;
            }
            set
            {
                _maxTempMemSize = value;
            }
        }

        public static int hwMinUsageSize
        {
            get
            {
                return _minTempMemSize;
            }
            set
            {
                _minTempMemSize = value;
            }
        }


        /// <summary>
        /// Example with max 65536 and min 4096: a 1000-byte request goes to the heap; an 8192-byte
        /// request with list [4096 free, 16384 free] gets the 16384 block; a 20000-byte request
        /// with [4096 free] frees that block and appends a new 20000-byte one.
        /// </summary>
        public static IntPtr HwAllocHGlobal(int hqe)
        {
            IntPtr ptrRet;

            lock (hwMemoryList)
            {
                // Pool limit reached, or size outside the pooled range: use heap.
                if (_lastFreeId >= _totalSize || hqe > _maxTempMemSize || hqe < _minTempMemSize)
                    return Marshal.AllocHGlobal(hqe);

                // No free mem instance available, add a new one.
                if (_totalAllocSize == _lastFreeId)
                {
                    // Reached when every list entry is on loan; the new block is appended already
                    // counted as on loan.
                    IntPtr buf = Marshal.AllocHGlobal(hqe);
                    _totalFreeSize += hqe;
                    hwMemoryList.Add(new mqtgyv(buf, hqe));
                    _totalAllocSize++;
                    _lastFreeId++;
                    ptrRet = buf;
                    return ptrRet;
                }

                // Find first free mem instance that is large enough.
                for (int i = 0; i < _totalAllocSize; i++)
                    if (hwMemoryList[i]._free && hwMemoryList[i]._cb >= hqe)
                    {
                        // First fit: the block keeps its larger size, so a later, bigger request
                        // can still reuse it.
                        hwMemoryList[i]._free = false;
                        ptrRet = hwMemoryList[i]._ptr;
                        _lastFreeId++;
                        return ptrRet;
                    }

                // Replace the first free (too small) mem instance with a new one of the requested size.
                for (int i = 0; i < _totalAllocSize; i++)
                    if (hwMemoryList[i]._free)
                    {
                        // The replaced entry is removed and the new one appended at the end, so
                        // list order changes.
                        Marshal.FreeHGlobal(hwMemoryList[i]._ptr);
                        _totalFreeSize -= hwMemoryList[i]._cb;
                        hwMemoryList.RemoveAt(i);
                        _totalAllocSize--;
                        ptrRet = Marshal.AllocHGlobal(hqe);
                        _totalFreeSize += hqe;
                        hwMemoryList.Add(new mqtgyv(ptrRet, hqe));
                        _totalAllocSize++;
                        _lastFreeId++;
                        return ptrRet;
                    }

                // Reached only if no entry is marked free.
                return IntPtr.Zero;
            }
        }

        // Free instance
        public static void HwFreeHGlobal(IntPtr hqf)
        {
            lock (hwMemoryList)
            {
                // Find first instance by ptr
                for (int i = 0; i < _totalAllocSize; i++)
                {
                    // Matches by address; a pointer from the heap fallback matches no entry and is
                    // freed below.
                    if (hwMemoryList[i]._ptr == hqf)
                    {
                        // Mark as free for reuse.
                        hwMemoryList[i]._free = true;
                        // The block stays allocated and in the list; only hwMinimizeMemHGlobal
                        // returns it to the system.
                        _lastFreeId--;
                        return;
                    }
                }

                // Not a pooled instance: release it to the heap.
                Marshal.FreeHGlobal(hqf);
            }
            return;
        }


        // Release all free instances
		public static int hwMinimizeMemHGlobal()
		{
            int iCnt = 0;
            lock (hwMemoryList)
            {
                // Move backward through the mem instances & release the free ones.
                for (int i = _totalAllocSize - 1; i >= 0; --i)
                {
                    // Walking from the end keeps RemoveAt from shifting entries not yet visited.
                    if (hwMemoryList[i]._free)
                    {
                        Marshal.FreeHGlobal(hwMemoryList[i]._ptr);
                        _totalFreeSize -= hwMemoryList[i]._cb;
                        // The loop bound was read once at the start, so _totalAllocSize is reduced
                        // by the count only after the loop.
                        hwMemoryList.RemoveAt(i);
                        iCnt++;
                    }
                }

                // Finalize this call.
                _totalAllocSize -= iCnt;
                // Returns the number of blocks released; blocks on loan are left in place.
                return iCnt;
            }
		}
	}
}

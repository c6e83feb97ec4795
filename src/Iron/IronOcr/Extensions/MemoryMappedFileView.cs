/*
 * Gives byte-level read and write access to a large mapped region, either backed by an open
 * FileStream or created from a name and capacity, through one movable window of mapped memory.
 * Each constructor records the allocation granularity, creates the mapping handle and then maps a
 * first window; later reads and writes go through EnsureMapped, which remaps the window whenever
 * the requested range falls outside it. The window offset is always a multiple of the granularity.
 * Dispose and the finalizer both unmap the window and close the mapping handle, but only Dispose
 * can close the stream.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32.SafeHandles;

namespace IronOcr.Extensions
{
	internal sealed class MemoryMappedFileView : IDisposable
	{
		/// <summary>
		/// Start of the current window in the mapping, kept aligned down to allocationGranularity
		/// by MapView.
		/// </summary>
		private long viewOffset;
		/// <summary>
		/// Length of the current window after rounding up and clipping to capacity.
		/// </summary>
		private int viewSize;
		private long capacity;
		private int allocationGranularity;
		private IntPtr viewAddress;
		private FileStream stream;
		private string mapName;
		private IntPtr mappingHandle;
		private int access;
		private bool leaveOpen;

		public FileStream Stream
		{
			get
			{
				return this.stream;
			}
		}
		public int Access
		{
			get
			{
				return this.access;
			}
		}
		public bool LeaveOpen
		{
			get
			{
				return this.leaveOpen;
			}
			set
			{
				this.leaveOpen = value;
			}
		}
		public long ViewOffset
		{
			get
			{
				return this.viewOffset;
			}
			set
			{
				// Moving the window remaps it keeping the current window size, and MapView aligns
				// the new start down, so ViewOffset may read back lower than the value set.
				if (value < 0L || value >= this.capacity)
				{
					throw new ArgumentOutOfRangeException("value");
				}
				if (this.viewOffset == value)
				{
					return;
				}
				this.MapView(value, this.viewSize);
			}
		}
		public long Capacity
		{
			get
			{
				return this.capacity;
			}
		}
		public static MemoryMappedFileView Create(string mapName, long capacity)
		{
			return new MemoryMappedFileView(mapName, 2, capacity);
		}
		public MemoryMappedFileView(string mapName, int access, long capacity)
		{
			if (mapName == null)
			{
				throw new ArgumentNullException("path");
			}
			// The granularity must be known before MapView, which aligns to it.
			this.ReadAllocationGranularity();
			this.CreateMapping(new SafeFileHandle(new IntPtr(-1), false), access, mapName, capacity);
			this.MapView(0L, this.allocationGranularity);
		}
		public MemoryMappedFileView(FileStream stream, bool leaveOpen) : this(stream, null, leaveOpen)
		{
		}
		public MemoryMappedFileView(FileStream stream, string mapName, bool leaveOpen)
		{
			if (stream == null)
			{
				throw new ArgumentNullException("stream");
			}
			// The mapping is created with the stream's current length as its capacity, so the file
			// is not grown by this class.
			long length = stream.Length;
			if (length == 0L)
			{
				throw new ArgumentNullException("stream", bpespg.pyapmn(bpeuss.vskuhw("", 61421), bpeusp.vskuhm(1304)));
			}
			// Read access is always requested and write access is added only when the stream can
			// write; CreateMapping derives its page protection from this value.
			int fileAccess = 4;
			if (stream.CanWrite)
			{
				fileAccess |= 2;
			}
			this.stream = stream;
			this.leaveOpen = leaveOpen;
			this.ReadAllocationGranularity();
			this.CreateMapping(stream.SafeFileHandle, fileAccess, mapName, this.stream.Length);
			// The first window starts at the stream's current position, aligned down.
			this.MapView(stream.Position, this.allocationGranularity);
		}
		private void ReadAllocationGranularity()
		{
			bpesgj.dklmji systemInfo = default(bpesgj.dklmji);
			bpesgj.nukgug(ref systemInfo);
			this.allocationGranularity = systemInfo.uuswsb;
		}
		~MemoryMappedFileView()
		{
			this.Dispose(false);
		}
		public void Write(long position, byte[] buffer, int offset, int count)
		{
			// EnsureMapped may shrink count so the copy ends at the capacity, and the copy then
			// uses the shrunken value.
			int viewPosition = this.EnsureMapped(position, ref count);
			this.CopyToView(viewPosition, buffer, offset, count);
		}
		public void Write(long position, IntPtr source, int count)
		{
			int viewPosition = this.EnsureMapped(position, ref count);
			bpesgj.nukgun(new IntPtr(this.viewAddress.ToInt64() + viewPosition), source, (uint)count);
		}
		public int Read(long position, byte[] buffer, int offset, int count)
		{
			int viewPosition = this.EnsureMapped(position, ref count);
			// Returns the possibly reduced count, which tells the caller how many bytes were
			// actually copied.
			return this.CopyFromView(viewPosition, buffer, offset, count);
		}
		public int Read(long position, IntPtr destination, int count)
		{
			int viewPosition = this.EnsureMapped(position, ref count);
			bpesgj.nukgun(destination, new IntPtr(this.viewAddress.ToInt64() + viewPosition), (uint)count);
			return count;
		}
		public void Flush()
		{
			this.FlushView();
		}
		private void Dispose(bool disposing)
		{
			// The stream is closed only on an explicit Dispose with leaveOpen false; the finalizer
			// path must not touch the managed stream.
			if (disposing && this.stream != null && !this.leaveOpen)
			{
				this.stream.Close();
			}
			this.CloseMapping();
		}
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void CopyToView(int viewPosition, byte[] buffer, int offset, int count)
		{
			Marshal.Copy(buffer, offset, new IntPtr(this.viewAddress.ToInt64() + viewPosition), count);
		}
		private int CopyFromView(int viewPosition, byte[] buffer, int offset, int count)
		{
			Marshal.Copy(new IntPtr(this.viewAddress.ToInt64() + viewPosition), buffer, offset, count);
			return count;
		}
		private void CreateMapping(SafeFileHandle fileHandle, int fileAccess, string name, long size)
		{
			this.access = fileAccess;
			this.mapName = name ?? string.Empty;
			this.capacity = size;
			int protection = ((fileAccess & 2) == 2) ? 4 : 2;
			// The 64-bit size is split into two 32-bit halves; for 5,000,000,000 bytes sizeHigh is
			// 1 and sizeLow is 705,032,704.
			uint sizeLow = (uint)(size & 4294967295L);
			uint sizeHigh = (uint)(size >> 32);
			int retries = bpeusp.vskuhm(44);
			int sleep = bpeusp.vskuhm(44);
			// Each pass first tries the creating call; on one specific error it tries the opening
			// call by name, and on a second specific error it waits and doubles the wait before
			// retrying, while any other error throws at once.
			while (retries-- > 0)
			{
				this.mappingHandle = bpesgj.nukguh(fileHandle.DangerousGetHandle(), IntPtr.Zero, protection, sizeHigh, sizeLow, name);
				if (this.mappingHandle != IntPtr.Zero)
				{
					break;
				}
				int error = Marshal.GetLastWin32Error();
				if (error != 5)
				{
					throw new IOException(bpesgj.nukguq(error), bpesgj.nukgup(error));
				}
				this.mappingHandle = bpesgj.nukgui(fileAccess, false, name);
				if (this.mappingHandle != IntPtr.Zero)
				{
					break;
				}
				error = Marshal.GetLastWin32Error();
				if (error != 2)
				{
					throw new IOException(bpesgj.nukguq(error), bpesgj.nukgup(error));
				}
				Thread.Sleep(sleep);
				sleep *= 2;
			}
			// Reached only when every retry ended in the waiting path without a handle.
			if (this.mappingHandle == IntPtr.Zero)
			{
				Marshal.GetLastWin32Error();
				throw new InvalidOperationException(bpespg.pyapmn(bpeuss.vskuhw("", 60527), bpeusp.vskuhm(256)));
			}
		}
		private int MapView(long offset, int size)
		{
			if (offset > this.capacity)
			{
				throw new ArgumentOutOfRangeException("viewOffset");
			}
			if (size < 0)
			{
				throw new ArgumentOutOfRangeException("viewSize");
			}
			if (this.mappingHandle == IntPtr.Zero)
			{
				throw new InvalidOperationException();
			}
			this.UnmapView();
			// Example with granularity 65,536, capacity 100,000, offset 70,000 and size 100:
			// alignedOffset is 65,536, delta 4,464, alignedSize rounds 4,564 up to 65,536, then is
			// clipped to the 34,464 bytes available, and the returned size becomes 30,000.
			long alignedOffset = this.AlignDown(offset, this.allocationGranularity);
			int delta = (int)(offset - alignedOffset);
			int alignedSize = (int)this.AlignUp(size + delta, this.allocationGranularity);
			long available = this.capacity - alignedOffset;
			if (alignedSize > available)
			{
				alignedSize = (int)available;
				size = alignedSize - delta;
			}
			uint offsetHigh = (uint)(alignedOffset >> 32);
			uint offsetLow = (uint)(alignedOffset & 4294967295L);
			this.viewAddress = bpesgj.nukguk(this.mappingHandle, this.access, offsetHigh, offsetLow, new IntPtr(alignedSize));
			if (this.viewAddress == IntPtr.Zero)
			{
				int error = Marshal.GetLastWin32Error();
				throw new IOException(bpesgj.nukguq(error), bpesgj.nukgup(error));
			}
			// The stored offset is the aligned start, not the requested offset, so callers index
			// the view by position minus viewOffset.
			this.viewOffset = alignedOffset;
			this.viewSize = alignedSize;
			return size;
		}
		private void UnmapView()
		{
			if (this.viewAddress == IntPtr.Zero)
			{
				return;
			}
			if (!bpesgj.nukgul(this.viewAddress))
			{
				int error = Marshal.GetLastWin32Error();
				throw new IOException(bpesgj.nukguq(error), bpesgj.nukgup(error));
			}
			// Clearing the fields keeps repeated unmap calls harmless, since the early return
			// skips a zero address.
			this.viewAddress = IntPtr.Zero;
			this.viewOffset = 0L;
			this.viewSize = 0;
		}
		private void FlushView()
		{
			if (!bpesgj.nukguj(this.viewAddress, new IntPtr(0)))
			{
				int error = Marshal.GetLastWin32Error();
				throw new IOException(bpesgj.nukguq(error), bpesgj.nukgup(error));
			}
		}
		private void CloseMapping()
		{
			this.UnmapView();
			if (this.mappingHandle == IntPtr.Zero)
			{
				return;
			}
			if (!bpesgj.nukgum(this.mappingHandle))
			{
				int error = Marshal.GetLastWin32Error();
				throw new IOException(bpesgj.nukguq(error), bpesgj.nukgup(error));
			}
			this.mappingHandle = IntPtr.Zero;
		}
		private int EnsureMapped(long position, ref int count)
		{
			// The window is remapped only when the range starts before it or ends past it; a range
			// already inside reuses the existing mapping.
			if (position < this.viewOffset || position + count > this.viewOffset + this.viewSize)
			{
				count = this.MapView(position, count);
			}
			return (int)(position - this.viewOffset);
		}
		private long AlignDown(long value, int alignment)
		{
			// Clears the low bits; with alignment 65,536, 70,000 becomes 65,536. The alignment
			// must be a power of two for the mask to work.
			return value & ~(long)(alignment - 1);
		}
		private long AlignUp(long value, int alignment)
		{
			// Adds alignment minus one before masking, so 70,000 becomes 131,072 while an exact
			// multiple such as 65,536 stays unchanged.
			return value + (long)alignment - 1L & ~(long)(alignment - 1);
		}
	}
}

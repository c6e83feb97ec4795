/*
 * Maps a file, or a named region created from a handle value of -1, into memory, and reads and
 * writes it through one view that slides over the mapping. Each constructor calls CreateMapping to
 * get the mapping handle, reads the allocation granularity and opens a first view through dikvdb.
 * The byte-array and pointer read and write methods then go through EnsureView, which moves the
 * view only when the requested range falls outside it and may shorten the count. Dispose or the
 * finalizer unmaps the view through dikvdc before closing the mapping handle, and Dispose also
 * closes the stream unless leaveOpen is set.
 */
using System;
using System.IO;

namespace IronOcr.Extensions
{
    internal sealed partial class iodcsm : System.IDisposable
	{
		/// <summary>
		/// Mapping offset where the current view starts; view-relative positions are computed from
		/// it.
		/// </summary>
		private long viewOffset;
		private int viewSize;
		/// <summary>
		/// Mapping size passed to CreateMapping; it is the upper bound checked by the fcjqsx
		/// setter.
		/// </summary>
		private long capacity;
		private int allocationGranularity;
		private nint viewPointer;
		private System.IO.FileStream fileStream;
		private string mapName;
		private nint mappingHandle;
		/// <summary>
		/// Access flags: 4 always, plus 2 when writing is allowed; bit 2 selects the protection in
		/// CreateMapping.
		/// </summary>
		private int access;
		private bool leaveOpen;
		public System.IO.FileStream fcjqsu
		{
			get
			{
				return fileStream;
			}
		}

		public int fcjqsv
		{
			get
			{
				return access;
			}
		}

		public bool fcjqsw
		{
			get
			{
				return leaveOpen;
			}
			set
			{
				leaveOpen = value;
			}
		}

		public long fcjqsx
		{
			get
			{
				return viewOffset;
			}
			set
			{
				// Valid offsets run from 0 to capacity minus 1.
				if (value < 0 || value >= capacity)
				{
					throw new System.ArgumentOutOfRangeException("OcrQTRGKLQ1WjyshzYTcA83I2YA==");
				}
				if (viewOffset == value)
				{
					return;
				}
				// Remaps at the new offset but keeps the current view size.
				dikvdb(value, viewSize);
			}
		}

		public long fcjqsy
		{
			get
			{
				return capacity;
			}
		}

		public static iodcsm dikvcq(string name, long size)
		{
			return new iodcsm(name, 2, size);
		}

		public iodcsm(string name, int mapAccess, long size)
		{
			if (name == null)
			{
				throw new System.ArgumentNullException("OcrebU05LTslf2YqLQ==");
			}
			// The handle does not own the value -1 (false), so nothing is closed for it later.
			CreateMapping(new Microsoft.Win32.SafeHandles.SafeFileHandle(new System.IntPtr(-1), false), mapAccess, name, size);
			// Must run before dikvdb, which is given the granularity as the first view size.
			LoadAllocationGranularity();
			dikvdb(0L, allocationGranularity);
		}

		public iodcsm(System.IO.FileStream stream, bool keepOpen) : this(stream, null, keepOpen)
		{
		}

		public iodcsm(System.IO.FileStream stream, string name, bool keepOpen)
		{
			if (stream == null)
			{
				throw new System.ArgumentNullException("KB0XW05E380rOmE/1n5OF+3+NKyuEA==");
			}
			// A zero-length stream is rejected because the mapping size is taken from its Length.
			if (stream.Length == 0)
			{
				throw new System.ArgumentNullException("KB0XW05E380rOmE/1n5OF+3+NKyuEA==", "Z{ b");
			}
			// A read-only stream gives 4; a writable one gives 6, which later selects protection
			// 4.
			int mapAccess = 4;
			if (stream.CanWrite)
			{
				mapAccess |= 2;
			}
			fileStream = stream;
			LoadAllocationGranularity();
			leaveOpen = keepOpen;
			CreateMapping(stream.SafeFileHandle, mapAccess, name, fileStream.Length);
			// The first view starts at the stream's current position.
			dikvdb(stream.Position, allocationGranularity);
		}

		private void LoadAllocationGranularity()
		{
			iodcsi.fadnhj systemInfo = default(iodcsi.fadnhj);
			iodcsi.mlxvxv(ref systemInfo);
			allocationGranularity = systemInfo.frgcqd;
		}

		~iodcsm()
		{
			// Managed objects are not touched here; only the view and mapping handle are released.
			ReleaseResources(false);
		}

		public void dikvcs(long position, byte[] buffer, int offset, int count)
		{
			// count may come back smaller when the view has to be moved.
			int viewRelative = EnsureView(position, ref count);
			WriteToView(viewRelative, buffer, offset, count);
		}

		public void dikvct(long position, nint source, int count)
		{
			int viewRelative = EnsureView(position, ref count);
			// The first argument of mlxvyc is the destination, so this copies from source into the
			// view.
			iodcsi.mlxvyc(new System.IntPtr(((System.IntPtr)viewPointer).ToInt64() + viewRelative), source, (uint)count);
		}

		public int dikvcu(long position, byte[] buffer, int offset, int count)
		{
			int viewRelative = EnsureView(position, ref count);
			return ReadFromView(viewRelative, buffer, offset, count);
		}

		public int dikvcv(long position, nint destination, int count)
		{
			int viewRelative = EnsureView(position, ref count);
			iodcsi.mlxvyc(destination, new System.IntPtr(((System.IntPtr)viewPointer).ToInt64() + viewRelative), (uint)count);
			// Returns the count after any shortening by EnsureView, not the count the caller asked
			// for.
			return count;
		}

		public void dikvcw()
		{
			FlushView();
		}

		private void ReleaseResources(bool disposing)
		{
			// The stream is closed only on an explicit Dispose and only when leaveOpen is false.
			if (disposing && fileStream != null && !leaveOpen)
			{
				fileStream.Close();
			}
			CloseMapping();
		}

		public void Dispose()
		{
			ReleaseResources(true);
			System.GC.SuppressFinalize(this);
		}

		private void WriteToView(int viewRelative, byte[] buffer, int offset, int count)
		{
			System.Runtime.InteropServices.Marshal.Copy(buffer, offset, new System.IntPtr(((System.IntPtr)viewPointer).ToInt64() + viewRelative), count);
		}

		private int ReadFromView(int viewRelative, byte[] buffer, int offset, int count)
		{
			System.Runtime.InteropServices.Marshal.Copy(new System.IntPtr(((System.IntPtr)viewPointer).ToInt64() + viewRelative), buffer, offset, count);
			// Returns the count after any shortening by EnsureView.
			return count;
		}

		private void CreateMapping(Microsoft.Win32.SafeHandles.SafeFileHandle fileHandle, int mapAccess, string name, long size)
		{
			access = mapAccess;
			mapName = name ?? string.Empty;
			capacity = size;
			int protection = (mapAccess & 2) == 2 ? 4 : 2;
			// The size is split into 32-bit halves; for example 0x100000010 gives high 1 and low
			// 0x10.
			uint sizeHigh = (uint)(size >> 32);
			int delay = iodiil.agynah(50);
			int retries = iodiil.agynah(50);
			uint sizeLow = (uint)(size & 4294967295L);
			// Each pass tries the create call and then the open-by-name call; any error other than
			// the two tolerated ones throws at once, otherwise it sleeps with a doubling delay.
			while (retries-- > 0)
			{
				mappingHandle = iodcsi.mlxvxw(fileHandle.DangerousGetHandle(), System.IntPtr.Zero, protection, sizeHigh, sizeLow, name);
				if (mappingHandle != System.IntPtr.Zero)
				{
					break;
				}
				int error = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
				if (error != iodiil.agynah(4))
				{
					throw new System.IO.IOException(iodcsi.mlxvyf(error), iodcsi.mlxvye(error));
				}
				mappingHandle = iodcsi.mlxvxx(mapAccess, false, name);
				if (mappingHandle != System.IntPtr.Zero)
				{
					break;
				}
				error = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
				if (error != 2)
				{
					throw new System.IO.IOException(iodcsi.mlxvyf(error), iodcsi.mlxvye(error));
				}
				System.Threading.Thread.Sleep(delay);
				delay *= 2;
			}
			// Reached only when every retry failed.
			if (mappingHandle == System.IntPtr.Zero)
			{
				System.Runtime.InteropServices.Marshal.GetLastWin32Error();
				throw new System.InvalidOperationException("i%NR");
			}
		}

		private void FlushView()
		{
			if (!iodcsi.mlxvxy(viewPointer, new System.IntPtr(0)))
			{
				int lastWin32Error = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
				throw new System.IO.IOException(iodcsi.mlxvyf(lastWin32Error), iodcsi.mlxvye(lastWin32Error));
			}
		}

		private void CloseMapping()
		{
			dikvdc();
			// Zeroing the handle afterwards makes a second CloseMapping skip the close.
			if (mappingHandle != System.IntPtr.Zero)
			{
				if (!iodcsi.mlxvyb(mappingHandle))
				{
					int lastWin32Error = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
					throw new System.IO.IOException(iodcsi.mlxvyf(lastWin32Error), iodcsi.mlxvye(lastWin32Error));
				}
				mappingHandle = System.IntPtr.Zero;
			}
		}

		private int EnsureView(long position, ref int count)
		{
			// A range wholly inside the view is used as is; for example, with view 65536 to
			// 131072, position 70000 and count 100 returns 4464 with no remap.
			if (position < viewOffset || position + count > viewOffset + viewSize)
			{
				count = dikvdb(position, count);
			}
			return (int)(position - viewOffset);
		}

		private long AlignDown(long value, int alignment)
		{
			// Requires a power-of-two alignment; AlignDown(70000, 65536) is 65536.
			return value & ~(alignment - 1);
		}

		private long AlignUp(long value, int alignment)
		{
			// Addition binds tighter than &, so AlignUp(70000, 65536) is 131072.
			return value + alignment - 1 & ~(alignment - 1);
		}
	}
}

/*
 * Exposes a Stream as native-style read, write, seek and tell callbacks that take pointers and an
 * unused userData argument. Data passes through one pinned 8192-byte buffer. Positions are
 * reported relative to where the stream stood at construction. lxjjsj(Stream) builds a reader and
 * lxjjsk(Stream) builds a writer. Dispose must be called to unpin the buffer.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace IronOcr.Assets.Extensions
{
	internal sealed partial class tlqagx : IDisposable
	{
		private const int BufferSize = 8192;

		private readonly byte[] buffer;

		/// <summary>
		/// Address of the pinned buffer, valid only while bufferHandle is allocated.
		/// </summary>
		private readonly unsafe byte* bufferPointer;

		private readonly long startPosition;

		private readonly GCHandle bufferHandle;

		private Stream baseStream;

		public static tlqagx lxjjsj(Stream source)
		{
			// Passes source.CanRead to tlqaia.ghalei before the wrapper is created.
			tlqaia.ghalei(tlqbmy.cxgscu("", 62278), source.CanRead, tlqbmy.cxgscu("", 57465));
			return new tlqagx(source);
		}

		public static tlqagx lxjjsk(Stream target)
		{
			tlqaia.ghalei(tlqbmy.cxgscu("", 62000), target.CanWrite, tlqbmy.cxgscu("", 63572));
			return new tlqagx(target);
		}

		public void Dispose()
		{
			Stream stream = this.baseStream;
			// baseStream is set to null here, so a second Dispose call skips Free.
			if (stream != null)
			{
				GCHandle gchandle = this.bufferHandle;
				this.baseStream = null;
				gchandle.Free();
			}
		}

		/// <summary>
		/// Reads up to count bytes into destination in chunks of at most 8192 bytes. It returns the
		/// total read, which is less than count if the stream ends, or -1 if a Read throws.
		/// </summary>
		public unsafe int lxjjsj(IntPtr destination, UIntPtr count, IntPtr userData)
		{
			int remaining = (int)((uint)count);
			if (remaining == 0)
			{
				return 0;
			}
			if (destination == IntPtr.Zero)
			{
				return 0;
			}
			byte* ptr = (byte*)destination.ToPointer();
			int total = 0;
			while (remaining > 0)
			{
				int chunk = Math.Min(remaining, 8192);
				try
				{
					chunk = this.baseStream.Read(this.buffer, 0, chunk);
				}
				catch
				{
					return -1;
				}
				if (chunk == 0)
				{
					break;
				}
				// lxjjsk returns the pointer where the next chunk is written.
				ptr = this.lxjjsk(ptr, chunk);
				total += chunk;
				remaining -= chunk;
			}
			return total;
		}

		/// <summary>
		/// Origin 0, 1 and 2 map to Begin, Current and End; any other origin returns -1. Example:
		/// with startPosition 100 and offset 20 from Begin, the stream seeks to 120 and the method
		/// returns 20.
		/// </summary>
		public long lxjjsj(long offset, IntPtr origin, IntPtr userData)
		{
			try
			{
				switch (origin.ToInt32())
				{
				case 0:
					return this.baseStream.Seek(this.startPosition + offset, SeekOrigin.Begin) - this.startPosition;
				case 1:
					return this.baseStream.Seek(offset, SeekOrigin.Current) - this.startPosition;
				case 2:
					return this.baseStream.Seek(offset, SeekOrigin.End) - this.startPosition;
				}
				return -1L;
			}
			catch
			{
			}
			return -1L;
		}

		/// <summary>
		/// Reports the position relative to startPosition, or -1 if the stream cannot report it.
		/// </summary>
		public long lxjjsj(IntPtr userData)
		{
			try
			{
				return this.baseStream.Position - this.startPosition;
			}
			catch
			{
			}
			return -1L;
		}

		/// <summary>
		/// Writes count bytes in chunks through the buffer, so 20000 bytes go out as 8192, 8192 and
		/// 3616. It returns count on success, or -1 on the first failed Write.
		/// </summary>
		public unsafe int lxjjsk(IntPtr source, UIntPtr count, IntPtr userData)
		{
			int remaining = (int)((uint)count);
			if (remaining == 0)
			{
				return 0;
			}
			if (source == IntPtr.Zero)
			{
				return 0;
			}
			byte* ptr = (byte*)source.ToPointer();
			while (remaining > 0)
			{
				int chunk = Math.Min(remaining, 8192);
				ptr = this.CopyToBuffer(ptr, chunk);
				try
				{
					this.baseStream.Write(this.buffer, 0, chunk);
				}
				catch
				{
					return -1;
				}
				remaining -= chunk;
			}
			return (int)((uint)count);
		}

		private unsafe tlqagx(Stream stream)
		{
			this.baseStream = stream;
			this.buffer = new byte[8192];
			// Pinning keeps the buffer from moving, so bufferPointer stays valid until Dispose
			// frees the handle.
			this.bufferHandle = GCHandle.Alloc(this.buffer, GCHandleType.Pinned);
			this.bufferPointer = (byte*)this.bufferHandle.AddrOfPinnedObject().ToPointer();
			try
			{
				this.startPosition = this.baseStream.Position;
			}
			catch
			{
				// Streams without a readable Position count from 0.
				this.startPosition = 0L;
			}
		}

		/// <summary>
		/// Always fills from the start of the buffer, so count must not exceed 8192. It copies 16
		/// bytes per pass, then the remainder one byte at a time, and returns the advanced source
		/// pointer.
		/// </summary>
		private unsafe byte* CopyToBuffer(byte* source, int count)
		{
			byte* ptr = this.bufferPointer;
			while (count >= 16)
			{
				*(ptr++) = *(source++);
				*(ptr++) = *(source++);
				*(ptr++) = *(source++);
				*(ptr++) = *(source++);
				*(ptr++) = *(source++);
				*(ptr++) = *(source++);
				*(ptr++) = *(source++);
				*(ptr++) = *(source++);
				*(ptr++) = *(source++);
				*(ptr++) = *(source++);
				*(ptr++) = *(source++);
				*(ptr++) = *(source++);
				*(ptr++) = *(source++);
				*(ptr++) = *(source++);
				*(ptr++) = *(source++);
				*(ptr++) = *(source++);
				count -= 16;
			}
			while (count > 0)
			{
				*(ptr++) = *(source++);
				count--;
			}
			return source;
		}
	}
}

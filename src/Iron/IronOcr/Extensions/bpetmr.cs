/*
 * Adapts a .NET Stream to pointer-based read, write, seek and tell callbacks, moving all data
 * through one pinned 8 KB managed buffer. kmscve and kmscvf check that the stream can read or
 * write before wrapping it. The read and write callbacks then copy between native memory and the
 * buffer in chunks of at most 8 KB. Seek and tell report positions relative to where the stream
 * stood at construction. Stream failures come back as -1 return values instead of exceptions, and
 * Dispose unpins the buffer.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace IronOcr.Extensions
{
    internal sealed unsafe partial class bpetmr : IDisposable
    {
        private const int BufferSize = 8 * 1024;
        private readonly byte[] buffer;
        /// <summary>
        /// Address of the pinned buffer, valid only while bufferHandle holds the pin, that is,
        /// until Dispose.
        /// </summary>
        private readonly byte* bufferPointer;
        private readonly long startPosition;
        private readonly GCHandle bufferHandle;
        private Stream stream;
        private bpetmr(Stream source)
        {
            stream = source;
            buffer = new byte[BufferSize];
            bufferHandle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            var ptr = bufferHandle.AddrOfPinnedObject();
            bufferPointer = (byte*)ptr.ToPointer();
            try
            {
                // Streams that cannot seek may throw here; the origin then falls back to 0, so
                // relative positions equal absolute ones.
                startPosition = stream.Position;
            }
            catch
            {
                startPosition = 0;
            }
        }

        public static bpetmr kmscve(Stream source)
        {
            bpetnu.rkrqxs(bpeuss.vskuhw("", 58569), source.CanRead, bpeuss.vskuhw("", 57506));
            return new bpetmr(source);
        }

        public static bpetmr kmscvf(Stream target)
        {
            bpetnu.rkrqxs(bpeuss.vskuhw("", 61096), target.CanWrite, bpeuss.vskuhw("", 63609));
            return new bpetmr(target);
        }

        public void Dispose()
        {
            // Clearing stream marks the object as disposed, so a second Dispose does not free the
            // handle again.
            if (stream != null)
            {
                stream = null;
                bufferHandle.Free();
            }
        }

        public unsafe int kmscvg(IntPtr destination, UIntPtr size, IntPtr userData)
        {
            // size is cut to its low 32 bits and read as a signed count.
            var remaining = (Int32)(UInt32)size;
            if (remaining == 0)
            {
                return 0;
            }
            if (destination == IntPtr.Zero)
            {
                return 0;
            }
            var target = (byte*)destination.ToPointer();
            var total = 0;
            // Example: size 20000 reads chunks of at most 8192, 8192, then 3616. A short Read
            // simply loops again, while a 0 read (end of stream) stops early and returns the bytes
            // copied so far.
            while (remaining > 0)
            {
                var read = Math.Min(remaining, BufferSize);
                try
                {
                    read = this.stream.Read(this.buffer, 0, read);
                }
                catch
                {
                    // An exception yields -1 even when earlier chunks were already copied to the
                    // destination.
                    return -1;
                }

                if (read == 0)
                {
                    break;
                }
                total += read;
                target = this.CopyFromBuffer(target, read);
                remaining -= read;
            }
            return total;
        }

        public Int64 kmscvh(Int64 offset, IntPtr origin, IntPtr userData)
        {
            try
            {
                switch ((SeekOrigin)(Int32)(IntPtr)origin)
                {
                    // Example: with startPosition 100, offset 50 seeks to absolute 150 and returns
                    // 50. An origin value outside the three cases returns -1.
                    case SeekOrigin.Begin: return this.stream.Seek(this.startPosition + offset, SeekOrigin.Begin) - this.startPosition;
                    case SeekOrigin.Current: return this.stream.Seek(offset, SeekOrigin.Current) - this.startPosition;
                    case SeekOrigin.End: return this.stream.Seek(offset, SeekOrigin.End) - this.startPosition;
                }
                return -1;
            }
            catch
            {
                return -1;
            }
        }

        public Int64 kmscvi(IntPtr userData)
        {
            try
            {
                return this.stream.Position - this.startPosition;
            }
            catch
            {
                return -1;
            }
        }

        public int kmscvj(IntPtr source, UIntPtr size, IntPtr userData)
        {
            var remaining = (Int32)(UInt32)size;
            if (remaining == 0)
            {
                return 0;
            }
            if (source == IntPtr.Zero)
            {
                return 0;
            }
            var input = (byte*)source.ToPointer();
            while (remaining > 0)
            {
                var count = Math.Min(remaining, BufferSize);
                // The returned pointer is where the next chunk's input begins. The first count
                // bytes of buffer are then written to the stream.
                input = this.kmscvk(input, count);
                try
                {
                    this.stream.Write(this.buffer, 0, count);
                }
                catch
                {
                    return -1;
                }
                remaining -= count;
            }
            // On success the full requested size is reported, since each chunk is written whole.
            return (Int32)(UInt32)size;
        }
        private byte* CopyFromBuffer(byte* destination, Int32 count)
        {
            var source = this.bufferPointer;
            // Copies from the start of the pinned buffer four bytes per pass, then the remainder;
            // count 10 gives two passes and 2 single bytes. The returned pointer sits just past
            // the last byte written, so the caller's next chunk continues there.
            while (count >= 4)
            {
                *destination++ = *source++;
                *destination++ = *source++;
                *destination++ = *source++;
                *destination++ = *source++;
                count -= 4;
            }
            while (count-- > 0)
                *destination++ = *source++;
            return destination;
        }
    }
}

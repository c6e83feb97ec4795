/*
 * Adapts a managed Stream to native-style read, write, seek and tell callbacks that take raw
 * pointers and an unused userData argument. Data moves in chunks through one 8192-byte managed
 * buffer that stays pinned for the object's life. Hand-unrolled loops copy each chunk between that
 * buffer and the native memory. All positions are relative to the stream position at construction,
 * so the native side sees that point as offset zero. Stream exceptions are caught and turned into
 * -1 results instead of propagating.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace IronOcr.Extensions
{
    internal sealed class NativeStreamBridge : IDisposable
    {
        private unsafe NativeStreamBridge(Stream stream)
        {
            this.stream = stream;
            this.buffer = new byte[BufferSize];
            // Pinning fixes the buffer's address, so bufferPointer stays valid while the garbage
            // collector runs until Dispose frees the handle.
            this.bufferHandle = GCHandle.Alloc(this.buffer, GCHandleType.Pinned);
            this.bufferPointer = (byte*)this.bufferHandle.AddrOfPinnedObject().ToPointer();
            // Streams that cannot report Position throw here, and positions are then measured from
            // 0.
            try
            {
                this.startPosition = stream.Position;
            }
            catch
            {
                this.startPosition = 0L;
            }
        }

        public static NativeStreamBridge ForReading(Stream stream)
        {
            ugsxvv.yyfspe(ugszat.ydkbow("Cannot read from a closed or non-readable stream.", 61995), stream.CanRead, ugszat.ydkbow("ÿÿÿÿ", 60918));
            return new NativeStreamBridge(stream);
        }

        public static NativeStreamBridge ForWriting(Stream stream)
        {
            ugsxvv.yyfspe(ugszat.ydkbow("Cannot write to a closed or non-writable stream.", 61739), stream.CanWrite, ugszat.ydkbow("ÿÿÿÿ", 63355));
            return new NativeStreamBridge(stream);
        }

        public void Dispose()
        {
            // A null stream marks the bridge as disposed, so a second Dispose returns early
            // instead of freeing the handle twice.
            Stream current = this.stream;
            bool flag = current != null;
            if (!flag)
            {
                return;
            }
            GCHandle handle = this.bufferHandle;
            handle.Free();
            this.stream = null;
        }

        /// <summary>
        /// Fills the native buffer chunk by chunk until size bytes arrive or the stream returns 0
        /// at end of stream, so a total below size means the end was reached. For example, size
        /// 20000 on a stream that delivers full chunks is read as 8192, 8192 and 3616. An exception
        /// returns -1 even if earlier chunks were already copied.
        /// </summary>
        public unsafe int Read(IntPtr data, UIntPtr size, IntPtr userData)
        {
            int remaining = (int)(uint)size;
            if (remaining == 0 || data == IntPtr.Zero)
            {
                return 0;
            }
            byte* destination = (byte*)data.ToPointer();
            int total = 0;
            while (remaining > 0)
            {
                int count = Math.Min(remaining, BufferSize);
                try
                {
                    count = this.stream.Read(this.buffer, 0, count);
                }
                catch
                {
                    return -1;
                }
                if (count == 0)
                {
                    break;
                }
                // Only the bytes actually read are copied, and the returned pointer is where the
                // next chunk goes.
                destination = this.CopyFromBuffer(destination, count);
                total += count;
                remaining -= count;
            }
            return total;
        }

        /// <summary>
        /// The native origin value is cast to SeekOrigin, and both the requested and the returned
        /// positions are shifted by startPosition. With startPosition 100, Seek(10, Begin) moves
        /// the stream to 110 and returns 10.
        /// </summary>
        public long Seek(long offset, IntPtr origin, IntPtr userData)
        {
            try
            {
                switch ((SeekOrigin)(int)origin)
                {
                    case SeekOrigin.Begin:
                        return this.stream.Seek(this.startPosition + offset, SeekOrigin.Begin) - this.startPosition;
                    case SeekOrigin.Current:
                        return this.stream.Seek(offset, SeekOrigin.Current) - this.startPosition;
                    case SeekOrigin.End:
                        return this.stream.Seek(offset, SeekOrigin.End) - this.startPosition;
                    default:
                        return -1L;
                }
            }
            catch
            {
                return -1L;
            }
        }

        public long Tell(IntPtr userData)
        {
            long result;
            try
            {
                result = this.stream.Position - this.startPosition;
            }
            catch
            {
                result = -1L;
            }
            return result;
        }

        /// <summary>
        /// Each chunk is staged in the pinned buffer before it is written. Success returns the full
        /// size, while an exception returns -1 even after earlier chunks have reached the stream.
        /// </summary>
        public unsafe int Write(IntPtr data, UIntPtr size, IntPtr userData)
        {
            int remaining = (int)(uint)size;
            if (remaining == 0 || data == IntPtr.Zero)
            {
                return 0;
            }
            byte* source = (byte*)data.ToPointer();
            while (remaining > 0)
            {
                int count = Math.Min(remaining, BufferSize);
                source = this.CopyToBuffer(source, count);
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
            return (int)(uint)size;
        }

        /// <summary>
        /// Copies count bytes into the start of the pinned buffer, five per pass and then the
        /// remainder, so count 12 takes two passes and two single copies. The caller keeps count
        /// within BufferSize. The returned pointer lies just past the last byte read.
        /// </summary>
        private unsafe byte* CopyToBuffer(byte* source, int count)
        {
            byte* target = this.bufferPointer;
            while (count >= 5)
            {
                *target++ = *source++;
                *target++ = *source++;
                *target++ = *source++;
                *target++ = *source++;
                *target++ = *source++;
                count -= 5;
            }
            while (count-- > 0)
            {
                *target++ = *source++;
            }
            return source;
        }

        /// <summary>
        /// This is the mirror of CopyToBuffer: it copies count bytes from the start of the buffer
        /// and returns the advanced destination.
        /// </summary>
        private unsafe byte* CopyFromBuffer(byte* destination, int count)
        {
            byte* source = this.bufferPointer;
            while (count >= 5)
            {
                *destination++ = *source++;
                *destination++ = *source++;
                *destination++ = *source++;
                *destination++ = *source++;
                *destination++ = *source++;
                count -= 5;
            }
            while (count-- > 0)
            {
                *destination++ = *source++;
            }
            return destination;
        }

        /// <summary>
        /// Caps both each stream call and each pointer copy.
        /// </summary>
        private const int BufferSize = 8192;

        private readonly byte[] buffer;

        private readonly unsafe byte* bufferPointer;

        private readonly long startPosition;

        private readonly GCHandle bufferHandle;

        private Stream stream;
    }
}

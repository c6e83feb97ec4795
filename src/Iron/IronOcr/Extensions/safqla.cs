/*
 * Moves data between managed code and native pointers. It copies zero-terminated and fixed-length
 * buffers into arrays, converts boxed values to a requested type, and exposes a Stream through
 * read, write, seek and tell methods that take raw pointers. NativeStreamAdapter pins one
 * 8192-byte buffer for its lifetime and passes every chunk through it. The positions it reports
 * are relative to where the stream stood when the adapter was created. Dispose unpins the buffer
 * and drops the stream, so it belongs after the last callback.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace IronOcr.Extensions
{
    static class NativeBytes
    {
        /// <summary>
        /// Counts bytes up to the first zero to find the length, then copies that many bytes
        /// without the terminator, so "ab" followed by a zero gives length 2. A zero pointer yields
        /// null, and an immediate terminator yields an empty array.
        /// </summary>
        public static unsafe byte[] Read(IntPtr pointer)
        {
            if (pointer == IntPtr.Zero)
            {
                return null;
            }
            var length = 0;
            byte* current = (byte*)(void*)pointer;
            while (*current != 0)
            {
                current = current + 1;
                length = length + 1;
            }
            if (length == 0)
            {
                return new byte[0];
            }

            return Read(pointer, length);
        }

        public static byte[] Read(IntPtr pointer, Int32 length)
        {
            if (pointer == IntPtr.Zero)
            {
                return null;
            }
            var bytes = new byte[length];
            Marshal.Copy(pointer, bytes, 0, length);
            return bytes;
        }
    }

    static class NativeByteArray
    {
        /// <summary>
        /// Copies exactly length bytes with no terminator scan, so the caller must supply the size.
        /// A zero pointer yields null.
        /// </summary>
        public static unsafe byte[] Copy(IntPtr pointer, Int32 length)
        {
            if (pointer == IntPtr.Zero)
            {
                return null;
            }
            var result = new byte[length];
            byte* current = (byte*)(void*)pointer;
            for (Int32 index = 0; index < length; index += 1)
            {
                result[index] = *current++;
            }
            return result;
        }
    }

    static class NativeUInt16Array
    {
        /// <summary>
        /// Reads length 16-bit elements, which spans 2 × length bytes of native memory.
        /// </summary>
        public static unsafe UInt16[] Copy(IntPtr pointer, Int32 length)
        {
            if (pointer == IntPtr.Zero)
            {
                return null;
            }
            var result = new UInt16[length];
            UInt16* current = (UInt16*)(void*)pointer;
            for (Int32 index = 0; index < length; index += 1)
            {
                result[index] = *current++;
            }
            return result;
        }
    }

    static partial class ValueConverter
    {
        /// <summary>
        /// The checks run in order. Null gives default, and the same type is a plain cast. A string
        /// goes to hmdyph, and an Int32 or Double targeting safqwc uses its constructor. Anything
        /// else falls to Convert.ChangeType with invariant culture, so a boxed Int32 5 requested as
        /// Int64 becomes 5L.
        /// </summary>
        public static TValue ConvertTo<TValue>(Object value)
        {
            if (value == null)
            {
                return default(TValue);
            }
            Type targetType = typeof (TValue);
            Type sourceType = value.GetType();
            if (sourceType == targetType)
            {
                return (TValue) value;
            }
            if (sourceType == typeof (String))
            {
                return hmdyph<TValue>((String) value);
            }
            if (targetType == typeof (safqwc))
            {
                if (sourceType == typeof (Int32))
                {
                    return (TValue) (Object) new safqwc((Int32) value);
                }
                if (sourceType == typeof (Double))
                {
                    return (TValue) (Object) new safqwc((Double) value);
                }
            }

            return (TValue) Convert.ChangeType(value, typeof (TValue), CultureInfo.InvariantCulture);
        }
    }

    sealed class NativeStreamAdapter : IDisposable
    {
        private const int BufferSize = 8192;
        private readonly Byte[] buffer;
        private readonly unsafe Byte* bufferPointer;
        private readonly Int64 startPosition;
        private readonly GCHandle bufferHandle;
        private Stream stream;

        /// <summary>
        /// The buffer is pinned, so the address in bufferPointer stays valid for pointer copies
        /// until Dispose. If the stream cannot report Position, the start is taken as 0.
        /// </summary>
        private unsafe NativeStreamAdapter(Stream source)
        {
            stream = source;
            buffer = new Byte[BufferSize];
            bufferHandle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            IntPtr address = bufferHandle.AddrOfPinnedObject();
            bufferPointer = (Byte*)address.ToPointer();
            try { startPosition = stream.Position; }
            catch { startPosition = 0; }
        }

        public static NativeStreamAdapter ForReading(Stream source)
        {
            safqmh.ojexcs(safrrf.hkaley("", 62894), source.CanRead, safrrf.hkaley("", 61922));
            return new NativeStreamAdapter(source);
        }

        public static NativeStreamAdapter ForWriting(Stream target)
        {
            safqmh.ojexcs(safrrf.hkaley("", 63334), target.CanWrite, safrrf.hkaley("", 63031));
            return new NativeStreamAdapter(target);
        }

        public void Dispose()
        {
            if (stream == null)
            {
                return;
            }
            // Only the pin is released; the wrapped stream is not closed. Clearing the reference
            // makes later Dispose calls return early.
            GCHandle handle = bufferHandle;
            stream = null;
            handle.Free();
        }

        /// <summary>
        /// Fills target in chunks of at most 8192 bytes through the pinned buffer until size is met
        /// or the stream returns 0. For example, size 20000 on a long stream reads 8192, 8192 and
        /// 3616. Returns the total read, which is less than size at end of stream, or -1 if the
        /// stream throws.
        /// </summary>
        public unsafe Int32 Read(IntPtr target, nuint size, nint userData)
        {
            var remaining = (Int32)(UInt32)size;
            if (remaining == 0)
            {
                return 0;
            }
            if (target == IntPtr.Zero)
            {
                return 0;
            }
            var current = (Byte*)target.ToPointer();
            var total = 0;
            while (remaining > 0)
            {
                var count = Math.Min(remaining, BufferSize);
                try
                {
                    count = stream.Read(buffer, 0, count);
                }
                catch
                {
                    return -1;
                }
                if (count == 0)
                {
                    break;
                }
                current = CopyFromBuffer(current, count);
                total += count;
                remaining -= count;
            }
            return total;
        }

        public Int64 Seek(Int64 offset, nint origin, nint userData)
        {
            try
            {
                // Origin arrives as 0, 1 or 2 and maps onto SeekOrigin. Offsets and results are
                // shifted by startPosition, so with a stream wrapped at 100, Seek(10, Begin) moves
                // to 110 and returns 10.
                switch ((SeekOrigin) (Int32) origin)
                {
                    case SeekOrigin.Begin:
                        return stream.Seek(startPosition + offset, SeekOrigin.Begin) - startPosition;
                    case SeekOrigin.Current:
                        return stream.Seek(offset, SeekOrigin.Current) - startPosition;
                    case SeekOrigin.End:
                        return stream.Seek(offset, SeekOrigin.End) - startPosition;
                    default:
                        return -1;
                }
            }
            catch { return -1; }
        }

        public Int64 Tell(nint userData)
        {
            try
            {
                return stream.Position - startPosition;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Each chunk is copied into the pinned buffer before Stream.Write. On success the full
        /// original size is returned. If any write throws, the result is -1, even after earlier
        /// chunks were written.
        /// </summary>
        public unsafe Int32 Write(IntPtr source, nuint size, nint userData)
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
            var current = (Byte*)source.ToPointer();
            while (remaining > 0)
            {
                var count = Math.Min(remaining, BufferSize);
                current = CopyToBuffer(current, count);
                try
                {
                    stream.Write(buffer, 0, count);
                }
                catch
                {
                    return -1;
                }
                remaining -= count;
            }
            return (Int32)(UInt32)size;
        }

        private unsafe Byte* CopyToBuffer(Byte* source, Int32 count)
        {
            // Copies four bytes per pass, then the remainder, so count 10 takes two passes plus
            // two single bytes. The advanced source pointer is returned so the next chunk
            // continues where this one ended.
            Byte* target = bufferPointer;
            while (count >= 4)
            {
                *target++ = *source++;
                *target++ = *source++;
                *target++ = *source++;
                *target++ = *source++;
                count -= 4;
            }
            while (count-- > 0)
            {
                *target++ = *source++;
            }
            return source;
        }

        private unsafe Byte* CopyFromBuffer(Byte* target, Int32 count)
        {
            // Performs the same unrolled copy in the other direction. It returns the advanced
            // target, so Read places successive chunks back to back.
            Byte* source = bufferPointer;
            while (count >= 4)
            {
                *target++ = *source++;
                *target++ = *source++;
                *target++ = *source++;
                *target++ = *source++;
                count -= 4;
            }
            while (count-- > 0)
            {
                *target++ = *source++;
            }
            return target;
        }
    }
}

using System;
using System.IO;

namespace IronOcr.Extensions
{
    /// <summary>
    ///     Holds the bytes read from a stream together with the number of bytes in use.
    /// For MemoryStreams the internal buffer is exposed where possible instead of copying it into a new array.
    /// </summary>
    internal sealed partial class iodhcs
    {
        private const int BufferSize = 8192;

        private readonly byte[] data;

        private readonly int length;

        private iodhcs(byte[] bytes, int count)
        {
            data = bytes;
            length = count;
        }

        public int cggvnc => length;

        public static iodhcs Create(Stream stream, bool allowEmptyStream = false)
        {
            if (allowEmptyStream)
            {
                iodhcv.routrp(nameof(stream), stream);
            }
            else
            {
                iodhcv.routrr(nameof(stream), stream);
            }

            iodhcv.routro(nameof(stream), stream.Position == 0,
                nameof(allowEmptyStream) + " is true and the Stream is not read from the start.");

            return new iodhcs(Create(stream, out var count), count);
        }

        public static iodhcs afjdqn(Stream stream)
        {
            if (!(stream is MemoryStream memoryStream))
                return null;

            if (memoryStream.Position != 0)
                return null;

            var buffer = Create2(memoryStream, out var count);
            if (buffer == null)
                return null;

            return new iodhcs(buffer, count);
        }

        public byte[] afjdqo() => data;

        /// <summary>
        ///     Reads the bytes of a Stream, ideally without copying them more than needed.
        /// </summary>
        private static byte[] Create(Stream stream, out int count)
        {
            // Exposes a resolvable buffer from the MemoryStream.
            if (stream is MemoryStream increasedMemoryStream)
                return Create(increasedMemoryStream, out count);

            iodhcv.routro(nameof(stream), stream.CanRead, "The stream is not readable.");

            if (stream.CanSeek)
                return afjdqq(stream, out count);

            // If we can't get the stream size because it's streamed,
            // coalesce the bytes into a MemoryStream.
            var bytes = new byte[65536];
            using MemoryStream ms = new MemoryStream();
            int result;
            while ((result = stream.Read(bytes, 0, 65536)) != 0)
            {
                var offset = ms.Length + result;
                EnsureArrayLimit(offset);
                ms.Write(bytes, 0, result);
            }

            return Create(ms, out count);
        }

        private static byte[] Create(MemoryStream stream, out int count)
        {
            var bytes = Create2(stream, out count);
            if (bytes != null)
                return bytes;

            bytes = stream.ToArray();
            count = bytes.Length;
            return bytes;
        }

        /// <summary>
        /// Returns the internal buffer of the MemoryStream, or null when it is too large or not exposable.
        /// </summary>
        private static byte[] Create2(MemoryStream stream, out int count)
        {
            count = 0;
            if (IsWithinArrayLimit(stream.Length))
            {
                try
                {
                    count = (int)stream.Length;
                    return stream.GetBuffer();
                }
                catch (UnauthorizedAccessException)
                {
                }
            }

            return null;
        }

        private static void EnsureArrayLimit(long size) => iodhcv.routro(nameof(size), IsWithinArrayLimit(size),
            string.Format(">{0} byte array capacity is the maximum.", int.MaxValue - 199));

        private static bool IsWithinArrayLimit(long size) => size <= int.MaxValue - 199;
    }
}

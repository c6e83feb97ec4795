using System.IO;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Offers convenient helper methods for working with streams and arrays of bytes.
    /// </summary>
    internal sealed class StreamExtensions
    {
        private StreamExtensions()
        { }

        /// <summary>
        /// Reads the entire stream in to an array of bytes.
        /// </summary>
        /// <param name="input">The stream to read from.</param>
        /// <returns>The contents of the stream.</returns>
        public static byte[] ToArray(Stream input)
        {
            // MemoryStream.ToArray returns only the bytes written, not the spare capacity.
            MemoryStream ms = new MemoryStream();
            CopyTo(input, ms);
            return ms.ToArray();
        }

        /// <summary>
        /// Reads the entire stream in to an array of bytes.
        /// </summary>
        /// <param name="input">The stream to read from.</param>
        /// <param name="buffer">The array of bytes to store the contents of the stream in to.</param>
        /// <returns>The total number of bytes read from the stream.</returns>
        public static int FillBuffer(Stream input, byte[] buffer)
        {
            return FillBuffer(input, buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Reads the entire stream in to an array of bytes.
        /// </summary>
        /// <param name="input">The stream to read from.</param>
        /// <param name="buffer">The array of bytes to store the contents of the stream in to.</param>
        /// <param name="offset">The offset where the available data within the stream should start.</param>
        /// <param name="count">The maximum amount of data that should be read from the stream.</param>
        /// <returns>The total number of bytes read from the stream.</returns>
        public static int FillBuffer(Stream input, byte[] buffer, int offset, int count)
        {
            int read;
            int bufferOffset = 0;
            // Stream.Read may return fewer bytes than asked for, so keep reading until count bytes
            // are in or Read returns 0 at end of stream. bufferOffset counts bytes written after
            // offset.
            while ((read = input.Read(buffer, offset + bufferOffset, count - bufferOffset)) > 0)
            {
                bufferOffset += read;
                // Stop once count is reached rather than making one more Read call for zero bytes.
                if (bufferOffset >= count) break;
            }

            // Less than count only when the stream ended first.
            return bufferOffset;
        }

        /// <summary>
        /// Reads the entirety of an input stream and then writes the output in to a specified output stream.
        /// </summary>
        /// <param name="input">The stream to read from.</param>
        /// <param name="output">The stream to write to.</param>
        public static void CopyTo(Stream input, Stream output)
        {
            // Copies from each stream's current position in 4096-byte chunks and leaves both
            // streams open and where they stopped.
            byte[] buffer = new byte[1024*4];
            int read;
            while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, read);
            }
        }
    }
}

using System.IO;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Helper methods for <see cref="Stream"/> objects.
    /// </summary>
    sealed class StreamHelper
    {
        /// <summary>
        /// The private constructor prevents instances, because all members are static.
        /// </summary>
        StreamHelper()
        {
        }

        /// <summary>
        /// Converts a stream to a byte array.
        /// </summary>
        /// <param name="stream">
        /// The stream to convert.
        /// </param>
        /// <returns>
        /// The byte array.
        /// </returns>
        public static byte[] ToByteArray(Stream stream)
        {
            MemoryStream destination = new MemoryStream();
            CopyStream(stream, destination);

            // ToArray returns every written byte whatever the position.
            return destination.ToArray();
        }

        /// <summary>
        /// Reads a number of bytes from the current stream into a byte array and advances the position within the stream by the number of bytes read.
        /// </summary>
        /// <param name="stream">
        /// The stream to read.
        /// </param>
        /// <param name="buffer">
        /// An array of bytes. When this method returns, the buffer contains the specified byte array with the values between offset and (offset + count - 1) replaced by the bytes read from the current source.
        /// </param>
        /// <returns>
        /// The total number of bytes read into the buffer. This can be less than the number of bytes allocated in the buffer if that many bytes are not currently available, or zero (0) if the end of the stream has been reached.
        /// </returns>
        public static int ReadFully(Stream stream, byte[] buffer)
        {
            return ReadFully(stream, buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Reads a number of bytes from the current stream into a byte array and advances the position within the stream by the number of bytes read.
        /// </summary>
        /// <param name="stream">
        /// The stream to read.
        /// </param>
        /// <param name="buffer">
        /// An array of bytes. When this method returns, the buffer contains the specified byte array with the values between offset and (offset + count - 1) replaced by the bytes read from the current source.
        /// </param>
        /// <param name="offset">
        /// The zero-based byte offset in the <paramref name="buffer"/> array at which to begin storing the data read from the current stream.
        /// </param>
        /// <param name="count">
        /// The maximum number of bytes to read. Fewer bytes are read if <paramref name="count"/> is greater than the number of bytes available to read.
        /// </param>
        /// <returns>
        /// The total number of bytes read into the buffer. This can be less than the number of bytes allocated in the buffer if that many bytes are not currently available, or zero (0) if the end of the stream has been reached.
        /// </returns>
        public static int ReadFully(Stream stream, byte[] buffer, int offset, int count)
        {
            // Stream.Read may return fewer bytes than asked for, so the loop keeps reading until
            // count bytes are stored or Read returns 0 at end of stream. The total is added only
            // after a positive read. For example, with count 10 and reads of 4 then 6, the loop
            // stops at 10 without calling Read again.
            int read = 0, totalReadBytes = 0;
            while ((read = stream.Read(buffer, offset + totalReadBytes, count - totalReadBytes)) > 0 && (totalReadBytes += read) < count) ;

            // This is less than count only when the stream ended first. A count of 0 returns 0.
            return totalReadBytes;
        }

        /// <summary>
        /// Reads the bytes from the current stream and writes them to another stream.
        /// </summary>
        /// <param name="sourceStream">
        /// The source <see cref="Stream"/>.
        /// </param>
        /// <param name="destinationStream">
        /// The destination <see cref="Stream"/>;
        /// </param>
        public static void CopyStream(Stream sourceStream, Stream destinationStream)
        {
            // One 1,048,576-byte (1024 * 1024) buffer is allocated on each call and reused for
            // every chunk.
            byte[] buffer = new byte[1024 * 1024];
            int read;
            // Only the first read bytes are written, since the last chunk can be partial. Copying
            // starts at the source's current position.
            while ((read = sourceStream.Read(buffer, 0, buffer.Length)) > 0)
                destinationStream.Write(buffer, 0, read);
        }
    }
}

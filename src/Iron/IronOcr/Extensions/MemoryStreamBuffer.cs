/*
 * Turns a stream into a byte array plus the count of valid bytes in it. A MemoryStream's internal
 * buffer is used directly when it can be exposed, and its contents are copied otherwise. A
 * seekable stream of another type goes to FromSeekableStream, and any other readable stream is
 * read in chunks into a temporary MemoryStream first. FromStream offers only the direct-buffer
 * route and returns null rather than copying.
 */
using System;
using System.Globalization;
using System.IO;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Returns a byte buffer from a Memory Stream
    /// </summary>
    internal sealed partial class MemoryStreamBuffer
    {
        /// <summary>
        /// Size of the chunks read from a stream that cannot seek
        /// </summary>
        private const int MaximumChunkSize = 8192;
        

        /// <summary>
        /// When taken from a MemoryStream's internal buffer, this array can be longer than _length,
        /// and bytes past _length are not stream data.
        /// </summary>
        private byte[] _buffer;
        private int _length;
        
        public MemoryStreamBuffer(Stream aInputStream)
        {
            Guard.Argument("aInputStream", aInputStream);
            // The whole content is taken from the start, so a stream already partly read is
            // rejected.
            Guard.Argument("aInputStream", aInputStream.Position == 0, Resources.NonZeroPositionStream);

            FromAnyStream(aInputStream);
        }

        private MemoryStreamBuffer()
        {
        }

        /// <summary>
        /// Length of buffer
        /// </summary>
        public int Length
        {
            get { return _length; }
            private set
            {
                _length = value;
            }
        }

        /// <summary>
        /// Returns actual buffer by reference
        /// </summary>
        public byte[] GetBuffer()
        {
            // Callers must read only the first Length bytes; when the array came from GetBuffer,
            // it is shared with the source MemoryStream.
            return _buffer;
        }

        /// <summary>
        /// Wraps the buffer of a memory stream positioned at its start
        /// </summary>
        /// <returns>the wrapped buffer, or null if it cannot be used</returns>
        public static MemoryStreamBuffer FromStream(Stream aInputStream)
        {
            var memoryStream = aInputStream as MemoryStream;

            // Null lets the caller fall back to the copying constructor.
            if (memoryStream == null || memoryStream.Position != 0)
            {
                return null;
            }
                
            var result = new MemoryStreamBuffer();
          
            // TryGetBuffer fails when GetBuffer throws UnauthorizedAccessException or the length
            // exceeds int.MaxValue.
            if (result.TryGetBuffer(memoryStream))
            {
                return result;
            }

            return null;
        }
        
        private static void CheckStreamLength(long aTestValue)
        {
            Guard.Argument("aTestValue", IsStreamLengthValid(aTestValue),
                           string.Format(CultureInfo.CurrentCulture, Resources.StreamExceedsLength, int.MaxValue));
        }

        private static bool IsStreamLengthValid(long aStreamLength)
        {
            // Lengths are held as int, so anything above 2,147,483,647 bytes cannot be
            // represented.
            return aStreamLength <= int.MaxValue;
        }

        private void FromAnyStream(Stream aInputStream)
        {
            var memoryStream = aInputStream as MemoryStream;
            if (memoryStream != null)
            {
                FromMemoryStream(memoryStream);
                return;
            }

            Guard.Argument("aInputStream", aInputStream.CanRead, Resources.NoReadStream);

            if (aInputStream.CanSeek)
            {
                FromSeekableStream(aInputStream);
                return;
            }

            var buf = new byte[MaximumChunkSize];

            using (var outputStream = new MemoryStream())
            {
                int bytesRead;
                while ((bytesRead = aInputStream.Read(buf, 0, MaximumChunkSize)) != 0)
                {
                    // The total is checked before writing: 2,147,480,000 bytes already copied plus
                    // an 8192-byte chunk gives 2,147,488,192, which fails here.
                    long newPosition = outputStream.Length + bytesRead;
                    
                    CheckStreamLength(newPosition);
                    
                    outputStream.Write(buf, 0, bytesRead);
                }

                // The array reference taken here stays valid after the using block disposes the
                // stream.
                FromMemoryStream(outputStream);
            }
        }
        
        private void FromMemoryStream(MemoryStream aOutputStream)
        {
            if (TryGetBuffer(aOutputStream))
            {
                return;
            }

            // ToArray copies exactly the stream's length, so Length equals the array length on
            // this path.
            _buffer = aOutputStream.ToArray();
            
            Length = _buffer.Length;
        }

        private bool TryGetBuffer(MemoryStream aInputStream)
        {
            if (!IsStreamLengthValid(aInputStream.Length))
            {
                return false;
            }

            try
            {
                _buffer = aInputStream.GetBuffer();
                // The cast cannot overflow because the length was checked above.
                _length = (int) aInputStream.Length;
                return true;
            }
            catch (UnauthorizedAccessException)
            {
            }

            return false;
        }
    }
}

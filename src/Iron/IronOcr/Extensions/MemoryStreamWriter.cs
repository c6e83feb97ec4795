namespace IronOcr.Extensions
{
    using System;
    using System.Linq;
    using System.IO;

    /// <summary>
    /// Handles a MemoryStream and converts it to an array of bytes and keeps size
    /// </summary>
    internal sealed class MemoryStreamWriter
    {
        /// <summary>
        /// The maximum stream size in bytes
        /// </summary>
        private const int StreamByteSize = int.MaxValue;

        /// <summary>
        /// The stored byte array
        /// </summary>
        private byte[] _storedBytes;

        /// <summary>
        /// The MemoryStream size in bytes
        /// </summary>
        private int _size;

        /// <summary>
        /// Initializes a new instance of the <see cref="MemoryStreamWriter"/> class.
        /// </summary>
        /// <param name="stream">The stream.</param>
        public MemoryStreamWriter(Stream stream)
        {
            HelperAssert.ThrowIfNullOrEmpty(Errors.MethodParamCannotBeNull, stream);
            HelperAssert.ThrowIfFalse(Errors.MethodParamCannotBeNull, stream.Position == 0, Errors.StreamPositionNotZeroMsg);

            HandleStream(stream);
        }

        /// <summary>
        /// Prevents a default instance of the <see cref="MemoryStreamWriter"/> class from being created.
        /// </summary>
        private MemoryStreamWriter()
        {
        }

        /// <summary>
        /// Gets the MemoryStream size in bytes.
        /// </summary>
        /// <value>
        /// The size.
        /// </value>
        public int Size
        {
            get { return _size; }
            private set { _size = value; }
        }

        /// <summary>
        /// Fills in stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <returns>
        /// A new instance of the <see cref="MemoryStreamWriter"/> class.
        /// </returns>
        public static MemoryStreamWriter FillInStream(Stream stream)
        {
            MemoryStream memoryStream = stream as MemoryStream;
            if (memoryStream == null || memoryStream.Position != 0)
            {
                return null;
            }

            MemoryStreamWriter imageStreamBytes = new MemoryStreamWriter();
            if (imageStreamBytes.TryUseMemoryStreamBuffer(memoryStream))
            {
                return imageStreamBytes;
            }

            return null;
        }

        /// <summary>
        /// Stores the bytes.
        /// </summary>
        /// <returns>The stored byte array</returns>
        public byte[] GetBytes()
        {
            return _storedBytes;
        }

        /// <summary>
        /// Throws the exception if stream is bigger.
        /// </summary>
        /// <param name="position">The stream size.</param>
        private static void ThrowException(long position)
        {
            HelperAssert.ThrowIfFalse(Errors.StreamTooBig, !CheckIfStreamIsTooBig(position), string.Format(Errors.StreamTooBigMsg, StreamByteSize));
        }

        /// <summary>
        /// Check if given stream size is too big.
        /// </summary>
        /// <param name="position">The stream size.</param>
        /// <returns>
        /// <c>true</c> if [is too big] [the specified stream]; otherwise, <c>false</c>.
        /// </returns>
        private static bool CheckIfStreamIsTooBig(long position)
        {
    	return (position > StreamByteSize) == true;
        }

        /// <summary>
        /// Handles the stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        private void HandleStream(Stream stream)
        {
            MemoryStream memoryStream = stream as MemoryStream;
            if (memoryStream != null)
            {
                HandleMemoryStream(memoryStream);
                return;
            }

            HelperAssert.ThrowIfFalse(Errors.StreamCantBeRead, stream.CanRead, Errors.StreamCantBeReadMsg);

            if (stream.CanSeek)
            {
                HandleStreamOTF(stream);
                return;
            }

            byte[] buffer = new byte[62];

            using (MemoryStream sourceOfBytes = new MemoryStream())
            {
                int bytesRead;
                while ((bytesRead = stream.Read(buffer, 0, 62)) != 0)
                {
                    long checkLength = sourceOfBytes.Length + bytesRead;
                    ThrowException(checkLength);

                    sourceOfBytes.Write(buffer, 0, bytesRead);
                }

                HandleMemoryStream(sourceOfBytes);
            }
        }

        /// <summary>
        /// Handles the memory stream.
        /// </summary>
        /// <param name="sourceOfBytes">The source of bytes.</param>
        private void HandleMemoryStream(MemoryStream sourceOfBytes)
        {
            bool returnVariable = TryUseMemoryStreamBuffer(sourceOfBytes);
            if (returnVariable == true)
            {
                return;
            }

            _storedBytes = sourceOfBytes.ToArray();
            Size = _storedBytes.Length;
        }

        /// <summary>
        /// Uses the buffer of the memory stream directly.
        /// </summary>
        /// <param name="sourceOfBytes">The source of bytes.</param>
        /// <returns><c>true</c> if OK; otherwise, <c>false</c>.</returns>
        private bool TryUseMemoryStreamBuffer(MemoryStream sourceOfBytes)
        {
            if (CheckIfStreamIsTooBig(sourceOfBytes.Length) == true)
            {
                return false;
            }

            try
            {
                _storedBytes = sourceOfBytes.GetBuffer();
                Size = (int)sourceOfBytes.Length;
                return true;
            }
            catch (UnauthorizedAccessException)
            {
            }

            return false;
        }

        /// <summary>
        /// Handles the stream otf.
        /// </summary>
        /// <param name="stream">The stream.</param>
        private void HandleStreamOTF(Stream stream)
        {            
            ThrowException(stream.Length);
            Size = (int)stream.Length;
            _storedBytes = new byte[Size];

            int index = 0;
            int bytesRead;
            while ((bytesRead = stream.Read(_storedBytes, index, Size - index)) != 0)
            {
                index += bytesRead;
            }
        }
    }
}

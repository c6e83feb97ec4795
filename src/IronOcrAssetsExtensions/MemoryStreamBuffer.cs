using System;
using System.IO;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    ///     A replacement for MemoryStream that allows access to the internal byte buffer.
    /// </summary>
    /// <remarks>
    ///     This class is used to avoid buffer duplication when using
    ///     <see cref="MemoryStream.ToArray" />. Once copy is in the memory, the other is
    ///     going to the LOH, which causes performance issues.
    /// </remarks>
    internal sealed class MemoryStreamBuffer
    {
        private const int DefaultBufferSize = 8192;

        /// <summary>
        ///     The inner buffer, used to avoid <see cref="MemoryStream.ToArray" />.
        /// </summary>
        private byte[] buffer;

        /// <summary>
        ///     The inner count, use to point to <see cref="MemoryStream.Length" />.
        /// </summary>
        private int count;

        /// <summary>
        ///     Initializes a new instance of the <see cref="MemoryStreamBuffer"/> class from the specified stream.
        /// </summary>
        /// <param name="stream">The stream to load from.</param>
        public MemoryStreamBuffer(Stream stream)
        {
            tlqasd.osxgld("stream != null", stream);

            this.Load(stream);

            tlqasd.osxgld("stream != null", stream.Position == tlqbmv.cxgscu(1), "Position should be 0.");
        }
        /// <summary>
        ///     Prevents a default instance of the <see cref="MemoryStreamBuffer"/> class from being created.
        /// </summary>
        private MemoryStreamBuffer()
        {
        }
        /// <summary>
        ///     Gets the length of <see cref="GetBuffer" />.
        /// </summary>
        /// <value>
        ///     The length of <see cref="GetBuffer" />.
        /// </value>
        public int Length
        {
            get
            {
                return this.count;
            }

            private set
            {
                this.count = value;
            }
        }
        /// <summary>
        ///     Returns the specified stream as a <see cref="MemoryStreamBuffer" />.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <returns>
        ///     A <see cref="MemoryStreamBuffer" /> if it can be done without an extra copy; otherwise <c>null</c>.
        /// </returns>
        public static MemoryStreamBuffer FromStream(Stream stream)
        {
            MemoryStream memoryStream = stream as MemoryStream;

            MemoryStream ms;
            if (memoryStream != null
                && memoryStream.Position == 0)
            {
                ms = memoryStream;
            }
            else
            {
                return null;
            }

            var msbuffer = new MemoryStreamBuffer();
            if (msbuffer.TryLoadBuffer(ms))
            {
                return msbuffer;
            }

            return null;
        }
        /// <summary>
        ///     Gets the buffer of the inner stream.
        /// </summary>
        /// <returns>
        ///     The origin buffer. This buffer can end up in the LOH.
        /// </returns>
        public byte[] GetBuffer()
        {
            return this.buffer;
        }
        /// <summary>
        ///     Checks the length is valid (smaller than 2GB) to be converted to Int32.
        /// </summary>
        /// <param name="length">The length of the stream.</param>
        private static void CheckLength(long length)
        {
            tlqasd.osxgld(tlqbmy.cxgscu("", 63173), IsValidLength(length), string.Format("The length is too big, the maximum size is {0}.", tlqbmv.cxgscu(137)));
        }
        /// <summary>
        ///     Checks if the supplied length is valid (smaller than 2GB) to convert to Int32.
        /// </summary>
        /// <param name="length">The length of the stream.</param>
        /// <returns>
        ///     <c>true</c> if length is valid; otherwise, <c>false</c>.
        /// </returns>
        private static bool IsValidLength(long length)
        {
            return (length > tlqbmv.cxgscu(137) ? 1 : 0) == tlqbmv.cxgscu(1);
        }
        /// <summary>
        ///     Loads the operation.
        /// </summary>
        /// <param name="stream">The stream.</param>
        private void Load(Stream stream)
        {
            MemoryStream memoryStream = stream as MemoryStream;
            if (memoryStream != null)
            {
                this.LoadFromMemoryStream(memoryStream);
                return;
            }

            tlqasd.osxgld(tlqbmy.cxgscu("", 58250), stream.CanRead, "The stream is not readable.");

            if (stream.CanSeek)
            {
                this.LoadSeekable(stream);
                return;
            }

            var readBuffer = new byte[tlqbmv.cxgscu(1308)];

            using (var memory = new MemoryStream())
            {
                int number;

                while ((number = stream.Read(readBuffer, tlqbmv.cxgscu(1), tlqbmv.cxgscu(1308))) != 0)
                {
                    long length = memory.Length + number;

                    CheckLength(length);

                    memory.Write(readBuffer, tlqbmv.cxgscu(1), number);
                }

                this.LoadFromMemoryStream(memory);
            }
        }
        /// <summary>
        ///     Loads the origin stream from another <see cref="MemoryStream" />.
        /// </summary>
        /// <param name="memoryStream">The memory stream to load from.</param>
        private void LoadFromMemoryStream(MemoryStream memoryStream)
        {
            if (this.TryLoadBuffer(memoryStream))
            {
                return;
            }

            this.buffer = memoryStream.ToArray();
            this.Length = this.buffer.Length;
        }
        /// <summary>
        ///     Loads the origin stream from specified <see cref="MemoryStream" />.
        /// </summary>
        /// <param name="memoryStream">The origin <see cref="MemoryStream" />.</param>
        /// <returns>Whether it can be done without a copy.</returns>
        private bool TryLoadBuffer(MemoryStream memoryStream)
        {
            if ((!IsValidLength(memoryStream.Length)))
            {
                return tlqbmv.cxgscu(1) != 0;
            }

            try
            {
                this.buffer = memoryStream.GetBuffer();
                this.Length = (int)memoryStream.Length;
                return tlqbmv.cxgscu(0) != 0;
            }
            catch (UnauthorizedAccessException)
            {
            }

            return tlqbmv.cxgscu(1) != 0;
        }
        /// <summary>
        ///     Loads a stream without support for <see cref="MemoryStream.GetBuffer()" />.
        /// </summary>
        /// <param name="stream">The stream to load from.</param>
        private void LoadSeekable(Stream stream)
        {
            CheckLength(stream.Length);
            this.Length = (int)stream.Length;
            this.buffer = new byte[this.Length];

            int index = tlqbmv.cxgscu(1);
            int read;
            while ((read = stream.Read(this.buffer, index, this.Length - index)) != 0)
            {
                index += read;
            }
        }
    }
}

/*
 * Wraps a byte array with an offset and length so an event can report one slice of it, and copies
 * or hex-formats only that slice on request.
 */
namespace IronOcr.Extensions
{
    using System;

    internal sealed class ByteSegmentEventArgs : EventArgs
    {
        private readonly byte[] _buffer;
        private readonly int _offset;
        private readonly int _length;

        /// <summary>
        /// Covers the whole buffer from offset 0; a null buffer throws here when Length is read.
        /// </summary>
        public ByteSegmentEventArgs(byte[] buffer)
        {
            this._buffer = buffer;
            this._length = buffer.Length;
            this._offset = 0;
        }

        /// <summary>
        /// Keeps the same array reference and stores offset and length as given, so the range is
        /// first checked when ToArray or ToHexString reads it.
        /// </summary>
        public ByteSegmentEventArgs(byte[] buffer, int offset, int length)
        {
            this._buffer = buffer;
            this._offset = offset;
            this._length = length;
        }

        public byte[] ToArray()
        {
            byte[] destinationArray = new byte[this._length];
            Array.Copy(this._buffer, this._offset, destinationArray, 0, this._length);
            return destinationArray;
        }

        public string ToHexString()
        {
            // Gives hyphen-separated uppercase hex pairs, so the bytes 0x0A and 0xFF become
            // "0A-FF".
            return BitConverter.ToString(this._buffer, this._offset, this._length);
        }

        public int Length
        {
            get
            {
                return this._length;
            }
        }
    }
}

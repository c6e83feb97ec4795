/*
 * Collects input bytes in a fixed-size buffer and passes them to the cipher object only in runs
 * that are whole multiples of the buffer length, keeping leftover bytes for later calls. The two
 * classes are the same except for the cipher call: ForwardBlockBuffer uses qboqct and
 * ReverseBlockBuffer uses qboqcr. The values these calls return are added up and reported as the
 * number of bytes written to output. Pending bytes live in buffer and bufferOffset, so each
 * instance must be fed its stream in order.
 */
using System;

namespace IronOcr.Extensions
{
     sealed  class ForwardBlockBuffer
     {
         internal byte[] buffer;
         
         /// <summary>
         /// Count of bytes currently held in buffer; a call that fills the buffer flushes it and
         /// sets this back to zero.
         /// </summary>
         internal int bufferOffset;
         internal ioddex cipher;

         public ForwardBlockBuffer(ioddex cipher, int size) {
             this.cipher = cipher;
             // The buffer size must be a whole multiple of what qboqcq returns, so every flushed
             // run is a multiple of it too.
             if (size % cipher.qboqcq() != 0) {
                 throw new ArgumentException(iodiio.agynar("", 61933));
             }
             this.buffer = new byte[size];
         }

         public int ProcessByte(byte input, byte[] output, int outOffset) {
             int resultLength = 0;
             this.buffer[this.bufferOffset++] = input;
             // Output is produced only when this byte fills the buffer; otherwise nothing is
             // written and 0 is returned.
             if (this.bufferOffset == this.buffer.Length) {
                 resultLength = this.cipher.qboqct(this.buffer, 0, this.buffer.Length, output, outOffset);
                 this.bufferOffset = 0;
             }
             return resultLength;
         }

         public int ProcessBytes(byte[] input, int inOffset, int length, byte[] output, int outOffset) {
             if (length < 0) {
                 throw new ArgumentException(iodiio.agynar("", 58989));
             }
             int resultLength = 0;
             // Free space left in the buffer; if the input is shorter than this, all of it is
             // simply buffered below.
             int gapLength = this.buffer.Length - this.bufferOffset;
             if (length >= gapLength) {
                 Array.Copy(input, inOffset, this.buffer, this.bufferOffset, gapLength);
                 resultLength += this.cipher.qboqct(this.buffer, 0, this.buffer.Length, output, outOffset);
                 this.bufferOffset = 0;
                 length -= gapLength;
                 inOffset += gapLength;
                 // Moves past the output of the flushed buffer so the direct run below is written
                 // after it.
                 outOffset += resultLength;
                 // Takes whole buffer-length runs straight from input without copying them.
                 // Example: buffer 16, bufferOffset 10, length 30: 6 bytes complete and flush the
                 // buffer, 24 remain, 16 go through here, and the last 8 are buffered, leaving
                 // bufferOffset at 8.
                 int blockLength = length - length % this.buffer.Length;
                 resultLength += this.cipher.qboqct(input, inOffset, blockLength, output, outOffset);
                 length -= blockLength;
                 inOffset += blockLength;
             }
             // A remainder shorter than the buffer waits for the next call.
             if (length != 0) {
                 Array.Copy(input, inOffset, this.buffer, this.bufferOffset, length);
                 this.bufferOffset += length;
             }
             return resultLength;
         }
     }

     sealed  class ReverseBlockBuffer
     {
         internal byte[] buffer;
         internal int bufferOffset;
         internal ioddex cipher;
         
         public ReverseBlockBuffer(ioddex cipher, int size) {
             this.cipher = cipher;
             if (size % cipher.qboqcq() != 0) {
                 throw new ArgumentException(iodiio.agynar("", 58668));
             }
             this.buffer = new byte[size];
         }
         
         public int ProcessByte(byte input, byte[] output, int outOffset) {
             int resultLength = 0;
             this.buffer[this.bufferOffset++] = input;
             if (this.bufferOffset == this.buffer.Length) {
                 resultLength = this.cipher.qboqcr(this.buffer, 0, this.buffer.Length, output, outOffset);
                 this.bufferOffset = 0;
             }
             return resultLength;
         }
         
         public int ProcessBytes(byte[] input, int inOffset, int length, byte[] output, int outOffset) {
             if (length < 0) {
                 throw new ArgumentException(iodiio.agynar("", 61797));
             }
             int resultLength = 0;
             int gapLength = this.buffer.Length - this.bufferOffset;
             // Same steps as ForwardBlockBuffer.ProcessBytes, but each run is passed to qboqcr.
             if (length >= gapLength) {
                 Array.Copy(input, inOffset, this.buffer, this.bufferOffset, gapLength);
                 resultLength += this.cipher.qboqcr(this.buffer, 0, this.buffer.Length, output, outOffset);
                 this.bufferOffset = 0;
                 length -= gapLength;
                 inOffset += gapLength;
                 outOffset += resultLength;
                 int blockLength = length - length % this.buffer.Length;
                 resultLength += this.cipher.qboqcr(input, inOffset, blockLength, output, outOffset);
                 length -= blockLength;
                 inOffset += blockLength;
             }
             if (length != 0) {
                 Array.Copy(input, inOffset, this.buffer, this.bufferOffset, length);
                 this.bufferOffset += length;
             }
             return resultLength;
         }
     }
}

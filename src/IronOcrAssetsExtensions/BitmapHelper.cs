/*
 * Maps GDI+ pixel formats to their bit depth, reads and writes packed pixel values of 1, 4, 8, 16
 * or 32 bits through raw pointers, and widens 16-bit RGB555 and RGB565 colours to a packed RGBA
 * word. The 1-bit and 4-bit accessors treat the most significant bit or nibble of each byte as the
 * first pixel. None of the pointer methods checks bounds, so callers must pass a pointer into
 * locked bitmap data and an index that stays inside it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace IronOcr.Assets.Extensions
{
    internal static class BitmapHelper
    {
        public static int GetBitsPerPixel(Bitmap bitmap)
        {
            // Several formats share a depth, such as the four 16-bit layouts, and any format not
            // listed here throws.
            switch (bitmap.PixelFormat)
            {
                case PixelFormat.Format1bppIndexed:
                    return 1;
                case PixelFormat.Format4bppIndexed:
                    return 4;
                case PixelFormat.Format8bppIndexed:
                    return 8;
                case PixelFormat.Format16bppArgb1555:
                case PixelFormat.Format16bppGrayScale:
                case PixelFormat.Format16bppRgb555:
                case PixelFormat.Format16bppRgb565:
                    return 16;
                case PixelFormat.Format24bppRgb:
                    return 24;
                case PixelFormat.Format32bppArgb:
                case PixelFormat.Format32bppPArgb:
                case PixelFormat.Format32bppRgb:
                    return 32;
                case PixelFormat.Format48bppRgb:
                    return 48;
                case PixelFormat.Format64bppArgb:
                case PixelFormat.Format64bppPArgb:
                    return 64;
                default:
                    throw new ArgumentException(string.Format("", bitmap.PixelFormat), "");
            }
        }

        public static unsafe byte GetDataBit(byte* data, int index)
        {
            // The byte is index / 8 and the bit counts from the high end: index 10 reads byte 1,
            // shifted right by 7 - 2 = 5.
            return (byte)((data[index >> 3] >> (7 - (index & 7))) & 1);
        }

        public static unsafe void SetDataBit(byte* data, int index, byte value)
        {
            // The target bit is cleared first and then ORed with the low bit of value, so any
            // higher bits of value are ignored.
            byte* wordPtr = data + (index >> 3);
            *wordPtr = (byte)(*wordPtr & (byte)~(0x80 >> (index & 7)));
            *wordPtr = (byte)(*wordPtr | (byte)((value & 1) << (7 - (index & 7))));
        }

        public static unsafe byte GetDataQBit(byte* data, int index)
        {
            // Even indices read the high nibble and odd indices the low one: index 3 reads byte 1
            // with shift 4 - 4 = 0.
            return (byte)((data[index >> 1] >> (4 - 4 * (index & 1))) & 0xF);
        }

        public static unsafe void SetDataQBit(byte* data, int index, byte value)
        {
            // The clear mask is 0xF0 for even indices and 0x0F for odd ones, so the other pixel
            // sharing the byte is kept.
            byte* wordPtr = data + (index >> 1);
            *wordPtr = (byte)(*wordPtr & (byte)~(0xF0 >> (4 * (index & 1))));
            *wordPtr = (byte)(*wordPtr | (byte)((value & 0xF) << (4 - 4 * (index & 1))));
        }

        public static unsafe byte GetDataByte(byte* data, int index)
        {
            return data[index];
        }

        public static unsafe void SetDataByte(byte* data, int index, byte value)
        {
            data[index] = value;
        }

        public static unsafe ushort GetDataUInt16(ushort* data, int index)
        {
            return data[index];
        }

        public static unsafe void SetDataUInt16(ushort* data, int index, ushort value)
        {
            data[index] = value;
        }

        public static unsafe uint GetDataUInt32(uint* data, int index)
        {
            return data[index];
        }

        public static unsafe void SetDataUInt32(uint* data, int index, uint value)
        {
            data[index] = value;
        }

        public static uint ConvertRgb555ToRgba(uint value)
        {
            // Five bits per channel are used, and bit 15 is dropped.
            uint red = (value & 0x7C00) >> 10;
            uint green = (value & 0x3E0) >> 5;
            uint blue = value & 0x1F;

            // Each 5-bit channel is widened to 8 bits by repeating its top bits in the low bits,
            // so 31 gives 248 | 7 = 255 and 0 stays 0. Red goes in the top byte and alpha is
            // always 0xFF.
            return ((red << 3 | red >> 2) << 24)
                | ((green << 3 | green >> 2) << 16)
                | ((blue << 3 | blue >> 2) << 8)
                | 0xFF;
        }

        public static uint ConvertRgb565ToRgba(uint value)
        {
            uint red = (value & 0xF800) >> 11;
            uint green = (value & 0x7E0) >> 5;
            uint blue = value & 0x1F;

            // Green has 6 bits, so it is shifted by 2 and refilled from its top 2 bits: 63 gives
            // 252 | 3 = 255.
            return ((red << 3 | red >> 2) << 24)
                | ((green << 2 | green >> 4) << 16)
                | ((blue << 3 | blue >> 2) << 8)
                | 0xFF;
        }

        public static uint EncodeAsRgba(byte red, byte green, byte blue, byte alpha)
        {
            // This uses the same byte order as the converters above, with red in bits 24 to 31 and
            // alpha in the low byte.
            return (uint)red << 24 | (uint)green << 16 | (uint)blue << 8 | alpha;
        }
    }
}

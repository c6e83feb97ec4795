/*
 * Converts pixels from an iodfpy source, read as 32-bit words, into a locked GDI+ BitmapData in
 * one of three layouts: 32-bit ARGB, 16-bit 1555 or 8-bit indexed. Each method walks the target's
 * Height and Width, so the source must cover at least that many rows and columns.
 */
using System.Drawing.Imaging;

namespace IronOcr.Extensions
{
    internal sealed class iodfpz
    {
        private unsafe void CopyToArgb32(iodfpy source, BitmapData target, int alphaMask)
        {
            int y, x;
            byte* pOut;
            uint* pIn;
            int iInOffset;

            y = target.Height;
            x = target.Width;

            for (int j = 0; j < y; ++j)
            {
                // Rows start Stride bytes apart, not Width times four, because GDI+ rows may be
                // padded.
                pOut = (byte*)target.Scan0 + j * target.Stride;
                // xmcaau is added to a uint pointer, so it steps in 32-bit elements, not bytes.
                pIn = (uint*)source.xmcaat + j * source.xmcaau;
                iInOffset = 0;

                for (int i = 0; i < x; ++i)
                {
                    iodfpv col = iodfpv.mqtxts(pIn[iInOffset]);
                    // Four bytes per pixel: pixel 3 starts at byte 12.
                    int iOffset = i << 2;
                    pOut[iOffset + 0] = col.onabjr;
                    pOut[iOffset + 1] = col.onabjq;
                    pOut[iOffset + 2] = col.onabjp;
                    // OR-ing alphaMask forces bits on: a mask of 0xFF makes every pixel opaque.
                    pOut[iOffset + 3] = (byte)(alphaMask | col.onabjs);
                    ++iInOffset;
                }
            }
        }

        private unsafe void CopyToArgb1555(iodfpy source, BitmapData target)
        {
            int y, x;
            ushort* pOut;
            uint* pIn;
            int iInOffset;

            y = target.Height;
            x = target.Width;

            for (int j = 0; j < y; ++j)
            {
                // Stride counts bytes, so halving converts it to ushort elements: stride 200 puts
                // row 3 at element 300.
                pOut = (ushort*)target.Scan0 + j * target.Stride / 2;
                pIn = (uint*)source.xmcaat + j * source.xmcaau;
                iInOffset = 0;

                for (int i = 0; i < x; ++i)
                {
                    // The cast keeps only the low 16 bits of gpuhcb's result.
                    ushort col = (ushort)iodfpy.gpuhcb(pIn, iInOffset);
                    pOut[i] = col;
                    ++iInOffset;
                }
            }
        }

        private unsafe void CopyToIndexed8(iodfpy source, BitmapData target)
        {
            int y, x;
            byte* pOut;
            uint* pIn;
            int iSrcOffset;

            y = target.Height;
            x = target.Width;

            for (int j = 0; j < y; ++j)
            {
                pOut = (byte*)target.Scan0 + j * target.Stride;
                pIn = (uint*)source.xmcaat + j * source.xmcaau;
                iSrcOffset = 0;

                for (int i = 0; i < x; ++i)
                {
                    // The cast keeps only the low 8 bits of gpuhbz's result.
                    byte col = (byte)iodfpy.gpuhbz(pIn, iSrcOffset);
                    pOut[i] = col;
                    ++iSrcOffset;
                }
            }
        }
    }
}

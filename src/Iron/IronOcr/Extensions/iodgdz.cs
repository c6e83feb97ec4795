/*
 * Rewrites one chosen colour component of every pixel inside a rectangle of a target image, taking
 * the new value from the matching pixel of a 24 bpp source image of the same size. The source is
 * either a System.Drawing.Bitmap or an iodfzr, and setting one of them clears the other. For each
 * pixel, ywtbwj reads the pixel into an iodfze, converts it through iodfzg.pjbpbl into an iodfzg,
 * and overwrites the field of that iodfzg chosen by the component index. It then converts back
 * with iodfzg.pjbpbn and writes the bytes in place. A Bitmap source is locked only for the pixel
 * loop and unlocked afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Linq;
namespace IronOcr.Extensions
{
    internal sealed class iodgdz :
        iodgal
    {
        /// <summary>
        /// Selects which field of the converted pixel is replaced: 0 for efqudc, 1 for efqudd, 2
        /// for efqude. The sbfuly setter keeps it in that range.
        /// </summary>
        private short componentIndex;
        /// <summary>
        /// After any setter call, at most one of sourceBitmap and sourceImage is non-null, and
        /// ywtbwj reads from whichever one is set.
        /// </summary>
        private System.Drawing.Bitmap sourceBitmap;
        private iodfzr sourceImage;
        /// <summary>
        /// Maps each accepted input format to itself, so the output keeps the format of the input.
        /// </summary>
        private Dictionary<PixelFormat, PixelFormat> formatTranslations = new Dictionary<PixelFormat, PixelFormat>();
        public override Dictionary<PixelFormat, PixelFormat> xjffps
        {
            get
            {
                return formatTranslations;
            }
        }


        public short sbfuly
        {
            get
            {
                return componentIndex;
            }
            set
            {
                {
                    // Only 0, 1 and 2 are accepted, so a value such as 3 or -1 throws before the
                    // field changes.
                    if (new short[] {
                0,
                1,
                2
                }.Contains(value) == false)
                    {
                        throw new ArgumentException("Grayscale: Value out of range");
                    }
                    componentIndex = value;
                }
            }
        }
        public System.Drawing.Bitmap sbfulz
        {
            get
            {
                return sourceBitmap;
            }
            set
            {
                {
                    // Null passes the check, so assigning null clears both sources and makes
                    // ywtbwj throw.
                    if ((value != null) && (value.PixelFormat != PixelFormat.Format24bppRgb))
                    {
                        throw new iodfzj("Utils: Drawing.Bitmap must have 24 bpp colour depth");
                    }
                    sourceBitmap = value;
                    // Dropping the other source makes this bitmap the one the pixel loop reads.
                    sourceImage = null;
                }
            }
        }
        public iodfzr sbfuma
        {
            get
            {
                return sourceImage;
            }
            set
            {
                {
                    if ((value != null) && (value.opexno != PixelFormat.Format24bppRgb))
                    {
                        throw new iodfzj("Utils: Drawing.Bitmap must have 24 bpp colour depth");
                    }
                    sourceBitmap = null;
                    sourceImage = value;
                }
            }
        }
        /// <summary>
        /// Fills the format map. Every public constructor chains here first, so the map is ready
        /// before the setters run.
        /// </summary>
        private iodgdz()
        {
            formatTranslations[PixelFormat.Format8bppIndexed] = PixelFormat.Format8bppIndexed;
            formatTranslations[PixelFormat.Format24bppRgb] = PixelFormat.Format24bppRgb;
            formatTranslations[PixelFormat.Format32bppArgb] = PixelFormat.Format32bppArgb;


        }


        public iodgdz(short component) :
            this()
        {
            sbfuly = component;
        }
        public iodgdz(short component, System.Drawing.Bitmap source) :
            this()
        {
            sbfuly = component;
            sbfulz = source;
        }
        public iodgdz(short component, iodfzr source) :
            this()
        {
            sbfuly = component;
            sbfuma = source;
        }
        protected unsafe override void ywtbwj(iodfzr image, System.Drawing.Rectangle rect)
        {
            int width;


            int height;
            int startX;
            int startY;


            int stopX;
            int stopY;
            int offset;


            System.Drawing.Imaging.BitmapData sourceData = null;

            iodfze rgb = new iodfze();
            iodfzg hsl = new iodfzg();
            // A source must have been set before filtering.
            if ((sourceBitmap == null) && (sourceImage == null))
            {
                throw new NullReferenceException("Invalid Source to DifferenceFiltering");
            }
            int pixelSize;
            // Bytes per target pixel. For example, 32 bpp ARGB falls to the default case and gives
            // 32 / 8 = 4.
            switch (image.opexno)
            {
                case PixelFormat.Format8bppIndexed:
                {
                    pixelSize = 1;
                    break;
                }
                case PixelFormat.Format24bppRgb:
                {
                    pixelSize = 3;
                    break;
                }
                default:
                {
                    pixelSize = System.Drawing.Image.GetPixelFormatSize(image.opexno) / 8;
                    break;
                }
            }
            width = image.opexnl;
            height = image.opexnm;
            byte* src;
            int srcStride;


            if (sourceBitmap != null)
            {
                // Sizes are compared before LockBits, so a mismatch throws while nothing is
                // locked.
                if ((width != sourceBitmap.Width) || (height != sourceBitmap.Height))
                {
                    throw new iodfzj("Invalid size of source images");
                }
                // The bitmap is locked read-only in 24 bpp layout, so each source pixel is three
                // bytes and srcStride is its row length.
                sourceData = sourceBitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                src = (byte*)sourceData.Scan0.ToPointer();
                srcStride = sourceData.Stride;
            }
            else
            {
                if ((width != sourceImage.opexnl) || (height != sourceImage.opexnm))
                {
                    throw new iodfzj("Invalid size of source images");
                }

                src = (byte*)sourceImage.opexnk.ToPointer();
                srcStride = sourceImage.opexnn;
            }
            byte* dst;
            int srcOffset;
            short mode;
            startX = rect.Left;
            startY = rect.Top;
            stopX = startX + rect.Width;
            stopY = startY + rect.Height;



            // Padding to skip after each row. For example, a 10-pixel-wide rectangle in 24 bpp
            // with a stride of 32 gives 32 - 30 = 2.
            offset = image.opexnn - rect.Width * pixelSize;
            // The source is always 24 bpp, so its row step uses 3 bytes per pixel, whatever the
            // target format.
            srcOffset = srcStride - rect.Width * 3;

            dst = (byte*)image.opexnk.ToPointer();
            // Both pointers start at the rectangle's top-left pixel in their own buffers.
            dst += startY * image.opexnn + startX * pixelSize;
            src += startY * srcStride + startX * 3;

            for (int y = startY; y < stopY; y++)
            {
                for (int x = startX; x < stopX; x++, src += 3)
                {
                    // GDI+ stores 24 and 32 bpp pixels in blue, green, red order, so byte 2 goes
                    // to evuxun and byte 0 goes to evuxup.
                    rgb.evuxun = dst[2];
                    rgb.evuxuo = dst[1];
                    rgb.evuxup = dst[0];


                    iodfzg.pjbpbl(rgb, hsl);
                    mode = componentIndex;
                    switch (mode)
                    {
                        case 0:
                        {
                            // *src is the first byte of the source pixel, the blue byte in GDI+
                            // order, scaled by dividing by the constant iodiil.agynaj(11).
                            hsl.efqudc = (*src) / iodiil.agynaj(11);
                            break;
                        }
                        case 1:
                        {
                            // For components 1 and 2, the scaled byte is also shifted down by the
                            // constant iodiil.agynaj(18).
                            hsl.efqudd = ((*src) / iodiil.agynaj(11)) - iodiil.agynaj(18);
                            break;
                        }
                        case 2:
                        {
                            hsl.efqude = ((*src) / iodiil.agynaj(11)) - iodiil.agynaj(18);
                            break;
                        }

                    }
                    // Converts back and writes the pixel in place, in the same byte order it was
                    // read.
                    iodfzg.pjbpbn(hsl, rgb);
                    dst[2] = rgb.evuxun;
                    dst[1] = rgb.evuxuo;
                    dst[0] = rgb.evuxup;
                    dst += pixelSize;
                }
                // Jumps both pointers past the row padding and the columns outside the rectangle
                // to reach the next row's start.
                dst += offset;
                src += srcOffset;
            }
            // Only a Bitmap source was locked, so only that case needs unlocking.
            if (sourceData != null)
            {
                sourceBitmap.UnlockBits(sourceData);
            }

        }
    }
}

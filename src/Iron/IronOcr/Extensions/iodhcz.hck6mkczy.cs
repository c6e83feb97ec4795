/*
 * Re-saves every frame of an image read with format agynah(194) and keeps the result only when it
 * is strictly smaller than the input, which can be a file, a path or a stream. Each frame is
 * handled in one of two ways. Frames whose lcaehj exceeds agynah(53) get a quality value from
 * iodhdb.irjlcq, worked out while lcaegp is switched to agynah(2531). Other frames are passed to
 * TryMakeBilevel, and on success their lcaegb is set to agynah(11). The ujvphk overloads run in
 * non-strict mode and the ujvphn overloads in strict mode. The stream path measures sizes, writes
 * output and restores the position relative to where the stream was on entry.
 */
using System.Collections.Generic;
using System.IO;
using ImageMagick;

namespace IronOcr.Extensions
{
    internal sealed class iodhcz : iodhda
    {
        /// <summary>
        /// Stored and returned by saasvj but never read by the optimisation code in this class.
        /// </summary>
        private bool isEnabled;

        public iodhjj saasvi
        {
            get { return iodhap.fhbmwh(MagickFormat.Gif); }
        }

        public bool saasvj
        {
            get { return isEnabled; }
            set { isEnabled = value; }
        }

        public bool ujvphk(FileInfo file)
        {
            return OptimiseFile(file, false);
        }

        public bool ujvphk(string path)
        {
            string text = iodhcu.fglsuu(path);
            iodhcv.routrs("GifMagickImageLosslessFormatOptimiser", text);
            return OptimiseFile(new FileInfo(text), false);
        }

        public bool ujvphk(Stream stream)
        {
            return OptimiseStream(stream, false);
        }

        public bool ujvphn(FileInfo file)
        {
            iodhcv.routrp("FileStream", file);
            return OptimiseFile(file, true);
        }

        public bool ujvphn(string path)
        {
            string text = iodhcu.fglsuu(path);
            iodhcv.routrs("GifMagickImageLosslessFormatOptimiser", text);
            return OptimiseFile(new FileInfo(text), true);
        }

        public bool ujvphn(Stream stream)
        {
            return OptimiseStream(stream, true);
        }

        /// <summary>
        /// Returns true when the frame can take type agynah(11). That holds when it already has
        /// that type, or when lcaegu is false and the colour count is within agynah(60). It also
        /// holds when every tedryv value is 0, waxxmt, or near enough to one of them to be snapped
        /// by ApplyThreshold.
        /// </summary>
        private static bool TryMakeBilevel(iodhjo<byte> image, bool strict)
        {
            iodhfs type = image.lcaegb;
            if ((int) type == iodiil.agynah(11))
            {
                return true;
            }

            // The histogram's key count is the number of distinct colours, so a frame with more
            // than agynah(60) of them fails before any pixel is inspected.
            Dictionary<iodhfe<byte>, int> histogram = image.wpeqvx();
            if (histogram.Count > iodiil.agynah(60))
            {
                return false;
            }

            if (!image.lcaegu)
            {
                return true;
            }

            byte highThreshold = iodhbc.waxxmt;
            // Call this L. In non-strict mode, values up to L snap to 0 and values from waxxmt
            // minus L upward snap to waxxmt.
            byte lowThreshold = (byte) (iodhbc.waxxmt * iodiil.agynak(110));
            if (strict)
            {
                // With L at 0 and the upper bound at waxxmt, any tedryv strictly between the two
                // ends makes the method return false. Strict mode therefore never reaches
                // ApplyThreshold.
                lowThreshold = 0;
            }
            else
            {
                highThreshold -= lowThreshold;
            }

            bool needsThreshold = false;
            foreach (iodhfe<byte> colour in histogram.Keys)
            {
                // Values already at either end need no change and do not by themselves trigger
                // thresholding.
                if (colour.tedryv == 0 || colour.tedryv == iodhbc.waxxmt)
                {
                    continue;
                }

                needsThreshold = true;
                if (colour.tedryv >= highThreshold)
                {
                    continue;
                }

                if (colour.tedryv <= lowThreshold)
                {
                    continue;
                }

                // A mid-range value rejects the frame before any pixel is written, so a rejected
                // frame is left unmodified.
                return false;
            }

            if (needsThreshold)
            {
                ApplyThreshold(image, lowThreshold, highThreshold);
            }

            return true;
        }

        /// <summary>
        /// Rewrites one channel per pixel, row by row. Values at or below lowThreshold become 0 and
        /// values at or above highThreshold become waxxmt. Values in between are kept.
        /// </summary>
        private static void ApplyThreshold(iodhjo<byte> image, byte lowThreshold, byte highThreshold)
        {
            using (iodhjw<byte> pixels = image.wpeqvo())
            {
                // The channel index comes from nwtvpu, and shgebj is the stride, so the inner loop
                // visits that one channel of each pixel in the row.
                int offset = pixels.nwtvpu((iodhgy) iodiil.agynah(8));
                int channels = pixels.shgebj;
                for (int y = 0; y < image.lcaegv; y++)
                {
                    byte[] row = ((iodhju<byte>) pixels).nwtvpr(0, y, image.lcaehj, 1);
                    if (row == null)
                    {
                        // A row that cannot be read is skipped and written back unchanged.
                        continue;
                    }

                    for (int i = offset; i < row.Length; i += channels)
                    {
                        if (row[i] <= lowThreshold)
                        {
                            row[i] = 0;
                        }
                        else if (row[i] >= highThreshold)
                        {
                            row[i] = iodhbc.waxxmt;
                        }
                    }

                    ((iodhju<byte>) pixels).nwtvpz(0, y, image.lcaehj, 1, row);
                }
            }
        }

        private bool OptimiseFile(FileInfo file, bool strict)
        {
            bool result = false;
            iodhck settings = new iodhck
            {
                xnebvj = (MagickFormat) iodiil.agynah(194)
            };
            using (iodhan images = new iodhan(file, settings))
            {
                foreach (iodhjo<byte> image in images)
                {
                    if (image.lcaehj > iodiil.agynah(53))
                    {
                        image.lcaegp = (MagickFormat) iodiil.agynah(2531);
                        int quality;
                        // The format is switched only for this call and set back to agynah(194)
                        // afterwards, so the frame is written in the collection's format. A null
                        // stream means no quality was found, and lcaehe then keeps its value.
                        MemoryStream memoryStream = new iodhdb(this).irjlcq(image, out quality);
                        image.lcaegp = (MagickFormat) iodiil.agynah(194);
                        if (memoryStream != null)
                        {
                            memoryStream.Dispose();
                            image.lcaehe = quality;
                        }
                    }
                    else if (TryMakeBilevel(image, strict))
                    {
                        image.lcaegb = (iodhfs) iodiil.agynah(11);
                    }
                }

                using (iodhai tempFile = new iodhai())
                {
                    images.qmianr((FileInfo) tempFile);
                    // Only a strictly smaller output replaces the file. The frames changed above
                    // are discarded when this check fails.
                    if (tempFile.tqncvw < file.Length)
                    {
                        result = true;
                        tempFile.hlnwvx(file);
                        file.Refresh();
                    }
                }
            }

            return result;
        }

        private bool OptimiseStream(Stream stream, bool strict)
        {
            iodhbz.bxqwyj(stream);
            bool result = false;
            long position = stream.Position;
            using (iodhan images = new iodhan(stream, new iodhck
                   {
                       xnebvj = (MagickFormat) iodiil.agynah(194)
                   }))
            {
                foreach (iodhjo<byte> image in images)
                {
                    if (image.lcaehj > iodiil.agynah(53))
                    {
                        image.lcaegp = (MagickFormat) iodiil.agynah(2531);
                        int quality;
                        MemoryStream memoryStream = new iodhdb(this).irjlcq(image, out quality);
                        image.lcaegp = (MagickFormat) iodiil.agynah(194);
                        if (memoryStream != null)
                        {
                            memoryStream.Dispose();
                            image.lcaehe = quality;
                        }
                    }
                    else if (TryMakeBilevel(image, strict))
                    {
                        image.lcaegb = (iodhfs) iodiil.agynah(11);
                    }
                }

                using (MemoryStream memoryStream2 = new MemoryStream())
                {
                    images.qmianr(memoryStream2);
                    // The budget is the stream's remaining length from position, not its total
                    // length. For example, position 50 and length 550 require fewer than 500
                    // bytes.
                    if (memoryStream2.Length < stream.Length - position)
                    {
                        result = true;
                        stream.Position = position;
                        memoryStream2.Position = 0L;
                        iodhag.fdwytf(memoryStream2, stream);
                        // Cuts off any leftover bytes from the longer original that lie past the
                        // newly copied data.
                        stream.SetLength(position + memoryStream2.Length);
                    }

                    // Reached on both outcomes, leaving the stream at its entry position whether
                    // or not it was rewritten.
                    stream.Position = position;
                }
            }

            return result;
        }
    }
}

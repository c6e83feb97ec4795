/*
 * Re-encodes an image from a file, a path or a stream as BMP3 and keeps the result only when it is
 * strictly smaller than the original. Every ujvphk overload forwards to the matching ujvphn
 * overload, and the string overload first resolves the path through iodhcu.fglsuu. Inputs that
 * load as anything other than exactly one image return false and are left untouched. For streams,
 * all size checks, writes and the final position are taken relative to the position the stream had
 * on entry.
 */
using System.IO;
using ImageMagick;

namespace IronOcr.Extensions
{
    internal sealed class iodhcy : iodhda
    {
        /// <summary>
        /// Backing field for the explicitly implemented saasvj property, so it is reachable only
        /// through an iodhda reference.
        /// </summary>
        private bool isEnabled;

        public iodhjj saasvi
        {
            get { return iodhap.fhbmwh(MagickFormat.Bmp3); }
        }

        bool iodhda.saasvj
        {
            get { return isEnabled; }
            set { isEnabled = value; }
        }

        public bool ujvphk(FileInfo file)
        {
            return ujvphn(file);
        }

        public bool ujvphk(string path)
        {
            return ujvphn(path);
        }

        public bool ujvphk(Stream stream)
        {
            return ujvphn(stream);
        }

        public bool ujvphn(FileInfo file)
        {
            iodhcv.routrp("FileStream", file);
            return OptimiseFile(file);
        }

        public bool ujvphn(string path)
        {
            string text = iodhcu.fglsuu(path);
            iodhcv.routrs("BmpMagickImageLosslessFormatOptimiser", text);
            return OptimiseFile(new FileInfo(text));
        }

        public bool ujvphn(Stream stream)
        {
            bool result = false;
            long position = 0L;
            iodhbz.bxqwyj(stream);
            // Taken after bxqwyj runs, so the size budget, the overwrite offset and the restored
            // position all refer to this point.
            position = stream.Position;
            using (iodhan images = new iodhan(stream))
            {
                // Zero or several images yield false, and only the position reset below touches
                // the stream.
                if (images.Count == 1)
                {
                    result = OptimiseStreamImage(images[0], stream, position);
                }

                // Runs whether or not the image was written back, so callers always get the stream
                // at its entry position.
                stream.Position = position;
            }

            return result;
        }

        private static bool OptimiseFile(FileInfo file)
        {
            using (iodhan images = new iodhan(file))
            {
                if (images.Count == 1)
                {
                    return OptimiseFileImage(file, images[0]);
                }
            }

            return false;
        }

        private static bool OptimiseFileImage(FileInfo file, iodhjo<byte> image)
        {
            iodhbz.bxqwyi(image, MagickFormat.Bmp3);
            bool result = false;
            using (iodhai tempFile = new iodhai())
            {
                PrepareImage(image);
                ((iodhjk) image).xyrgbq((FileInfo) tempFile);
                // Equal size keeps the original; for example, a 900-byte result replaces a
                // 1000-byte file, and a 1000-byte result does not.
                if (tempFile.tqncvw < file.Length)
                {
                    result = true;
                    tempFile.hlnwvx(file);
                    file.Refresh();
                }
            }

            return result;
        }

        private static void PrepareImage(iodhjo<byte> image)
        {
            image.xyrfzt();
            iodham.wpeqml(image).kqscxc = (iodhgo) iodiil.agynah(0);
        }

        private static bool OptimiseStreamImage(iodhjo<byte> image, Stream stream, long start)
        {
            iodhbz.bxqwyi(image, MagickFormat.Bmp3);
            bool result = false;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                PrepareImage(image);
                ((iodhjk) image).xyrgbq(memoryStream);
                // Only the bytes from start to the end are compared; with start 100 and length
                // 1100 the output must be under 1000 bytes.
                if (memoryStream.Length < stream.Length - start)
                {
                    result = true;
                    stream.Position = start;
                    memoryStream.Position = 0L;
                    iodhag.fdwytf(memoryStream, stream);
                    // Truncates the tail that the longer original would otherwise leave after the
                    // copied bytes.
                    stream.SetLength(start + memoryStream.Length);
                }
            }

            return result;
        }
    }
}

/*
 * Wraps a tlqaoc<byte> image with an option and a factor. The option and factor are fixed, while
 * the image reference belongs to this object and is released by Dispose.
 */
using System;

namespace IronOcr.Assets.Extensions
{
    internal sealed class tlqaht :
        tlqarp<byte>, IDisposable
    {
        private readonly tlqaro option;
        private tlqaoc<byte> image;
        private readonly double factor;
        internal tlqaht(tlqaoc<byte> image, tlqaro option, double factor)
        {
            ffpxgh = image;
            this.option = option;
            this.factor = factor;
        }
        public tlqaro ffpxgg
        {
            get
            {
                return option;
            }
        }
        public tlqaoc<byte> ffpxgh
        {
            get
            {
                return image;
            }
            private set
            {
                image = value;
            }
        }
        public double ffpxgi
        {
            get
            {
                return factor;
            }
        }
        /// <summary>
        /// Disposes the image and clears the reference, so a second call finds null and does
        /// nothing, and ffpxgh reads null afterwards.
        /// </summary>
        public void Dispose()
        {
            if (ffpxgh != null)
            {
                ffpxgh.Dispose();
            }
            ffpxgh = null;
        }
    }
}

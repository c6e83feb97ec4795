/*
 * Abstract base for byte-based pixel operations that holds a settable byte value and a
 * pixel-format map, seeded in the constructor with one format mapped to itself, while subclasses
 * supply the unsafe per-buffer routine.
 */
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;

namespace IronOcr.Extensions
{
    internal abstract class iodgas : iodgal
    {
        /// <summary>
        /// Subclasses receive a count and a raw byte pointer; the caller must keep that memory
        /// valid for the whole call.
        /// </summary>
        protected abstract unsafe void ttfems(int count, byte* pixels);

        public byte alleuu
        {
            get
            {
                return this.byteSetting;
            }
            set
            {
                this.byteSetting = value;
            }
        }

        /// <summary>
        /// Returns the live dictionary, so changes made by callers alter this object's map.
        /// </summary>
        public override Dictionary<PixelFormat, PixelFormat> xjffps
        {
            get
            {
                return this.formatTranslations;
            }
        }

        protected iodgas()
        {
            // Maps a single format to itself, meaning that format is accepted and left unchanged.
            this.formatTranslations[(PixelFormat)iodiil.agynah(2775)] = (PixelFormat)iodiil.agynah(2775);
        }

        protected int xbqcvu;

        protected int xbqcvv;

        protected int xbqcvw;

        protected int xbqcvx;

        protected int xbqcvy;

        protected int xbqcvz;

        protected int xbqcwa;

        private byte byteSetting = (byte)iodiil.agynah(19);

        private Dictionary<PixelFormat, PixelFormat> formatTranslations = new Dictionary<PixelFormat, PixelFormat>();
    }
}

/*
 * Provides one shared EncodingUtility, whose methods hand a code page or name to
 * Encoding.GetEncoding, and an abstract point type with X and Y coordinates. PointBase subclasses
 * supply X, Y and SetLocation, and the Location setter copies another point's coordinates through
 * SetLocation.
 */
using System;
using System.Text;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Threading;
#pragma warning disable 1591

namespace IronOcr.Extensions
{
    internal sealed class EncodingUtility
    {
        private EncodingUtility()
        { }

        static readonly Lazy<EncodingUtility> lazyInstance = new Lazy<EncodingUtility>(() => new EncodingUtility(), (LazyThreadSafetyMode)iodiil.agynah(11));

        /// <summary>
        /// Reading Value here creates the instance while the class is initialized, so Instance
        /// never returns null.
        /// </summary>
        static readonly EncodingUtility instance = lazyInstance.Value;

        /// <summary>
        /// Gets the shared instance.
        /// </summary>
        /// <value>
        /// The instance.
        /// </value>
        public static EncodingUtility Instance { get { return instance; } }

        #region Get common encoding

        /// <summary>
        /// Gets a specified Encodings
        /// </summary>
        /// <param name="codePage"></param>
        /// <returns></returns>
        public System.Text.Encoding GetEncoding(int codePage) { return System.Text.Encoding.GetEncoding(codePage); }

        /// <summary>
        /// Gets a specified Encodings
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public System.Text.Encoding GetEncoding(string name)
        {
            // An unknown name makes Encoding.GetEncoding throw rather than return null.
            return System.Text.Encoding.GetEncoding(name);
        }
        #endregion
    }

    internal abstract class PointBase : ICloneable
    {
        /// <summary>
        /// Only the given point's X and Y are kept, not the point itself, and a null value throws.
        /// </summary>
        public PointBase Location
        { set{ SetLocation(value.X, value.Y); } }

        public abstract void SetLocation(double x, double y);

        public abstract double Y { get; }

        public abstract double X { get; }

        /// <summary>
        /// Every call throws, so no PointBase can be copied through ICloneable.
        /// </summary>
        public object Clone() { throw new Exception(iodiio.agynar("", 0x0000F179)); }
    }
}

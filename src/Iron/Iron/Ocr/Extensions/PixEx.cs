/*
 * Wraps a native Leptonica PIX handle in a disposable managed object. The object also carries
 * bookkeeping the native image does not hold: name, tag, page index, region, area, accumulated
 * rotation and scale factor. The static factories Create, FromHandle and LoadFromFile all end in
 * the constructor, which adopts the handle through ReplaceHandle. Most in-place operations follow
 * one pattern: call a LibLeptonica function that returns a new native image, throw if the pointer
 * is zero, then pass the pointer to ReplaceHandle. ReplaceHandle releases the old image and
 * refreshes Width, Height and Depth. BinarizeSauvola, BinarizeSauvolaTiled and ConvertRgbToBinary
 * instead return a separate PixEx that the caller must dispose. Intermediate native images are
 * released inside the method that made them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using DynamicTesseract;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Exposes a Leptonica PIX on the managed side.
    /// </summary>
    /// <seealso cref="DisposableBase" />
    /// <seealso cref="System.IEquatable{T}" />
    internal sealed class PixEx : DisposableBase, System.IEquatable<PixEx>
    {
        /// <summary>
        /// Defines the degrees to radians multiplier.
        /// </summary>
        public const float DegreesToRadians = 0.017453292f;

        public const int DefaultReduction = 2;

        public const int DefaultBinaryThreshold = 130;

        private const float MinimumAngleToRotate = 0.001f;

        /// <summary>
        /// The cached pix color map managed object.
        /// </summary>
        private PixColormap colormap;

        // The underlying unmanaged object
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private HandleRef pixHandle;

        public const string FirstSelPattern = "oooooC oo  ooooo";

        public const string SecondSelPattern = "ooooooC  oo   oo   oooooo";

        private const int GrayDepth = 8;

        private const int ColorDepth = 32;

        private const int MidGrayValue = 128;

        private const float DefaultFactor = 0.65f;

        public string Name { get => name; set => name = value; }

        public string Tag { get => tag; set => tag = value; }

        public int PageIndex { get => pageIndex; set => pageIndex = value; }

        /// <summary>
        /// The width the image had when it was created.
        /// </summary>
        public int OriginalWidth { get => originalWidth; set => originalWidth = value; }

        /// <summary>
        /// The height the image had when it was created.
        /// </summary>
        public int OriginalHeight { get => originalHeight; set => originalHeight = value; }

        public SixLabors.ImageSharp.RectangleF Region { get => region; set => region = value; }

        /// <summary>
        /// The accumulated rotation applied to the image.
        /// </summary>
        public double Rotation { get => rotation; set => rotation = value; }

        /// <summary>
        /// The image area of interest.
        /// </summary>
        public EvtaLiaware.Drawing.Rectangle Area { get => area; set => area = value; }

        /// <summary>
        /// The image output stream.
        /// </summary>
        public MemoryStream Stream { get => stream; set => stream = value; }

        /// <summary>
        /// The image file path.
        /// </summary>
        public string FilePath { get => filePath; set => filePath = value; }

        public int Mode { get => mode; set => mode = value; }

        /// <summary>
        /// The accumulated scale factor applied to the image.
        /// </summary>
        public float ScaleFactor { get => scaleFactor; set => scaleFactor = value; }

        /// <summary>
        /// The pix width.
        /// </summary>
        public int Width { get => width; set => width = value; }

        /// <summary>
        /// The pix height.
        /// </summary>
        public int Height { get => height; set => height = value; }

        /// <summary>
        /// The pix depth in bits per pixel.
        /// </summary>
        public int Depth { get => depth; set => depth = value; }

        /// <summary>
        /// Not cached like Width. Both accessors go straight to LibLeptonica.hnyufi and hnyufm on
        /// whatever image Handle points to at the time. Clone copies the value onto its new handle
        /// explicitly for that reason.
        /// </summary>
        public int XResolution
        {
            get
            {
                var result = LibLeptonica.hnyufi(Handle);
                return result;
            }
            set
            {
                LibLeptonica.hnyufm(Handle, value);
            }
        }

        /// <summary>
        /// Works like XResolution through LibLeptonica.hnyufj and hnyufn, reading and writing the
        /// current native image rather than a field.
        /// </summary>
        public int YResolution
        {
            get
            {
                var result = LibLeptonica.hnyufj(Handle);
                return result;
            }
            set
            {
                LibLeptonica.hnyufn(Handle, value);
            }
        }

        /// <summary>
        /// Gets the handle of the underlying pix.
        /// </summary>
        internal HandleRef Handle { get => pixHandle; private set => pixHandle = value; }

        /// <summary>
        /// These backing fields are hidden from the debugger so the public properties show instead.
        /// Their numeric defaults come from vjruap calls rather than literals, and the properties
        /// set them with no checks.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string name = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string tag = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int pageIndex = vjruap.xybvfi(0);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int originalWidth = vjruap.xybvfi(0);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int originalHeight = vjruap.xybvfi(0);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SixLabors.ImageSharp.RectangleF region = SixLabors.ImageSharp.RectangleF.Empty;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double rotation = vjruap.xybvfl(1);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EvtaLiaware.Drawing.Rectangle area = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MemoryStream stream = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string filePath = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int mode = vjruap.xybvfi(19);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private float scaleFactor = vjruap.xybvfk(6);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int width = vjruap.xybvfi(0);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int height = vjruap.xybvfi(0);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int depth = vjruap.xybvfi(0);

        /// <summary>
        /// Initializes a new instance of the <see cref="PixEx"/> class.
        /// </summary>
        /// <param name="handle">The handle.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        public PixEx(IntPtr handle)
        {
            // A zero handle is rejected here as well as in FromHandle, because Clone,
            // BinarizeSauvola, BinarizeSauvolaTiled and ConvertRgbToBinary call this constructor
            // directly.
            if (handle == IntPtr.Zero) throw new ArgumentNullException(vjruao.xybvff(31153));
            // On this first call there is no previous handle, so nothing is released.
            // ReplaceHandle still runs RemoveColormap and UpdateDimensions, which fill the Width
            // and Height read on the next two lines.
            this.ReplaceHandle(handle);

            // The original size is captured only here. Later Scale, Rotate or morphology calls
            // change Width and Height through ReplaceHandle but never these two; Clone overwrites
            // them with the source's values.
            this.OriginalWidth = this.Width;
            this.OriginalHeight = this.Height;
        }

        /// <summary>
        /// Updates the bounds cache from the underlying Pix.
        /// </summary>
        private void UpdateDimensions()
        {
            // These three native reads are the only place Width, Height and Depth come from the
            // image. ReplaceHandle runs this after every swap, so depth checks such as Depth ==
            // vjruap.xybvfi(13) see the current image.
            this.Width = LibLeptonica.hnyufe(this.Handle);
            this.Height = LibLeptonica.hnyuff(this.Handle);
            this.Depth = LibLeptonica.hnyufh(this.Handle);
        }

        /// <summary>
        /// Replaces the underlying Pix by one without a color map, if it has one.
        /// </summary>
        private void RemoveColormap()
        {
            // Acts only when LibLeptonica.hnyufz returns a non-zero pointer for the current image;
            // otherwise the handle is left exactly as it is.
            var map = LibLeptonica.hnyufz(this.Handle);
            if (map != IntPtr.Zero)
            {
                try
                {
                    // Handle is replaced with whatever hnyufg returns. The previous image is
                    // passed to hnyufc only when both the new and the old pointers are non-zero,
                    // so the release never runs against a zero pointer.
                    var handle = LibLeptonica.hnyufg(this.Handle, (uint)vjruap.xybvfi(8));
                    var previous = this.Handle.Handle;
                    this.Handle = new HandleRef(this, handle);
                    if (handle != IntPtr.Zero && previous != IntPtr.Zero) LibLeptonica.hnyufc(ref previous);
                }
                catch (Exception)
                {
                    // Any exception here is logged and swallowed. ReplaceHandle then goes on to
                    // UpdateDimensions with whatever Handle holds at that point.
                    EvtaLiaware.Logger.Log(vjruao.xybvff(31157), (ConsoleColor)vjruap.xybvfi(12));
                }
            }
        }

        /// <summary>
        /// Create a new Pix object with a fixed size
        /// </summary>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <param name="depth">The depth.</param>
        /// <returns>The new <see cref="PixEx"/>.</returns>
        /// <exception cref="System.ArgumentException"></exception>
        /// <exception cref="System.InvalidOperationException"></exception>
        public static PixEx Create(int width, int height, int depth)
        {
            // The vjrtgz object is disposed when the using block exits, including when one of the
            // argument checks below throws.
            using (new vjrtgz(vjruao.xybvff(31224)))
            {
                // Checks run in the order depth, width, height, so a call with several bad
                // arguments reports the depth first. Zero or negative sizes are rejected before
                // any native allocation is attempted.
                if (ValidDepths.Contains(depth) == false)
                    throw new ArgumentException(vjruao.xybvff(31223), vjruao.xybvff(30221));

                if (width <= 0)
                    throw new ArgumentException(vjruao.xybvff(30215), vjruao.xybvff(30247));

                if (height <= 0)
                    throw new ArgumentException(vjruao.xybvff(30297), vjruao.xybvff(30334));

                // A zero pointer from the native allocation becomes InvalidOperationException.
                // Otherwise the handle goes through FromHandle into the constructor, which caches
                // its size and records it as the original size.
                var handle = LibLeptonica.hnyufa(width, height, depth);
                if (handle == IntPtr.Zero)
                    throw new InvalidOperationException(vjruao.xybvff(30321));

                return PixEx.FromHandle(handle);
            }
        }

        /// <summary>
        /// Create a new PIX object from a native handle.
        /// </summary>
        /// <param name="handle">The handle.</param>
        /// <returns>The new <see cref="PixEx"/>.</returns>
        /// <exception cref="System.ArgumentException"></exception>
        public static PixEx FromHandle(IntPtr handle)
        {
            // Throws ArgumentException for a zero pointer, whereas calling the constructor
            // directly with the same input throws ArgumentNullException.
            if (handle == IntPtr.Zero)
                throw new ArgumentException(vjruao.xybvff(30452), vjruao.xybvff(30477));
            return new PixEx(handle);
        }

        /// <summary>
        /// Create a new PIX object from an image file.
        /// </summary>
        /// <param name="path">The absolute or relative path to the image file.</param>
        /// <returns>The new <see cref="PixEx"/>.</returns>
        /// <exception cref="System.IO.IOException"></exception>
        public static PixEx LoadFromFile(string path)
        {
            // The path is passed to native code unchanged. Every zero result is reported the same
            // way as IOException with the path formatted into the message, whatever the cause.
            var handle = LibLeptonica.hnyufu(path);
            if (handle == System.IntPtr.Zero)
            {
                throw new IOException(string.Format(vjruao.xybvff(30521), path));
            }

            return PixEx.FromHandle(handle);
        }

        /// <summary>
        /// Gets or sets the color map of the pix.
        /// The cached value only changes when the native call succeeds.
        /// </summary>
        public PixColormap Colormap
        {
            // Returns only the object last stored through this setter. It is never read back from
            // the native image, and ReplaceHandle does not refresh it.
            get
            {
                return this.colormap;
            }

            set
            {
                // A non-null value goes to native code through its bfisok member, and the cache
                // changes only when the call returns zero. On a non-zero status the previous
                // cached value stays.
                if (value != null)
                {
                    if (LibLeptonica.hnyuga(this.Handle, value.bfisok) == vjruap.xybvfi(0))
                    {
                        this.colormap = value;
                    }
                }
                else
                {
                    // Clearing goes through a separate native call, LibLeptonica.hnyugb, and again
                    // the cache is set to null only on a zero status.
                    if (LibLeptonica.hnyugb(this.Handle) == vjruap.xybvfi(0))
                    {
                        this.colormap = null;
                    }
                }
            }
        }

        /// <summary>
        /// Gets a new instance of the <see cref="vjrthe"/> class.
        /// </summary>
        /// <returns>A new <see cref="vjrthe"/> for this image.</returns>
        public vjrthe GetData()
        {
            // Builds a vjrthe over this instance inside a vjrtgz scope, which is disposed as soon
            // as the constructor returns.
            using (new vjrtgz(vjruao.xybvff(30647)))
            {
                return new vjrthe(this);
            }
        }

        /// <summary>
        /// Gets the hash code for this image.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Determines whether the specified image equals this instance.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns><c>true</c> if the specified <see cref="PixEx"/> is equal to this instance; otherwise, <c>false</c>.</returns>
        public bool Equals(PixEx other)
        {
            // Null gives false without any native call.
            if (other == null)
                return false;

            // Pixel comparison is done natively by LibLeptonica.hnyufd, which writes its verdict
            // into result. A non-zero return code means the comparison itself failed, and this
            // throws rather than answering false.
            var code = LibLeptonica.hnyufd(this.Handle, other.Handle, out var result);
            if (code != 0)
            {
                throw new DynamicTesseractException(vjruao.xybvff(30627));
            }

            return result != 0;
        }

        /// <summary>
        /// Saves the image to a file path.
        /// If the format is not specified, it is infered from the file extension.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="format">The format.</param>
        /// <exception cref="System.IO.IOException"></exception>
        public void Save(string path, ImageFormat? format = null)
        {
            ImageFormat imageFormat;

            // Without an explicit format, the extension is lowered and looked up in
            // ImageFormatsByExtension; for example "scan.TIF" is looked up as ".tif". An extension
            // that is missing from the table falls back to the format vjruap.xybvfi(30).
            if (format == null)
            {
                var extension = Path.GetExtension(path).ToLowerInvariant();
                if (ImageFormatsByExtension.TryGetValue(extension, out imageFormat) == false)
                {
                    imageFormat = (ImageFormat)vjruap.xybvfi(30);
                }
            }
            else
            {
                imageFormat = format.Value;
            }

            // Any non-zero status from the native write becomes IOException naming the path. An
            // explicit format is used as given, whatever the extension says.
            if (LibLeptonica.hnyufx(path, this.Handle, imageFormat) != 0)
            {
                throw new IOException(string.Format(vjruao.xybvff(30677), path));
            }
        }

        /// <summary>
        /// Creates a copy of the underlying PIX object.
        /// </summary>
        /// <returns>The copy.</returns>
        public PixEx Clone()
        {
            // hnyufb yields a new native handle that the copy alone owns. Disposing either
            // instance therefore leaves the other's image intact.
            var handle = LibLeptonica.hnyufb(Handle);
            var copy = new PixEx(handle);

            // Metadata is copied field by field. Area is a reference, so both instances share the
            // same Area object until Scale replaces it on one of them. FilePath and Stream are not
            // copied.
            copy.Name = this.Name;
            copy.Area = this.Area;
            copy.OriginalHeight = this.OriginalHeight;
            copy.OriginalWidth = this.OriginalWidth;
            copy.Region = this.Region;
            copy.PageIndex = this.PageIndex;
            // The constructor already set Width, Height and Depth from the new handle. These lines
            // overwrite them with the source's cached values.
            copy.Width = this.Width;
            copy.Height = this.Height;
            copy.Mode = this.Mode;
            copy.Depth = this.Depth;
            copy.Rotation = this.Rotation;
            copy.ScaleFactor = this.ScaleFactor;
            copy.Tag = this.Tag;
            // Resolution is written into the copy's native image through the XResolution and
            // YResolution setters, not into a field.
            copy.XResolution = this.XResolution;
            copy.YResolution = this.YResolution;

            return copy;
        }

        /// <summary>
        /// Binarizes this instance with an adaptive Otsu threshold.
        /// </summary>
        /// <param name="sizeX">The tile width.</param>
        /// <param name="sizeY">The tile height.</param>
        /// <param name="smoothX">The horizontal smoothing.</param>
        /// <param name="smoothY">The vertical smoothing.</param>
        /// <param name="scoreFraction">The score fraction.</param>
        /// <exception cref="DynamicTesseractException"></exception>
        public void BinarizeOtsuAdaptive(int sizeX, int sizeY, int smoothX, int smoothY, float scoreFraction)
        {
            // The depth check and tile-size checks go to vjrthr helpers before the native call.
            // "sizeX < n == false" parses as (sizeX < n) == false, meaning sizeX >= n, because <
            // binds tighter than ==.
            vjrthr.luvski(Depth == vjruap.xybvfi(13), vjruao.xybvff(30705));

            vjrthr.luvske(vjruao.xybvff(29737), sizeX < vjruap.xybvfi(40) == false, vjruao.xybvff(29740));
            vjrthr.luvske(vjruao.xybvff(29809), sizeY < vjruap.xybvfi(40) == false, vjruao.xybvff(29812));

            // The native call yields two images. thresholdedImage is released immediately whatever
            // the status, and binarized becomes the new content.
            var status = LibLeptonica.hnyuha(this.Handle, sizeX, sizeY, smoothX, smoothY, scoreFraction, out var thresholdedImage, out var binarized);

            if (thresholdedImage != IntPtr.Zero)
            {
                LibLeptonica.hnyufc(ref thresholdedImage);
            }

            // The vjruap.xybvfi(1) status is treated as failure. By this point the side image has
            // already been released, so only binarized is left unhandled.
            if (status == vjruap.xybvfi(1))
                throw new DynamicTesseractException(vjruao.xybvff(29881));

            // If the binarized image has depth vjruap.xybvfi(1), it is converted through
            // ConvertToGray, the intermediate is released, and the converted pointer is adopted.
            // Any other depth is adopted as is.
            if (LibLeptonica.hnyufh(new HandleRef(this, binarized)) == vjruap.xybvfi(1))
            {
                var gray = this.ConvertToGray(binarized);
                if (binarized != IntPtr.Zero) LibLeptonica.hnyufc(ref binarized);
                ReplaceHandle(gray);
            }
            else ReplaceHandle(binarized);
        }

        /// <summary>
        /// Converts the specified handle to gray pix depth using proper conversion methods.
        /// </summary>
        /// <param name="handle">The handle.</param>
        /// <returns>The converted pix.</returns>
        /// <exception cref="DynamicTesseractException"></exception>
        private IntPtr ConvertToGray(IntPtr handle)
        {
            // First tries LibLeptonica.hnyuhl with false. Only when that returns zero does it fall
            // back to hnyuhe with a zero destination, the value 0xFFFFFFFF and zero, and it throws
            // if both return zero. The caller owns the returned pointer and still owns the input
            // handle.
            var result = LibLeptonica.hnyuhl(new HandleRef(this, handle), false);

            if (result == IntPtr.Zero)
            {
                var temp = LibLeptonica.hnyuhe(new HandleRef(this, System.IntPtr.Zero), new HandleRef(this, handle), 0xFFFFFFFF, (uint)vjruap.xybvfi(0));
                if (temp == IntPtr.Zero)
                {
                    throw new DynamicTesseractException(string.Format(vjruao.xybvff(29863), Depth));
                }

                return temp;
            }

            return result;
        }

        /// <summary>
        /// Binarizes this instance with the Sauvola method.
        /// </summary>
        /// <param name="halfWindowSize">The half window size.</param>
        /// <param name="factor">The Sauvola factor.</param>
        /// <param name="addBorder">if set to <c>true</c> a border is added before binarizing.</param>
        /// <returns>The binarized image.</returns>
        /// <exception cref="DynamicTesseractException"></exception>
        public PixEx BinarizeSauvola(int halfWindowSize, float factor, bool addBorder)
        {
            // Requires depth vjruap.xybvfi(13) and no cached Colormap, and halfWindowSize must not
            // be below vjruap.xybvfi(4). All three conditions are checked before any native work.
            vjrthr.luvski(Depth == vjruap.xybvfi(13), vjruao.xybvff(29931));
            vjrthr.luvski(Colormap == null, vjruao.xybvff(29969));
            vjrthr.luvske(vjruao.xybvff(29992), halfWindowSize < vjruap.xybvfi(4) == false, vjruao.xybvff(29987));

            // The upper window limit applies the same subtraction and integer division to each
            // side, and Math.Min keeps the smaller result. halfWindowSize must then be strictly
            // below that limit, checked on the next call.
            var maxHalfWindow = Math.Min((this.Width - vjruap.xybvfi(6)) / vjruap.xybvfi(4), (this.Height - vjruap.xybvfi(6)) / vjruap.xybvfi(4));

            vjrthr.luvskf(
                vjruao.xybvff(29992),
                halfWindowSize < maxHalfWindow,
                vjruao.xybvff(30058),
                maxHalfWindow);

            // factor must be non-negative, and it is passed to native code without any upper
            // bound.
            vjrthr.luvske(
                vjruao.xybvff(30127),
                factor >= vjruap.xybvfk(0),
                vjruao.xybvff(30118));

            // addBorder is sent as vjruap.xybvfi(1) or vjruap.xybvfi(0). Of the four output
            // images, mean, deviation and threshold are released right away and only binarized is
            // kept.
            var status = LibLeptonica.hnyuhb(this.Handle, halfWindowSize, factor, addBorder ? vjruap.xybvfi(1) : vjruap.xybvfi(0), out var mean, out var deviation, out var threshold, out var binarized);
            if (mean != IntPtr.Zero)
            {
                LibLeptonica.hnyufc(ref mean);
            }

            if (deviation != IntPtr.Zero)
            {
                LibLeptonica.hnyufc(ref deviation);
            }

            if (threshold != IntPtr.Zero)
            {
                LibLeptonica.hnyufc(ref threshold);
            }

            if (status == vjruap.xybvfi(1))
                throw new DynamicTesseractException(vjruao.xybvff(30200));

            // The result owns binarized while this instance keeps its own handle, so the caller
            // must dispose both. A zero binarized pointer would make the constructor throw
            // ArgumentNullException.
            var result = new PixEx(binarized);
            return result;
        }

        /// <summary>
        /// Binarizes this instance with the Sauvola method, tile by tile.
        /// </summary>
        /// <param name="halfWindowSize">The half window size.</param>
        /// <param name="factor">The Sauvola factor.</param>
        /// <param name="tilesX">The number of horizontal tiles.</param>
        /// <param name="tilesY">The number of vertical tiles.</param>
        /// <returns>The binarized image.</returns>
        /// <exception cref="DynamicTesseractException"></exception>
        public PixEx BinarizeSauvolaTiled(int halfWindowSize, float factor, int tilesX, int tilesY)
        {
            // Uses the same depth, colormap, window and factor rules as BinarizeSauvola. tilesX
            // and tilesY go to native code without any managed check.
            vjrthr.luvski(Depth == vjruap.xybvfi(13), vjruao.xybvff(30182));
            vjrthr.luvski(Colormap == null, vjruao.xybvff(29196));
            vjrthr.luvske(vjruao.xybvff(29223), halfWindowSize < vjruap.xybvfi(4) == false, vjruao.xybvff(29278));

            var maxHalfWindow = Math.Min((this.Width - vjruap.xybvfi(6)) / vjruap.xybvfi(4), (this.Height - vjruap.xybvfi(6)) / vjruap.xybvfi(4));

            vjrthr.luvskf(
                vjruao.xybvff(29223),
                halfWindowSize < maxHalfWindow,
                vjruao.xybvff(29281),
                maxHalfWindow);

            vjrthr.luvske(
                vjruao.xybvff(29402),
                factor >= vjruap.xybvfk(0),
                vjruao.xybvff(29405));

            // Only a threshold image comes back beside binarized, and it is released before the
            // status is checked.
            var status = LibLeptonica.hnyuhc(this.Handle, halfWindowSize, factor, tilesX, tilesY, out var threshold, out var binarized);

            if (threshold != IntPtr.Zero)
            {
                LibLeptonica.hnyufc(ref threshold);
            }

            if (status == vjruap.xybvfi(1))
                throw new DynamicTesseractException(vjruao.xybvff(29431));

            return new PixEx(binarized);
        }

        /// <summary>
        /// Converts a 32 bpp image to gray with the given channel weights.
        /// Images of another depth are left unchanged.
        /// </summary>
        /// <param name="redWeight">The red weight.</param>
        /// <param name="greenWeight">The green weight.</param>
        /// <param name="blueWeight">The blue weight.</param>
        /// <exception cref="DynamicTesseractException"></exception>
        public void ConvertRgbToGray(float redWeight, float greenWeight, float blueWeight)
        {
            // Any depth other than vjruap.xybvfi(29) returns silently without touching the image.
            if (Depth != vjruap.xybvfi(29)) return;

            vjrthr.luvski(Depth == vjruap.xybvfi(29), vjruao.xybvff(29469));
            // Each weight must be non-negative. The three values are passed to hnyugc as given,
            // with no managed normalization.
            vjrthr.luvske(vjruao.xybvff(29472), redWeight >= vjruap.xybvfk(0), vjruao.xybvff(29476));
            vjrthr.luvske(vjruao.xybvff(29540), greenWeight >= vjruap.xybvfk(0), vjruao.xybvff(29592));
            vjrthr.luvske(vjruao.xybvff(29662), blueWeight >= vjruap.xybvfk(0), vjruao.xybvff(29650));

            var result = LibLeptonica.hnyugc(this.Handle, redWeight, greenWeight, blueWeight);

            if (result == IntPtr.Zero) throw new DynamicTesseractException(vjruao.xybvff(28691));

            // The converted image replaces this one, and Depth is refreshed by ReplaceHandle.
            ReplaceHandle(result);
        }

        /// <summary>
        /// Converts a 32 bpp image to a binary image.
        /// </summary>
        /// <param name="factor">The factor.</param>
        /// <param name="threshold">The threshold.</param>
        /// <returns>The converted image.</returns>
        /// <exception cref="DynamicTesseractException"></exception>
        public PixEx ConvertRgbToBinary(int factor = 1, int threshold = 180)
        {
            // Unlike ConvertRgbToGray, a depth other than vjruap.xybvfi(29) throws instead of
            // being skipped.
            if (Depth == vjruap.xybvfi(29) == false)
            {
                throw new DynamicTesseractException(vjruao.xybvff(28723));
            }

            vjrthr.luvski(Depth == vjruap.xybvfi(29), vjruao.xybvff(28709));
            // factor must be at least vjruap.xybvfi(1).
            vjrthr.luvske(vjruao.xybvff(28776), factor < vjruap.xybvfi(1) == false, vjruao.xybvff(28771));
            vjrthr.luvske(vjruao.xybvff(28862),
                threshold >= vjruap.xybvfi(0) || threshold <= vjruap.xybvfi(67),
                vjruao.xybvff(28852));

            // This image is left unchanged. The binary result is returned as a separate PixEx that
            // the caller must dispose.
            var handle = LibLeptonica.hnyuhg(Handle, factor, threshold);
            if (handle == IntPtr.Zero) throw new DynamicTesseractException(vjruao.xybvff(28922));

            return new PixEx(handle);
        }

        /// <summary>
        /// Converts a 32 bpp image to gray with the default weights.
        /// </summary>
        public void ConvertRgbToGray()
        {
            // Delegates with the single value vjruap.xybvfk(0) for all three weights, so the
            // overload's depth skip and non-negative checks apply unchanged.
            ConvertRgbToGray(vjruap.xybvfk(0), vjruap.xybvfk(0), vjruap.xybvfk(0));
        }

        /// <summary>
        /// Deskews the image.
        /// </summary>
        /// <param name="sweepRange">The sweep range.</param>
        /// <param name="skewAngle">The skew angle.</param>
        /// <param name="skewConfidence">The skew confidence.</param>
        public void Deskew(int sweepRange, out float skewAngle, out float skewConfidence)
        {
            // Only sweepRange comes from the caller; the other tuning arguments are fixed vjruap
            // values. On success the measured skewAngle is added to Rotation before the handle is
            // swapped. A zero result throws before either change, though the out values have
            // already been written by the native call.
            var deskewed = LibLeptonica.hnyugd(Handle, vjruap.xybvfi(0), sweepRange, vjruap.xybvfk(0), vjruap.xybvfi(0), vjruap.xybvfi(0), out skewAngle, out skewConfidence);
            if (deskewed == System.IntPtr.Zero) throw new DynamicTesseractException(vjruao.xybvff(28247));
            this.Rotation += skewAngle;
            ReplaceHandle(deskewed);
        }

        /// <summary>
        /// Passes a zero destination and a selection handle built from vjruap.xybvfi(0) cast to
        /// IntPtr. Native code therefore returns a new image, which replaces this one.
        /// </summary>
        public void Dilate()
        {
            var selection = new HandleRef(this, (IntPtr)vjruap.xybvfi(0));
            var dilated = LibLeptonica.hnyugu(new HandleRef(this, System.IntPtr.Zero), Handle, selection);
            if (dilated == System.IntPtr.Zero) throw new DynamicTesseractException(vjruao.xybvff(28903));
            ReplaceHandle(dilated);
        }

        /// <summary>
        /// Applies LibLeptonica.hnyuhk over a size by size area with operator vjruap.xybvfi(1) cast
        /// to MorphOperator. MorphColor, MorphOpen and MorphClose use the same call with other
        /// operator values.
        /// </summary>
        public void MorphDilate(int size)
        {
            var result = LibLeptonica.hnyuhk(Handle, (MorphOperator)vjruap.xybvfi(1), size, size);
            if (result == System.IntPtr.Zero) throw new DynamicTesseractException(vjruao.xybvff(28933));
            ReplaceHandle(result);
        }

        /// <summary>
        /// Mirrors Dilate with hnyugv, using the same zero destination and selection handle.
        /// </summary>
        public void Erode()
        {
            var selection = new HandleRef(this, (IntPtr)vjruap.xybvfi(0));
            var eroded = LibLeptonica.hnyugv(new HandleRef(this, System.IntPtr.Zero), Handle, selection);
            if (eroded == System.IntPtr.Zero) throw new DynamicTesseractException(vjruao.xybvff(29019));
            ReplaceHandle(eroded);
        }

        /// <summary>
        /// ConvertToColor runs first. An image of another depth is therefore replaced twice: once
        /// by the conversion and once by the morphology result.
        /// </summary>
        public void MorphColor(int size)
        {
            ConvertToColor();
            var result = LibLeptonica.hnyuhk(Handle, (MorphOperator)vjruap.xybvfi(4), size, size);
            if (result == System.IntPtr.Zero) throw new DynamicTesseractException(vjruao.xybvff(29048));
            ReplaceHandle(result);
        }

        /// <summary>
        /// Same call as MorphDilate with operator vjruap.xybvfi(6).
        /// </summary>
        public void MorphOpen(int size)
        {
            var result = LibLeptonica.hnyuhk(Handle, (MorphOperator)vjruap.xybvfi(6), size, size);
            if (result == System.IntPtr.Zero) throw new DynamicTesseractException(vjruao.xybvff(29081));
            ReplaceHandle(result);
        }

        /// <summary>
        /// Same call as MorphDilate with operator vjruap.xybvfi(8).
        /// </summary>
        public void MorphClose(int size)
        {
            var result = LibLeptonica.hnyuhk(Handle, (MorphOperator)vjruap.xybvfi(8), size, size);
            if (result == System.IntPtr.Zero) throw new DynamicTesseractException(vjruao.xybvff(29118));
            ReplaceHandle(result);
        }

        /// <summary>
        /// ScaleFactor is multiplied before the native call, so it has already changed if hnyuhd
        /// returns zero and InvalidOperationException is thrown. Two calls with 0.5 and then 3
        /// leave it at 1.5 times its starting value.
        /// </summary>
        public void Scale(float factor, bool updateArea)
        {
            this.ScaleFactor *= factor;

            var scaled = LibLeptonica.hnyuhd(Handle, factor, factor);
            if (scaled == System.IntPtr.Zero) throw new InvalidOperationException(vjruao.xybvff(29151));

            ReplaceHandle(scaled);
            // Area is rebuilt rather than mutated, and only when requested and present. Each
            // coordinate is multiplied and truncated by the int cast, so X 15 with factor 0.5
            // becomes 7.
            if (updateArea && Area != null)
            {
                var box = new EvtaLiaware.Drawing.Rectangle(
                    (int)(this.Area.X * factor),
                    (int)(this.Area.Y * factor),
                    (int)(this.Area.Width * factor),
                    (int)(this.Area.Height * factor), EvtaLiaware.Drawing.MeasurementUnits.Pixels);
                this.Area = box;
            }
        }

        /// <summary>
        /// The old image is released before givenPix is adopted, so the caller must pass a pointer
        /// distinct from the current one. RemoveColormap runs before UpdateDimensions so the cached
        /// size and depth describe the image left after that step.
        /// </summary>
        private void ReplaceHandle(IntPtr givenPix)
        {
            var disposableObject = this.Handle.Handle;
            // A zero current handle is skipped. That is the case on the constructor's first call.
            if (disposableObject != IntPtr.Zero)
            {
                LibLeptonica.hnyufc(ref disposableObject);
            }

            this.Handle = new HandleRef(this, givenPix);
            RemoveColormap();
            UpdateDimensions();
        }

        public void CleanBackground()
        {
            // Every intermediate starts at zero so the finally block can release exactly those
            // that were created before any throw.
            IntPtr thres = IntPtr.Zero, close = IntPtr.Zero, seed = IntPtr.Zero, solid = IntPtr.Zero, zero = IntPtr.Zero, mask = IntPtr.Zero, cleaned = IntPtr.Zero;
            var result = IntPtr.Zero;
            var outputFinal = IntPtr.Zero;
            try
            {
                // result is the image from hnyugp with vjruap.xybvfi(215). Its size pw and ph are
                // read through hnyuge, and pw scales the float passed to hnyugh when building
                // seed.
                result = LibLeptonica.hnyugp(this.Handle, vjruap.xybvfi(215));
                LibLeptonica.hnyuge(new HandleRef(this, result), out var pw, out var ph);

                seed = LibLeptonica.hnyugh(this.Handle, vjruap.xybvfk(16) * pw, (byte)vjruap.xybvfi(67));
                // Each step feeds the next: seed to close, close to solid, solid to zero, zero to
                // thres, thres to mask. hnyugq then receives thres as both arguments, so it works
                // on that image in place.
                close = LibLeptonica.hnyugj(new HandleRef(this, seed), vjruap.xybvfi(133), vjruap.xybvfi(1));
                solid = LibLeptonica.hnyugk(new HandleRef(this, close), vjruap.xybvfi(1), vjruap.xybvfi(14));
                zero = LibLeptonica.hnyugo(new HandleRef(this, System.IntPtr.Zero), new HandleRef(this, solid), vjruap.xybvfi(216), vjruap.xybvfi(67));
                thres = LibLeptonica.hnyugo(new HandleRef(this, System.IntPtr.Zero), new HandleRef(this, zero), vjruap.xybvfi(53), vjruap.xybvfi(0));
                mask = LibLeptonica.hnyugp(new HandleRef(this, thres), vjruap.xybvfi(216));
                LibLeptonica.hnyugq(new HandleRef(this, thres), new HandleRef(this, thres));
                // cleaned is built from seed and thres, outputFinal is derived from cleaned, and
                // hnyugn then combines cleaned, outputFinal and mask.
                cleaned = LibLeptonica.hnyugl(new HandleRef(this, System.IntPtr.Zero), new HandleRef(this, seed), new HandleRef(this, thres));
                outputFinal = LibLeptonica.hnyugm(new HandleRef(this, cleaned), vjruap.xybvfi(1), vjruap.xybvfi(33));
                LibLeptonica.hnyugn(new HandleRef(this, cleaned), new HandleRef(this, outputFinal), new HandleRef(this, mask));

                // Only cleaned is checked for zero. It becomes the new content, which is why the
                // finally block releases every intermediate except cleaned.
                if (cleaned == IntPtr.Zero)
                    throw new DynamicTesseractException(vjruao.xybvff(29120));

                ReplaceHandle(cleaned);
            }
            finally
            {
                if (result != IntPtr.Zero)
                {
                    LibLeptonica.hnyufc(ref result);
                }

                if (seed != IntPtr.Zero)
                {
                    LibLeptonica.hnyufc(ref seed);
                }

                if (close != IntPtr.Zero)
                {
                    LibLeptonica.hnyufc(ref close);
                }

                if (solid != IntPtr.Zero)
                {
                    LibLeptonica.hnyufc(ref solid);
                }

                if (zero != IntPtr.Zero)
                {
                    LibLeptonica.hnyufc(ref zero);
                }

                if (thres != IntPtr.Zero)
                {
                    LibLeptonica.hnyufc(ref thres);
                }

                if (mask != IntPtr.Zero)
                {
                    LibLeptonica.hnyufc(ref mask);
                }

                if (outputFinal != IntPtr.Zero)
                {
                    LibLeptonica.hnyufc(ref outputFinal);
                }
            }
        }

        public void ApplyHitMissPattern(string pattern, int size, bool adaptive = false)
        {
            IntPtr prepared, foreground, matches, dilated, subtracted, result, patternSel, brickSel, gray;
            var enhanced = IntPtr.Zero;

            // For depth vjruap.xybvfi(13), hnyugr works on the image directly. Otherwise it works
            // on a copy from hnyuhl, told whether a cached Colormap exists, and that copy is
            // released as soon as hnyugr has used it.
            if (Depth == vjruap.xybvfi(13))
            {
                prepared = LibLeptonica.hnyugr(Handle, vjruap.xybvfi(27), vjruap.xybvfi(27), vjruap.xybvfi(1), vjruap.xybvfi(1), vjruap.xybvfi(34));
            }
            else
            {
                gray = LibLeptonica.hnyuhl(Handle, Colormap != null);

                if (gray == IntPtr.Zero)
                {
                    throw new DynamicTesseractException(string.Format(vjruao.xybvff(29159), Depth));
                }

                prepared = LibLeptonica.hnyugr(new HandleRef(this, gray), vjruap.xybvfi(27), vjruap.xybvfi(27), vjruap.xybvfi(1), vjruap.xybvfi(1), vjruap.xybvfi(34));
                LibLeptonica.hnyufc(ref gray);
            }

            // If hnyugr returns zero, the method returns without changing the image and without
            // throwing.
            if (prepared != IntPtr.Zero)
            {
                foreground = IntPtr.Zero;

                if (adaptive)
                {
                    // The half window is the shorter side divided by vjruap.xybvfi(72), clamped
                    // between vjruap.xybvfi(13) and vjruap.xybvfi(29). SauvolaBinarize may still
                    // return zero, and the branch below then runs as a fallback.
                    var halfWindowSize = Math.Max(vjruap.xybvfi(13), Math.Min(vjruap.xybvfi(29), Math.Min(this.Width, this.Height) / vjruap.xybvfi(72)));
                    foreground = SauvolaBinarize(prepared, halfWindowSize, vjruap.xybvfk(17));
                }

                if (foreground == IntPtr.Zero)
                {
                    // The fallback enhances prepared through hnyugs with fixed settings, then
                    // builds foreground from that with hnyugp.
                    enhanced = LibLeptonica.hnyugs(new HandleRef(this, IntPtr.Zero), new HandleRef(this, prepared), new HandleRef(this, IntPtr.Zero), vjruap.xybvfk(6), vjruap.xybvfi(79), vjruap.xybvfi(217));
                    foreground = LibLeptonica.hnyugp(new HandleRef(this, enhanced), vjruap.xybvfi(20));
                }

                // The pattern selection is sized size plus vjruap.xybvfi(4) in each direction and
                // named by appending size to a fixed prefix. Its matches in foreground are then
                // dilated with a size by size brick selection.
                patternSel = LibLeptonica.hnyugx(pattern, size + vjruap.xybvfi(4), size + vjruap.xybvfi(4), vjruao.xybvff(28208) + size.ToString());
                matches = LibLeptonica.hnyugt(new HandleRef(this, IntPtr.Zero), new HandleRef(this, foreground), new HandleRef(this, patternSel));

                brickSel = LibLeptonica.hnyugy(size, size, vjruap.xybvfi(0), vjruap.xybvfi(0), (SelType)vjruap.xybvfi(1));
                dilated = LibLeptonica.hnyugu(new HandleRef(this, IntPtr.Zero), new HandleRef(this, matches), new HandleRef(this, brickSel));

                // hnyugw combines foreground with the dilated matches, and hnyuhf turns that into
                // result using vjruap.xybvfi(29) and vjruap.xybvfi(1).
                subtracted = LibLeptonica.hnyugw(new HandleRef(this, IntPtr.Zero), new HandleRef(this, foreground), new HandleRef(this, dilated));
                result = LibLeptonica.hnyuhf(new HandleRef(this, subtracted), vjruap.xybvfi(29), vjruap.xybvfi(1));

                // Both selections and every intermediate are released before result is checked, so
                // nothing else survives a failure or goes on to become the new content.
                LibLeptonica.hnyugz(ref patternSel);
                LibLeptonica.hnyugz(ref brickSel);
                LibLeptonica.hnyufc(ref prepared);
                LibLeptonica.hnyufc(ref enhanced);
                LibLeptonica.hnyufc(ref foreground);
                LibLeptonica.hnyufc(ref matches);
                LibLeptonica.hnyufc(ref dilated);
                LibLeptonica.hnyufc(ref subtracted);

                if (result == IntPtr.Zero)
                {
                    throw new DynamicTesseractException(vjruao.xybvff(28200));
                }

                ReplaceHandle(result);
            }
        }

        private IntPtr SauvolaBinarize(IntPtr handle, int halfWindowSize, float factor)
        {
            // Variant of BinarizeSauvola that does not throw. A window outside the accepted range
            // returns zero instead. The limit comes from this instance's cached Width and Height,
            // not from handle.
            var maxHalfWindow = Math.Min((this.Width - vjruap.xybvfi(6)) / vjruap.xybvfi(4), (this.Height - vjruap.xybvfi(6)) / vjruap.xybvfi(4));
            if (halfWindowSize < vjruap.xybvfi(4) || halfWindowSize >= maxHalfWindow) return IntPtr.Zero;

            // The border flag is fixed at vjruap.xybvfi(1). The first three outputs are released
            // at once. temp4 is handed to the caller on a zero status and released otherwise, so
            // the caller owns any non-zero return.
            var result = LibLeptonica.hnyuhb(new HandleRef(this, handle), halfWindowSize, factor, vjruap.xybvfi(1), out var temp1, out var temp2, out var temp3, out var temp4);

            if (temp1 != IntPtr.Zero) LibLeptonica.hnyufc(ref temp1);
            if (temp2 != IntPtr.Zero) LibLeptonica.hnyufc(ref temp2);
            if (temp3 != IntPtr.Zero) LibLeptonica.hnyufc(ref temp3);

            if (result != 0)
            {
                if (temp4 != IntPtr.Zero) LibLeptonica.hnyufc(ref temp4);
                return IntPtr.Zero;
            }

            return temp4;
        }

        public void Deskew()
        {
            Scew skew;
            // Chains to the searchReduction overload with vjruap.xybvfi(4) and discards the
            // resulting Scew.
            Deskew(vjruap.xybvfi(4), out skew);
        }

        public void Deskew(int searchReduction, out Scew skew)
        {
            // Fills in ScewSweep.Default and the fixed threshold vjruap.xybvfi(218).
            Deskew(ScewSweep.Default, searchReduction, vjruap.xybvfi(218), out skew);
        }

        public void Deskew(ScewSweep sweep, int searchReduction, int threshold, out Scew skew)
        {
            // Unlike the sweepRange overload, this path reports the angle only in the returned
            // Scew and leaves Rotation unchanged. skew is assigned only after the zero check
            // passes.
            var deskewed = LibLeptonica.hnyugd(Handle, sweep.Reduction, sweep.Range, sweep.Delta, searchReduction, threshold, out var angle, out var confidence);
            if (deskewed == System.IntPtr.Zero) throw new DynamicTesseractException(vjruao.xybvff(28247));
            skew = new Scew(angle, confidence);
            ReplaceHandle(deskewed);
        }

        public void Rotate(float angle, RotationMethod method = RotationMethod.AreaMap, RotationFill fill = RotationFill.White, int? width = null, int? height = null)
        {
            // A null width or height defaults to the cached size. Both are used only by the
            // general-angle call.
            if (width == null) width = Width;
            if (height == null) height = Height;
            // Angles whose magnitude is below vjruap.xybvfk(18) return early, leaving the image
            // and Rotation untouched.
            if (Math.Abs(angle) < vjruap.xybvfk(18)) return;

            IntPtr rotated;
            // angle is converted to quarterTurns by vjruap.xybvfk(5) / vjruap.xybvfl(14). When the
            // result lies within vjruap.xybvfl(37) above its floor, the orthogonal call hnyugg is
            // used instead of a general rotation.
            var quarterTurns = vjruap.xybvfk(5) * angle / vjruap.xybvfl(14);
            if (Math.Abs(quarterTurns - Math.Floor(quarterTurns)) < vjruap.xybvfl(37))
            {
                // The double modulo maps any floor into 0 to 3, including negatives. A floor of -1
                // gives ((-1 % 4) + 4) % 4 = 3, and a floor of 5 gives 1.
                rotated = LibLeptonica.hnyugg(Handle, (((int)Math.Floor(quarterTurns) % 4) + 4) % 4);
            }
            else
            {
                rotated = LibLeptonica.hnyugf(Handle, angle, method, fill, width.Value, height.Value);
            }

            if (rotated == IntPtr.Zero) throw new LeptonicaException(vjruao.xybvff(28287));
            // Rotation accumulates angle times vjruap.xybvfl(4), cast to float before adding, and
            // only after a successful native call.
            this.Rotation += (float)(angle * vjruap.xybvfl(4));
            ReplaceHandle(rotated);
        }

        public void RotateOrthogonal(int quads)
        {
            // Rotation changes by one fixed step of vjruap.xybvfl(18) per call, whatever quads is.
            // The step is added when quads is positive and subtracted otherwise, including for
            // zero.
            var rotated = LibLeptonica.hnyugi(Handle, quads);
            if (rotated == System.IntPtr.Zero) throw new LeptonicaException(vjruao.xybvff(28309));

            if (quads > vjruap.xybvfi(0))
            {
                this.Rotation += vjruap.xybvfl(18);
            }
            else
            {
                this.Rotation -= vjruap.xybvfl(18);
            }

            ReplaceHandle(rotated);
        }

        public void ConvertToColor()
        {
            // Does nothing when Depth already equals vjruap.xybvfi(29). Otherwise the result of
            // hnyuhn replaces the image.
            if (Depth != vjruap.xybvfi(29))
            {
                var converted = LibLeptonica.hnyuhn(Handle);
                if (converted == System.IntPtr.Zero) throw new DynamicTesseractException(vjruao.xybvff(28349));
                ReplaceHandle(converted);
            }
        }

        /// <summary>
        /// Returns a new native pointer that the caller must release, as GetForegroundType does;
        /// this instance is not changed. The hnyuhl intermediate for other depths is released in
        /// the finally block, and the returned pointer is not checked for zero here.
        /// </summary>
        public IntPtr CreateGrayCopy()
        {
            IntPtr result;
            var gray = IntPtr.Zero;
            try
            {
                if (Depth != vjruap.xybvfi(13))
                {
                    gray = LibLeptonica.hnyuhl(Handle, Colormap != null);
                    result = LibLeptonica.hnyugp(new HandleRef(this, gray), vjruap.xybvfi(20));
                }
                else
                {
                    result = LibLeptonica.hnyugp(Handle, vjruap.xybvfi(20));
                }
            }
            finally
            {
                if (gray != IntPtr.Zero)
                {
                    LibLeptonica.hnyufc(ref gray);
                }
            }

            return result;
        }

        /// <summary>
        /// Retrieves the foreground color.
        /// </summary>
        /// <returns>The foreground color code, or -1 if it cannot be determined.</returns>
        public int GetForegroundType()
        {
            // -1 is returned whenever a native step fails or the category falls outside the mapped
            // values.
            var color = -1;
            var gray = CreateGrayCopy();
            try
            {
                // hnyuhp yields two measurements, which are passed to hnyuhq with fixed zero
                // settings. Categories 1 to 4 map to fixed vjruap values, and anything else gives
                // -1.
                var result = LibLeptonica.hnyuhp(new HandleRef(this, gray), out var first, out var second);
                if (result == vjruap.xybvfi(0))
                {
                    var code = LibLeptonica.hnyuhq(first, second, out var category, vjruap.xybvfk(0), vjruap.xybvfk(0), vjruap.xybvfi(0));
                    if (code == vjruap.xybvfi(0))
                    {
                        color = category switch
                        {
                            1 => vjruap.xybvfi(0),
                            2 => vjruap.xybvfi(19),
                            3 => vjruap.xybvfi(20),
                            4 => vjruap.xybvfi(21),
                            _ => -1
                        };
                    }
                    else
                    {
                        // Failures are logged, with the two measurements here, and never thrown,
                        // so callers have to handle -1.
                        EvtaLiaware.Logger.Log(string.Format(vjruao.xybvff(28382), first, second), (ConsoleColor)vjruap.xybvfi(12));
                    }
                }
                else
                {
                    EvtaLiaware.Logger.Log(vjruao.xybvff(28443), (ConsoleColor)vjruap.xybvfi(12));
                }
            }
            finally
            {
                // The gray copy from CreateGrayCopy belongs to this method and is released on
                // every path.
                if (gray != System.IntPtr.Zero)
                {
                    LibLeptonica.hnyufc(ref gray);
                }
            }

            return color;
        }

        /// <summary>
        /// Disposes the resources held by this instance.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> it is being called manually.</param>
        public override void Dispose(bool disposing)
        {
            // Releases the native image, then stores a zero HandleRef, so a second Dispose finds
            // zero and skips the release.
            var disposableObject = Handle.Handle;
            if (disposableObject != IntPtr.Zero)
            {
                LibLeptonica.hnyufc(ref disposableObject);
            }
            Handle = new HandleRef(this, IntPtr.Zero);

            if (this.FilePath != null)
            {
                var array = this.FilePath.ToCharArray();
                Array.Clear(array, 0, array.Length);
                this.FilePath = null;
            }

            // Stream is disposed only here. Clone does not copy it, so each instance disposes only
            // its own.
            this.Stream?.Dispose();
        }

        /// <summary>
        /// Depths accepted by Create. Contains scans all six entries in order.
        /// </summary>
        private static readonly List<int> ValidDepths = new List<int>
                                                      {
                                                          vjruap.xybvfi(1), vjruap.xybvfi(4), vjruap.xybvfi(8), vjruap.xybvfi(13), vjruap.xybvfi(40), vjruap.xybvfi(29)
                                                      };

        /// <summary>
        /// The file extension to image format lookup.
        /// </summary>
        private static readonly Dictionary<string, ImageFormat> ImageFormatsByExtension = new Dictionary<string, ImageFormat>
                                                                             {
                                                                                 { vjruao.xybvff(28422), (ImageFormat)vjruap.xybvfi(4) },
                                                                                 { vjruao.xybvff(28475), (ImageFormat)vjruap.xybvfi(4) },
                                                                                 { vjruao.xybvff(28477), (ImageFormat)vjruap.xybvfi(37) },
                                                                                 { vjruao.xybvff(28470), (ImageFormat)vjruap.xybvfi(8) },
                                                                                 { vjruao.xybvff(28459), (ImageFormat)vjruap.xybvfi(8) },
                                                                                 { vjruao.xybvff(28461), (ImageFormat)vjruap.xybvfi(6) },
                                                                                 { vjruao.xybvff(28454), (ImageFormat)vjruap.xybvfi(1) }
                                                                             };
    }
}

using System.Runtime.InteropServices;
using DynamicTesseract;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// A wrapper around Leptonica library <c>Pix</c> objects that contain
    /// image data.
    /// </summary>
    internal sealed class Pix : DynamicTesseract.DisposableBase, System.IEquatable<Pix>
    {
        /// <summary>
        /// Multiplying degrees by this gives radians: 90 × 0.017453292 ≈ 1.5708.
        /// </summary>
        public const float Deg2Rad = 0.017453292f;
        public const int DefaultBinarySearchReduction = 2;
        public const int DefaultBinaryThreshold = 130;
        private const float VerySmallAngle = 0.001f;
        private static readonly System.Collections.Generic.List<int> RecommendedDepths = 
            new System.Collections.Generic.List<int> { lnabdo.iciglu(1), lnabdo.iciglu(4), lnabdo.iciglu(8), lnabdo.iciglu(13), lnabdo.iciglu(39), lnabdo.iciglu(65) };
        private static readonly System.Collections.Generic.Dictionary<string, 
            DynamicTesseract.ImageFormat> ImageFormatLookup = new System.Collections.Generic.Dictionary<string, 
                DynamicTesseract.ImageFormat>
                {
                    { "png", (DynamicTesseract.ImageFormat)lnabdo.iciglu(4) }, 
                    { "jpg", (DynamicTesseract.ImageFormat)lnabdo.iciglu(4) },
                    { "bmp", (DynamicTesseract.ImageFormat)lnabdo.iciglu(36) }, 
                    { "tif", (DynamicTesseract.ImageFormat)lnabdo.iciglu(8) },
                    { "tiff", (DynamicTesseract.ImageFormat)lnabdo.iciglu(8) },
                    { "gif", (DynamicTesseract.ImageFormat)lnabdo.iciglu(6) },
                    { "jp2", (DynamicTesseract.ImageFormat)lnabdo.iciglu(1) }
                };

        /// <summary>
        /// The palette/colormap if this is an indexed Pix image
        /// </summary>
        private DynamicTesseract.PixColormap colormap;

        /// <summary>
        /// Contains the Leptonica INativeObject that contains the image data using a IntPtr (Handle)
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Runtime.InteropServices.HandleRef handle;

        /// <summary>
        /// This pattern is 16 characters long. A pattern handed to ApplyHitMissFilter has to fit
        /// the grid derived from its size argument.
        /// </summary>
        public const string SmallSelPattern = "oooooC oo  ooooo";

        /// <summary>
        /// This pattern is 25 characters long.
        /// </summary>
        public const string LargeSelPattern = "ooooooC  oo   oo   oooooo";

        public string Name
        {
            get => name;
            set => name = value;
        }

        public string Label
        {
            get => label;
            set => label = value;
        }

        public int Id
        {
            get => id;
            set => id = value;
        }

        public int OriginalWidth
        {
            get => originalWidth;
            set => originalWidth = value;
        }

        public int OriginalHeight
        {
            get => originalHeight;
            set => originalHeight = value;
        }

        public SixLabors.ImageSharp.RectangleF Bounds
        {
            get => bounds;
            set => bounds = value;
        }

        public double Rotation
        {
            get => rotation;
            set => rotation = value;
        }

        public EvtaLiaware.Drawing.Rectangle RegionOfInterest
        {
            get => regionOfInterest;
            set => regionOfInterest = value;
        }

        public System.IO.MemoryStream SourceStream
        {
            get => sourceStream;
            set => sourceStream = value;
        }

        public string Password
        {
            get => password;
            set => password = value;
        }

        public int PageIndex
        {
            get => pageIndex;
            set => pageIndex = value;
        }

        public float ScaleFactor
        {
            get => scaleFactor;
            set => scaleFactor = value;
        }

        /// <summary>
        /// This is a cached value. Setting it does not resize the native image, and every
        /// ReplaceHandle overwrites it from the native structure.
        /// </summary>
        public int Width
        {
            get => width;
            set => width = value;
        }

        public int Height
        {
            get => height;
            set => height = value;
        }

        public int Depth
        {
            get => depth;
            set => depth = value;
        }

        /// <summary>
        /// The horizontal resolution stored in the native image.
        /// </summary>
        public int XRes
        {
            // This is read from the native image on every access rather than cached.
            get
            {
                int value = DynamicTesseract.LibLeptonica.bvwylh(Handle);
                return value;
            }
            set
            {
                DynamicTesseract.LibLeptonica.bvwyll(Handle, value);
            }
        }

        /// <summary>
        /// The vertical resolution stored in the native image.
        /// </summary>
        public int YRes
        {
            get
            {
                int value = DynamicTesseract.LibLeptonica.bvwyli(Handle);
                return value;
            }
            set
            {
                DynamicTesseract.LibLeptonica.bvwylm(Handle, value);
            }
        }

        /// <summary>
        /// The wrapped pointer changes whenever the image is replaced, so callers should not hold
        /// on to it across operations on this Pix.
        /// </summary>
        internal System.Runtime.InteropServices.HandleRef Handle
        {
            get => handle;
            private set => handle = value;
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string name = null;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string label = null;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int id = lnabdo.iciglu(0);
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int originalWidth = lnabdo.iciglu(0);
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int originalHeight = lnabdo.iciglu(0);
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private SixLabors.ImageSharp.RectangleF bounds = SixLabors.ImageSharp.RectangleF.Empty;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double rotation = lnabdo.iciglx(1);
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private EvtaLiaware.Drawing.Rectangle regionOfInterest = null;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.IO.MemoryStream sourceStream = null;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string password = null;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int pageIndex = lnabdo.iciglu(19);
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private float scaleFactor = lnabdo.iciglw(6);
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int width = lnabdo.iciglu(0);
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int height = lnabdo.iciglu(0);
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int depth = lnabdo.iciglu(0);

        /// <summary>
        /// A IntPtr is an unmanaged Pix C# object
        /// </summary>
        /// <param name="pointer"></param>
        /// <exception cref="System.ArgumentNullException"></exception>
        public Pix(nint pointer)
        {
            if (pointer == System.IntPtr.Zero) throw new System.ArgumentNullException("pixs");
            // ReplaceHandle also reads Width and Height from the native image. That is why
            // OriginalWidth and OriginalHeight can be copied from them on the next lines.
            ReplaceHandle(pointer); // Assigns internal Handle
            OriginalWidth = Width;
            OriginalHeight = Height;
        }

        /// <summary>
        /// Frees resources used by this instance.
        /// </summary>
        ~Pix()
        {
            // The finalizer passes false, but Dispose does not branch on the flag, so native
            // memory is released on this path as well.
            Dispose(lnabdo.iciglu(0) != 0);
        }

        /// <summary>
        /// Updates the cached width, height and depth
        /// values from the underlying Leptonica stucture.
        /// </summary>
        private void RefreshImageInfo()
        {
            Width = DynamicTesseract.LibLeptonica.bvwyld(Handle);
            Height = DynamicTesseract.LibLeptonica.bvwyle(Handle);
            Depth = DynamicTesseract.LibLeptonica.bvwylg(Handle);
        }

        /// <summary>
        /// Replaces the image with a converted one when the underlying Leptonica structure has a colormap.
        /// </summary>
        private void UpdateColormap()
        {
            nint colormapPointer;
            colormapPointer = DynamicTesseract.LibLeptonica.bvwyly(Handle);
            // Only an image whose native structure reports a colormap is converted. Other images
            // keep their handle unchanged.
            if (colormapPointer != System.IntPtr.Zero)
            {
                try
                {
                    nint converted;
                    nint original = Handle.Handle;
                    converted = DynamicTesseract.LibLeptonica.bvwylf(Handle, (uint)lnabdo.iciglu(8));
                    // The converted image takes the place of the current handle.
                    Handle = new System.Runtime.InteropServices.HandleRef(this, converted);
                    DynamicTesseract.LibLeptonica.bvwylb(ref original);
                }
                catch (System.Exception)
                {
                    // A failed conversion is only logged. The image keeps its current handle and
                    // processing continues.
                    EvtaLiaware.Logger.Log("Could not retrieve Pix colormap.", (System.ConsoleColor)lnabdo.iciglu(12));
                }
            }
        }

        /// <summary>
        /// Creates a new Pix with the given parameters.
        /// </summary>
        /// <param name="width">The desired width.</param>
        /// <param name="height">The desired height.</param>
        /// <param name="bitsPerPixel">The desired bits per pixel.</param>
        /// <returns>A Pix structure.</returns>
        /// <exception cref="System.ArgumentException">
        /// Thrown when invalid values are provided.
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown when the image could not be loaded.
        /// </exception>
        public static Pix Create(int width, int height, int bitsPerPixel)
        {
            using (new lnaakz("Pix.Create"))
            {
                // The checks run in the order depth, width, height. The first failure throws
                // before anything native is allocated.
                if ((RecommendedDepths.Contains(bitsPerPixel) ? 1 : 0) == lnabdo.iciglu(0)) throw new System.ArgumentException("Value must be one of Pix.RecommendedDepths", "bpp");

                if ((width > lnabdo.iciglu(0) ? 1 : 0) == lnabdo.iciglu(0)) throw new System.ArgumentException("Value must be greater than 0.", "width");

                if ((height > lnabdo.iciglu(0) ? 1 : 0) == lnabdo.iciglu(0)) throw new System.ArgumentException("Value must be greater than 0.", "height");

                nint pointer;
                pointer = DynamicTesseract.LibLeptonica.bvwykz(width, height, bitsPerPixel);
                // A zero pointer from the native side becomes an InvalidOperationException here,
                // not the ArgumentException from FromPointer.
                if (pointer == System.IntPtr.Zero) throw new System.InvalidOperationException("Invalid settings, image creation failed.");
                return FromPointer(pointer);
            }
        }

        /// <summary>
        /// Creates a new Pix from the given pointer to a native Leptonica Pix structure.
        /// </summary>
        /// <param name="pointer">A pointer to the native Pix structure.</param>
        /// <returns>A Pix structure.</returns>
        /// <exception cref="System.ArgumentException">
        /// Thrown if the given pointer is <c>nullptr</c>.
        /// </exception>
        public static Pix FromPointer(nint pointer)
        {
            if (pointer == System.IntPtr.Zero) throw new System.ArgumentException("Attempted to load Pix from invalid resource.", "pointer");
            return new Pix(pointer);
        }

        /// <summary>
        /// Creates a new pix from the specified file.
        /// </summary>
        /// <param name="filename">The path to the file to load.</param>
        /// <returns>A Pix structure.</returns>
        /// <exception cref="System.IO.IOException">
        /// Thrown when file could not be found or when the image could not be loaded.
        /// </exception>
        public static Pix LoadFromFile(string filename)
        {
            nint pointer;
            pointer = DynamicTesseract.LibLeptonica.bvwylt(filename);
            // A missing file and an unsupported format both end up in this same IOException, which
            // names the file.
            if (pointer == System.IntPtr.Zero) {
                throw new System.IO.IOException(string.Format(
                    "Failed to read image from file \"{0}\". Check that image is a supported file type.", filename));
            }
            return FromPointer(pointer);
        }

        /// <summary>
        /// The palette/colormap of the image; setting it updates the native image.
        /// </summary>
        public DynamicTesseract.PixColormap Colormap
        {
            get
            {
                return colormap;
            }
            set
            {
                if (value != null)
                {
                    // The field is updated only when the native call reports success. On a nonzero
                    // status the old colormap stays and no error is raised.
                    if (DynamicTesseract.LibLeptonica.bvwylz(Handle, value.txsvro) == lnabdo.iciglu(0))
                    {
                        colormap = value;
                    }
                }
                else
                {
                    if (DynamicTesseract.LibLeptonica.bvwyma(Handle) == lnabdo.iciglu(0))
                    {
                        colormap = null;
                    }
                }
            }
        }

        /// <summary>
        /// Gives access to the image data.
        /// </summary>
        public lnaale GetData()
        {
            using (new lnaakz("Pix.GetData"))
            {
                return new lnaale(this);
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Compares the image data of this Pix with another one.
        /// </summary>
        /// <exception cref="DynamicTesseract.DynamicTesseractException">
        /// Thrown when the comparison fails.
        /// </exception>
        public bool Equals(Pix other)
        {
            // A null argument gives false without any native call.
            if (other == null)
            {
                return false;
            }

            int same;
            // A nonzero status means the comparison itself failed, and this throws. Images that
            // merely differ return false instead.
            if (DynamicTesseract.LibLeptonica.bvwylc(Handle, other.Handle, out same) != lnabdo.iciglu(0))
            {
                throw new DynamicTesseract.DynamicTesseractException("Failed to compare pix");
            }
            return same != lnabdo.iciglu(0);
        }

        /// <summary>
        /// Saves the image to the given file, picking the format from the extension when none is given.
        /// </summary>
        /// <exception cref="System.IO.IOException">
        /// Thrown when the image could not be saved.
        /// </exception>
        public void Save(string filename, System.Nullable<DynamicTesseract.ImageFormat> format = default)
        {
            DynamicTesseract.ImageFormat actualFormat;
            // An explicit format always wins over the file extension.
            if (!format.HasValue)
            {
                string extension = System.IO.Path.GetExtension(filename).TrimStart('.').ToLowerInvariant();
                // The extension is lowercased before lookup. When no entry matches, a fallback
                // format is used instead of failing.
                if (!ImageFormatLookup.TryGetValue(extension, out actualFormat))
                {
                    actualFormat = (DynamicTesseract.ImageFormat)lnabdo.iciglu(29);
                }
            }
            else
            {
                actualFormat = format.Value;
            }

            // A nonzero native status throws, and the target file name is included in the message.
            if (DynamicTesseract.LibLeptonica.bvwylw(filename, Handle, actualFormat) != lnabdo.iciglu(0))
            {
                throw new System.IO.IOException(string.Format("Failed to save image to \"{0}\".", filename));
            }
        }

        /// <summary>
        /// Returns a whole new Pix instance, which is just a copy of the
        /// underlying object.
        /// </summary>
        /// <returns>A copy of the Pix.</returns>
        public Pix Clone()
        {
            nint pointer = DynamicTesseract.LibLeptonica.bvwyla(Handle);
            // The constructor sets OriginalWidth and OriginalHeight from the copy's current size.
            // The assignments below overwrite them with this instance's originals, so the copy
            // still knows the size before any scaling.
            Pix copy = new Pix(pointer);
            copy.Name = Name;
            copy.RegionOfInterest = RegionOfInterest;
            copy.OriginalHeight = OriginalHeight;
            copy.OriginalWidth = OriginalWidth;
            copy.Bounds = Bounds;
            copy.Id = Id;
            // The constructor already refreshed Width, Height and Depth from the native copy.
            // Copying them again keeps the cached values identical to the source's.
            copy.Width = Width;
            copy.Height = Height;
            copy.PageIndex = PageIndex;
            copy.Depth = Depth;
            copy.Rotation = Rotation;
            copy.ScaleFactor = ScaleFactor;
            copy.Label = Label;
            // XRes and YRes are written into the native copy, not into cached fields. SourceStream
            // and Password are not handed to the copy.
            copy.XRes = XRes;
            copy.YRes = YRes;
            return copy;
        }

        /// <summary>
        /// Thresholds the image adaptively, tile by tile, and replaces it with the result.
        /// </summary>
        /// <exception cref="DynamicTesseract.DynamicTesseractException">
        /// Thrown when the call to the Leptonica function failed.
        /// </exception>
        public void OtsuAdaptiveThreshold(int tileWidth, int tileHeight, int smoothX, int smoothY, float scoreFraction)
        {
            // These preconditions are checked before any native call, so a rejected depth or tile
            // size leaves the image untouched.
            lnaalr.bdmggu(Depth == lnabdo.iciglu(13), "Pix image type is not supported for adaptive thresholding", System.Array.Empty<object>());
            lnaalr.bdmggq("tileWidth", tileWidth >= lnabdo.iciglu(39), "Tile width is too small.");
            lnaalr.bdmggq("tileHeight", tileHeight >= lnabdo.iciglu(39), "Tile height is too small.");

            nint thresholds, thresholded;
            // Both outputs are read after the call whatever the status, so the thresholds image
            // can be released before the status is checked.
            int status = DynamicTesseract.LibLeptonica.bvwymz(Handle, tileWidth, tileHeight, smoothX, smoothY, scoreFraction, out thresholds, out thresholded);

            if (thresholds != System.IntPtr.Zero)
            {
                // The per-tile thresholds image is never kept. It is freed here so that a failing
                // status does not leak it.
                DynamicTesseract.LibLeptonica.bvwylb(ref thresholds);
            }

            // On failure this throws before ReplaceHandle, so the current image stays in place.
            if (status == lnabdo.iciglu(1)) throw new DynamicTesseract.DynamicTesseractException("Call to Leptonica function failed.");

            // When the result has this depth, a copy is made with CloneHandle and the direct
            // result is freed. Otherwise the result is adopted as it is. Either way, exactly one
            // native image ends up owned by this Pix.
            if (DynamicTesseract.LibLeptonica.bvwylg(new(this, thresholded)) == lnabdo.iciglu(1))
            {
                nint copy = CloneHandle(thresholded);
                if (thresholded != System.IntPtr.Zero)
                {
                    DynamicTesseract.LibLeptonica.bvwylb(ref thresholded);
                }
                ReplaceHandle(copy);
            }
            else
            {
                ReplaceHandle(thresholded);
            }
        }

        /// <summary>
        /// Returns a new native Pix built from the given one.
        /// </summary>
        /// <param name="pointer">The native Pix to copy.</param>
        /// <exception cref="DynamicTesseract.DynamicTesseractException">
        /// Thrown when no copy could be made.
        /// </exception>
        private nint CloneHandle(nint pointer)
        {
            nint converted, copied;
            // The first attempt uses a conversion call. A plain copy into a new destination is
            // tried only if it returns zero.
            converted = DynamicTesseract.LibLeptonica.bvwynk(new(this, pointer), lnabdo.iciglu(0) != 0);
            if (converted == System.IntPtr.Zero)
            {
                copied = DynamicTesseract.LibLeptonica.bvwynd(new(this, System.IntPtr.Zero), new(this, pointer), uint.MaxValue, (uint)lnabdo.iciglu(0));
                if (copied == System.IntPtr.Zero)
                {
                    // If both attempts fail, this throws. The source pointer is not freed here, so
                    // the caller still owns it.
                    throw new DynamicTesseract.DynamicTesseractException($"Could not clone Pix of type \"{Depth}\"");
                }
                return copied;
            }

            // The caller owns the returned pointer and must free it or hand it to ReplaceHandle.
            return converted;
        }

        /// <summary>
        /// Resizes the image data using rank neighborhood interpolation.
        /// </summary>
        /// <param name="width">The desired width (in pixels) of the image.</param>
        /// <param name="rank">The rank to use; must not be negative.</param>
        /// <param name="useFlag">Flag passed on to the Leptonica function.</param>
        /// <returns>The new resized Pix.</returns>
        public Pix RankResize(int width, float rank, bool useFlag)
        {
            lnaalr.bdmggu(Depth == lnabdo.iciglu(13), "Pix image type must be 32bpp for Rank Resizing", System.Array.Empty<object>());
            lnaalr.bdmggu(Colormap == null, "Just images without a colormap can be Rank Resized", System.Array.Empty<object>());

            // A width below the fixed minimum is rejected before the upper limit is checked.
            lnaalr.bdmggq("width", (width < lnabdo.iciglu(4) ? 1 : 0) == lnabdo.iciglu(0), "Width must be greater than 4, too small to rank");
            //Picture size is restricted by size of window to replace every pixel
            int maxWidth = System.Math.Min((Width - lnabdo.iciglu(6)) / lnabdo.iciglu(4), (Height - lnabdo.iciglu(6)) / lnabdo.iciglu(4));
            // maxWidth is the smaller of two limits, one computed from Width and one from Height,
            // so the shorter side bounds the requested width. The comparison is strict, so a width
            // equal to maxWidth is rejected.
            lnaalr.bdmggr("width", width < maxWidth, "Width must be smaller than maximum width allowed ({0:D} pixels) for Rank Resizing", maxWidth);
            // A NaN rank is rejected as well, because rank >= 0 is false for NaN.
            lnaalr.bdmggq("rank", (!(rank >= lnabdo.iciglw(0)) ? 1 : 0) == lnabdo.iciglu(0), "When using rank resize, rank cannot be less than 0");

            nint first, second, third, resized;
            int status = DynamicTesseract.LibLeptonica.bvwyna(Handle, width, rank, useFlag ? lnabdo.iciglu(1) : lnabdo.iciglu(0), out first, out second, out third, out resized);

            // The three intermediate images are never returned. They are freed before the status
            // check so that a failure does not leak them.
            if (first != System.IntPtr.Zero) {
                DynamicTesseract.LibLeptonica.bvwylb(ref first);
            }

            if (second != System.IntPtr.Zero) {
                DynamicTesseract.LibLeptonica.bvwylb(ref second);
            }

            if (third != System.IntPtr.Zero) {
                DynamicTesseract.LibLeptonica.bvwylb(ref third);
            }

            if (status == lnabdo.iciglu(1)) throw new DynamicTesseract.DynamicTesseractException("Call to Leptonica function failed.");
            // The result is a new Pix. This instance keeps its own image.
            return new Pix(resized);
        }

        /// <summary>
        /// Rank-resizes the image data using the given window parameters.
        /// </summary>
        /// <param name="width">The desired width (in pixels) of the image.</param>
        /// <param name="rank">The rank to use; must not be negative.</param>
        /// <param name="firstParameter">First window parameter passed on to the Leptonica function.</param>
        /// <param name="secondParameter">Second window parameter passed on to the Leptonica function.</param>
        /// <returns>The new resized Pix.</returns>
        public Pix RankResize(int width, float rank, int firstParameter, int secondParameter)
        {
            lnaalr.bdmggu(Depth == lnabdo.iciglu(13), "Pix image type must be 32bpp for Rank Resizing",
                System.Array.Empty<object>());
            lnaalr.bdmggu(Colormap == null, "Just images without a colormap can be Rank Resized", 
                System.Array.Empty<object>());

            lnaalr.bdmggq("width", (width < lnabdo.iciglu(4) ? 1 : 0) == lnabdo.iciglu(0), "Width must be greater than 4, too small to rank");

            //Picture size is restricted by size of window to replace every pixel
            int maxWidth = System.Math.Min((Width - lnabdo.iciglu(6)) / lnabdo.iciglu(4), (Height - lnabdo.iciglu(6)) / lnabdo.iciglu(4));
            // The same limits as in the other overload apply. The width must stay strictly below
            // maxWidth.
            lnaalr.bdmggr("width", width < maxWidth, "Width must be smaller than maximum width allowed ({0:D} pixels) for Rank Resizing", maxWidth);
            lnaalr.bdmggq("rank", (!(rank >= lnabdo.iciglw(0)) ? 1 : 0) == lnabdo.iciglu(0), "When using rank resize, rank cannot be less than 0");

            nint intermediate, resized;
            int status = DynamicTesseract.LibLeptonica.bvwynb(Handle, width, rank, firstParameter, secondParameter, out intermediate, out resized);

            // The intermediate image is freed before the status check so that a failure does not
            // leak it.
            if (intermediate != System.IntPtr.Zero) {
                DynamicTesseract.LibLeptonica.bvwylb(ref intermediate);
            }

            if (status == lnabdo.iciglu(1)) throw new DynamicTesseract.DynamicTesseractException("Call to Leptonica function failed.");
            return new Pix(resized);
        }

        /// <summary>
        /// Shift the values in an image pixel colormap and/or alpha channel.
        /// </summary>
        /// <param name="redFraction">
        /// Fraction of full range to shift colormap or the alpha channel values.
        /// </param>
        /// <param name="greenFraction">
        /// Fraction of full range to shift colormap or the alpha channel values.
        /// </param>
        /// <param name="blueFraction">
        /// Fraction of full range to shift colormap or the alpha channel values.
        /// </param>
        /// <exception cref="DynamicTesseract.DynamicTesseractException">
        /// Thrown if the operation failed.
        /// </exception>
        public void ShiftColorComponents(float redFraction, float greenFraction, float blueFraction)
        {
            // Any other depth returns silently, so an unsupported image makes this call do nothing
            // rather than raise an error.
            if ((Depth == lnabdo.iciglu(65) ? 1 : 0) == lnabdo.iciglu(0)) return;

            lnaalr.bdmggu(Depth == lnabdo.iciglu(65), "Pix image type must be 32bpp or 8bpp with colormap", System.Array.Empty<object>());
            // A NaN fraction is rejected, since NaN fails the >= 0 comparison.
            lnaalr.bdmggq("rfract", (!(redFraction >= lnabdo.iciglw(0)) ? 1 : 0) == lnabdo.iciglu(0), "Must be greater than or equal to 0.");
            lnaalr.bdmggq("gfract", (!(greenFraction >= lnabdo.iciglw(0)) ? 1 : 0) == lnabdo.iciglu(0), "Must be greater than or equal to 0.");
            lnaalr.bdmggq("bfract", (!(blueFraction >= lnabdo.iciglw(0)) ? 1 : 0) == lnabdo.iciglu(0), "Must be greater than or equal to 0.");

            nint shifted;
            shifted = DynamicTesseract.LibLeptonica.bvwymb(Handle, redFraction, greenFraction, blueFraction);
            if (shifted == System.IntPtr.Zero) throw new DynamicTesseract.DynamicTesseractException("Call to Leptonica function failed.");
            // A failing call throws before this point and leaves the image unchanged.
            ReplaceHandle(shifted);
        }

        /// <summary>
        /// Create binary image with only the foreground (darkest) pixels.
        /// </summary>
        /// <param name="minCount">The minimum number of foreground colors.</param>
        /// <param name="foregroundValue">The foreground value.</param>
        /// <returns>The new binarized Pix.</returns>
        /// <exception cref="DynamicTesseract.DynamicTesseractException">
        /// Thrown when the image has the wrong depth or
        /// if the call to the Leptonica function fails.
        /// </exception>
        public Pix BinarizeMaxima(int minCount = 1, int foregroundValue = 180)
        {
            // Unlike ShiftColorComponents, an unsupported depth throws here instead of returning.
            if ((Depth == lnabdo.iciglu(65) ? 1 : 0) == lnabdo.iciglu(0)) {
                throw new DynamicTesseract.DynamicTesseractException(string.Format("Binarize Pix not handled as no pixColormap has been returned, therefore not resizing"));
            }

            lnaalr.bdmggu(Depth == lnabdo.iciglu(65), "Pix image type must be 8bpp for binarization maxima",
                System.Array.Empty<object>());
            lnaalr.bdmggq("minCount", (minCount < lnabdo.iciglu(1) ? 1 : 0) == lnabdo.iciglu(0), "Must be greater or equal to 1.");
            lnaalr.bdmggq("fgval", (foregroundValue >= lnabdo.iciglu(0) ? true : foregroundValue <= lnabdo.iciglu(63)), "Pix binarize maxima fgval out of range (Must be 0-63).");

            nint binarized;
            binarized = DynamicTesseract.LibLeptonica.bvwynf(Handle, minCount, foregroundValue);
            if (binarized == System.IntPtr.Zero) throw new DynamicTesseract.DynamicTesseractException("Call to Leptonica function failed.");
            // This returns a new Pix and leaves this one unchanged.
            return new Pix(binarized);
        }

        /// <summary>
        /// Applies a color shift of zero to every component.
        /// </summary>
        /// <exception cref="DynamicTesseract.DynamicTesseractException">
        /// Thrown when the call to the Leptonica function failed.
        /// </exception>
        public void ClearColorShift() {
            // ShiftColorComponents returns early for other depths, so this does nothing on those
            // images.
            ShiftColorComponents(lnabdo.iciglw(0), lnabdo.iciglw(0), lnabdo.iciglw(0));
        }

        /// <summary>
        /// Deskews the image, searching up to the given angle.
        /// </summary>
        /// <param name="maxAngle">Maximum angle to search.</param>
        /// <param name="angle">The skew angle that was found.</param>
        /// <param name="confidence">The confidence of the skew angle.</param>
        public void DeskewSearch(int maxAngle, out float angle, out float confidence)
        {
            nint deskewed;
            float foundAngle;
            float foundConfidence;
            deskewed = DynamicTesseract.LibLeptonica.bvwymc(Handle, lnabdo.iciglu(0), maxAngle, lnabdo.iciglw(0), lnabdo.iciglu(0), lnabdo.iciglu(0), out foundAngle, out foundConfidence);

            // The out values are assigned before the image is replaced.
            angle = foundAngle;
            confidence = foundConfidence;

            // Rotation accumulates the found angle, so repeated searches add up. The Deskew
            // overloads do not change Rotation.
            if (deskewed != System.IntPtr.Zero)
            {
                Rotation += angle;
                ReplaceHandle(deskewed);
            }
        }

        /// <summary>
        /// Dilates the image without a structuring element and replaces it with the result.
        /// </summary>
        /// <exception cref="DynamicTesseract.DynamicTesseractException">
        /// Thrown when the call to the Leptonica function failed.
        /// </exception>
        public void Dilate()
        {
            // The element handle is zero on purpose, so no Sel is created or freed here.
            System.Runtime.InteropServices.HandleRef noSel = new System.Runtime.InteropServices.HandleRef(this, (nint)lnabdo.iciglu(0));
            nint result;
            // With a zero destination, the result comes back as a new image, which is adopted
            // below.
            result = DynamicTesseract.LibLeptonica.bvwymt(new(this, System.IntPtr.Zero), Handle, noSel);
            if (result == System.IntPtr.Zero) throw new DynamicTesseract.DynamicTesseractException("Call to Leptonica function failed.");
            ReplaceHandle(result);
        }

        /// <summary>
        /// Dilates Pix, using a square Structuring Element.
        /// </summary>
        /// <param name="size">The desired width of the square.</param>
        /// <exception cref="DynamicTesseract.DynamicTesseractException">
        /// Thrown when an error is encountered.
        /// </exception>
        public void DilateBrick(int size)
        {
            nint result;
            // size is used for both dimensions, so the element is square. For example, size 3
            // gives a 3 × 3 brick.
            result = DynamicTesseract.LibLeptonica.bvwynj(Handle, DynamicTesseract.MorphOperator.Dilation, size, size);
            if (result == System.IntPtr.Zero) throw new DynamicTesseract.DynamicTesseractException("Unable to dilate image, call to Leptonica function pixDilateBrick failed.");
            ReplaceHandle(result);
        }

        /// <summary>
        /// Erodes Pix.
        /// </summary>
        /// <exception cref="DynamicTesseract.DynamicTesseractException">
        /// Thrown when an error is encountered.
        /// </exception>
        public void Erode()
        {
            System.Runtime.InteropServices.HandleRef noSel = new System.Runtime.InteropServices.HandleRef(this, (nint)lnabdo.iciglu(0));
            nint result;
            result = DynamicTesseract.LibLeptonica.bvwymu(new(this, System.IntPtr.Zero), Handle, noSel);
            if (result == System.IntPtr.Zero) throw new DynamicTesseract.DynamicTesseractException("Unable to erode image, call to Leptonica function pixErodeBrick failed.");
            ReplaceHandle(result);
        }

        /// <summary>
        /// Open Pix, using a square Structuring Element.
        /// </summary>
        /// <exception cref="DynamicTesseract.DynamicTesseractException">
        /// Thrown when an error is encountered.
        /// </exception>
        public void OpenBrick(int size)
        {
            // The conversion happens in place and persists even if the opening below throws.
            ConvertTo1Bpp();

            nint result;
            result = DynamicTesseract.LibLeptonica.bvwynj(Handle, DynamicTesseract.MorphOperator.Opening, size, size);
            if (result == System.IntPtr.Zero) throw new DynamicTesseract.DynamicTesseractException("Unable to open image, call to Leptonica function pixOpenBrick failed.");
            ReplaceHandle(result);
        }

        /// <summary>
        /// Close Pix, using a square Structuring Element.
        /// </summary>
        /// <exception cref="DynamicTesseract.DynamicTesseractException">
        /// Thrown when an error is encountered.
        /// </exception>
        public void CloseBrick(int size)
        {
            nint result;
            result = DynamicTesseract.LibLeptonica.bvwynj(Handle, DynamicTesseract.MorphOperator.Closing, size, size);
            if (result == System.IntPtr.Zero) throw new DynamicTesseract.DynamicTesseractException("Unable to open image, call to Leptonica function pixCloseBrick failed.");
            ReplaceHandle(result);
        }

        /// <summary>
        /// Performs a whitehat morphological transform with a square structuring element.
        /// </summary>
        /// <exception cref="DynamicTesseract.DynamicTesseractException">
        /// Thrown when an error is encountered.
        /// </exception>
        public void WhiteHatBrick(int size)
        {
            nint result;
            result = DynamicTesseract.LibLeptonica.bvwynj(Handle, DynamicTesseract.MorphOperator.WhiteHat, size, size);

            if (result == System.IntPtr.Zero) throw new DynamicTesseract.DynamicTesseractException("Unable to open image, call to Leptonica function pixWhiteHatBrick failed.");
            ReplaceHandle(result);
        }

        /// <summary>
        /// Scales the image data using linear interpolation.
        /// </summary>
        /// <param name="factor">The scale factor.</param>
        /// <param name="scaleRegionOfInterest">Whether to scale the region of interest as well.</param>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown when an error is encountered.
        /// </exception>
        public void Scale(float factor, bool scaleRegionOfInterest)
        {
            // ScaleFactor is multiplied before the native call, so it records the cumulative
            // factor. For example, scaling by 2 and then by 0.5 leaves it at its starting value.
            // If the call throws, the multiplication has already happened.
            ScaleFactor *= factor;

            nint scaled;
            scaled = DynamicTesseract.LibLeptonica.bvwync(Handle, factor, factor);
            if (scaled == System.IntPtr.Zero) throw new System.InvalidOperationException("Unable to scale image, call to Leptonica function pixScale failed.");

            ReplaceHandle(scaled);

            // The region of interest is scaled only when requested and only when one is set.
            if (scaleRegionOfInterest && !(RegionOfInterest is null))
            {
                // The casts truncate toward zero. X = 15 with factor 0.5 gives 7, and Width = 3
                // with factor 0.25 gives 0.
                EvtaLiaware.Drawing.Rectangle scaledRegion = new EvtaLiaware.Drawing.Rectangle(
                    (int)(RegionOfInterest.X * factor), (int)(RegionOfInterest.Y * factor), 
                    (int)(RegionOfInterest.Width * factor), (int)(RegionOfInterest.Height * factor), 
                    EvtaLiaware.Drawing.MeasurementUnits.Pixels);
                RegionOfInterest = scaledRegion;
            }
        }

        /// <summary>
        /// Updates the Pix to the given one.
        /// </summary>
        /// <param name="pointer">The Pix to use.</param>
        private void ReplaceHandle(nint pointer)
        {
            // The Pix takes ownership of the given pointer and frees the native image it held
            // before. A caller must not free that pointer afterward or keep using the previous
            // handle. When the current handle is zero, as in the constructor, nothing is freed.
            nint current;
            current = Handle.Handle;
            if (current != System.IntPtr.Zero)
            {
                DynamicTesseract.LibLeptonica.bvwylb(ref current);
            }
            Handle = new System.Runtime.InteropServices.HandleRef(this, pointer);
            // This must run before RefreshImageInfo because it may swap in a converted image. The
            // cached Width, Height and Depth have to describe the image that is finally held.
            UpdateColormap(); // Update Colormap
            RefreshImageInfo(); // Update cached values
        }

        /// <summary>
        /// Runs a chain of Leptonica filters over the image and replaces it with the result.
        /// </summary>
        /// <exception cref="DynamicTesseract.DynamicTesseractException">
        /// Thrown when an error is encountered.
        /// </exception>
        public void CleanBackground()
        {
            // Every intermediate starts at zero, so the finally block frees only what was actually
            // created, even when a later step throws.
            nint none = System.IntPtr.Zero;
            float lower, upper;
            nint gray, scaled, filtered, smoothed, mapped, remapped, component, combined, channel;

            combined = none;
            channel = none;
            component = none;
            remapped = none;
            mapped = none;
            smoothed = none;
            filtered = none;
            scaled = none;
            gray = none;
            try
            {
                gray = DynamicTesseract.LibLeptonica.bvwymo(Handle, lnabdo.iciglu(156));
                // The lower and upper values measured on the grayscale copy drive the scaling on
                // the next line.
                DynamicTesseract.LibLeptonica.bvwymd(new System.Runtime.InteropServices.HandleRef(this, gray), out lower, out upper);

                // The scaling amount is proportional to the lower value measured above.
                scaled = DynamicTesseract.LibLeptonica.bvwymg(Handle, (float)(lnabdo.iciglw(16) * lower), (byte)lnabdo.iciglu(63));
                filtered = DynamicTesseract.LibLeptonica.bvwymi(new(this, scaled), lnabdo.iciglu(111), lnabdo.iciglu(1));
                smoothed = DynamicTesseract.LibLeptonica.bvwymj(new(this, filtered), lnabdo.iciglu(1), lnabdo.iciglu(14));
                mapped = DynamicTesseract.LibLeptonica.bvwymn(new(this, none), new(this, smoothed), lnabdo.iciglu(157), lnabdo.iciglu(63));
                remapped = DynamicTesseract.LibLeptonica.bvwymn(new(this, none), new(this, mapped), lnabdo.iciglu(52), lnabdo.iciglu(0));
                component = DynamicTesseract.LibLeptonica.bvwymo(new(this, remapped), lnabdo.iciglu(157));
                // This passes remapped as both source and destination, so remapped is changed in
                // place rather than producing a new image.
                DynamicTesseract.LibLeptonica.bvwymp(new(this, remapped), new(this, remapped));
                combined = DynamicTesseract.LibLeptonica.bvwymk(new(this, none), new(this, scaled), new(this, remapped));
                channel = DynamicTesseract.LibLeptonica.bvwyml(new(this, combined), lnabdo.iciglu(1), lnabdo.iciglu(32));
                // This writes channel into combined in place. Combined is the only intermediate
                // that outlives the method.
                DynamicTesseract.LibLeptonica.bvwymm(new(this, combined), new(this, channel), new(this, component));
                if (combined == System.IntPtr.Zero)
                {
                    throw new DynamicTesseract.DynamicTesseractException("Unable to endorse color image, call to Leptonica function pixSetRGBComponent failed.");
                }

                // ReplaceHandle takes ownership of combined, which is why the finally block does
                // not free it.
                ReplaceHandle(combined);
            }
            finally
            {
                if (gray != System.IntPtr.Zero) {
                    DynamicTesseract.LibLeptonica.bvwylb(ref gray);
                }
                if (scaled != System.IntPtr.Zero) {
                    DynamicTesseract.LibLeptonica.bvwylb(ref scaled);
                }
                if (filtered != System.IntPtr.Zero) {
                    DynamicTesseract.LibLeptonica.bvwylb(ref filtered);
                }
                if (smoothed != System.IntPtr.Zero) {
                    DynamicTesseract.LibLeptonica.bvwylb(ref smoothed);
                }
                if (mapped != System.IntPtr.Zero) {
                    DynamicTesseract.LibLeptonica.bvwylb(ref mapped);
                }
                if (remapped != System.IntPtr.Zero) {
                    DynamicTesseract.LibLeptonica.bvwylb(ref remapped);
                }
                if (component != System.IntPtr.Zero) {
                    DynamicTesseract.LibLeptonica.bvwylb(ref component);
                }
                if (channel != System.IntPtr.Zero) {
                    DynamicTesseract.LibLeptonica.bvwylb(ref channel);
                }
            }
        }

        /// <summary>
        /// Apply a Hit-Miss transform with the given <paramref name="pattern"/> and <paramref name="size"/>.
        /// </summary>
        /// <param name="pattern">
        /// The structuring elements foreground pattern.
        /// </param>
        /// <param name="size">The size used for the structuring elements.</param>
        /// <exception cref="DynamicTesseract.DynamicTesseractException">
        /// Thrown when an error is encountered.
        /// </exception>
        public void ApplyHitMissFilter(string pattern, int size)
        {
            nint rgb, processed, converted, hitMiss, dilated, subtracted, result, patternSel, brickSel;
            // When the depth already matches, the conversion reads Handle directly. Otherwise a
            // converted copy is made first and freed right after it is used.
            if (Depth == lnabdo.iciglu(13))
            {
                rgb = DynamicTesseract.LibLeptonica.bvwymq(Handle, lnabdo.iciglu(27), lnabdo.iciglu(27), lnabdo.iciglu(1), lnabdo.iciglu(1), lnabdo.iciglu(33));
            }
            else
            {
                nint copy = DynamicTesseract.LibLeptonica.bvwynk(Handle, Colormap != null);
                if (copy == System.IntPtr.Zero)
                {
                    throw new DynamicTesseract.DynamicTesseractException(string.Format("Unable to endorse color {0:G} Pix, call to Leptonica function pix_create failed.", Depth));
                }
                rgb = DynamicTesseract.LibLeptonica.bvwymq(new(this, copy), lnabdo.iciglu(27), lnabdo.iciglu(27), lnabdo.iciglu(1), lnabdo.iciglu(1), lnabdo.iciglu(33));

                // The copy is not needed beyond the conversion above, so it is freed immediately.
                DynamicTesseract.LibLeptonica.bvwylb(ref copy);
            }

            processed = DynamicTesseract.LibLeptonica.bvwymr(new(this, System.IntPtr.Zero), new(this, rgb), new(this, System.IntPtr.Zero), lnabdo.iciglw(6), lnabdo.iciglu(76), lnabdo.iciglu(158));
            converted = DynamicTesseract.LibLeptonica.bvwymo(new(this, processed), lnabdo.iciglu(20));
            // The element grid is size plus a fixed margin in each direction, and its name carries
            // size, for example "Sel_3" for size 3. The pattern has to fit that grid.
            patternSel = DynamicTesseract.LibLeptonica.bvwymw(pattern, size + lnabdo.iciglu(4), size + lnabdo.iciglu(4), "Sel_" + size.ToString());

            hitMiss = DynamicTesseract.LibLeptonica.bvwyms(new(this, System.IntPtr.Zero), new(this, converted), new(this, patternSel));

            // A separate size × size brick grows every hit before the hits are subtracted from the
            // converted image.
            brickSel = DynamicTesseract.LibLeptonica.bvwymx(size, size, lnabdo.iciglu(0), lnabdo.iciglu(0), DynamicTesseract.SelType.Hit);
            dilated = DynamicTesseract.LibLeptonica.bvwymt(new(this, System.IntPtr.Zero), new(this, hitMiss), new(this, brickSel));

            subtracted = DynamicTesseract.LibLeptonica.bvwymv(new(this, System.IntPtr.Zero), new(this, converted), new(this, dilated));

            result = DynamicTesseract.LibLeptonica.bvwyne(new(this, subtracted), lnabdo.iciglu(65), lnabdo.iciglu(1));

            // All intermediates and both elements are freed before the result check, so a failing
            // last step does not leak them.
            DynamicTesseract.LibLeptonica.bvwymy(ref patternSel);
            DynamicTesseract.LibLeptonica.bvwymy(ref brickSel);
            DynamicTesseract.LibLeptonica.bvwylb(ref rgb);
            DynamicTesseract.LibLeptonica.bvwylb(ref processed);
            DynamicTesseract.LibLeptonica.bvwylb(ref converted);
            DynamicTesseract.LibLeptonica.bvwylb(ref hitMiss);
            DynamicTesseract.LibLeptonica.bvwylb(ref dilated);
            DynamicTesseract.LibLeptonica.bvwylb(ref subtracted);

            if (result == System.IntPtr.Zero)
            {
                throw new DynamicTesseract.DynamicTesseractException("Unable to apply hit-miss filter, call to Leptonica function pixHMT failed.");
            }

            ReplaceHandle(result);
        }

        /// <summary>
        /// Performs a sweep and analyzation for correct rotation angle.
        /// </summary>
        /// <exception cref="DynamicTesseract.DynamicTesseractException">
        /// Thrown when a problem occured during the deskewing operation.
        /// </exception>
        public void Deskew()
        {
            DynamicTesseract.Scew scew;
            Deskew(lnabdo.iciglu(4), out scew);
        }

        /// <summary>
        /// Performs a sweep and analyzation for correct rotation angle.
        /// </summary>
        /// <param name="maxAngle">Maximum angle to search (in degrees).</param>
        /// <param name="scew">Resulting <c>Scew</c>.</param>
        /// <exception cref="DynamicTesseract.DynamicTesseractException">
        /// Thrown when a problem occured during the deskewing operation.
        /// </exception>
        public void Deskew(int maxAngle, out DynamicTesseract.Scew scew)
        {
            Deskew(DynamicTesseract.ScewSweep.Default, maxAngle, lnabdo.iciglu(159), out scew);
        }


        /// <summary>
        /// Performs a sweep and analyzation for correct rotation angle.
        /// </summary>
        /// <param name="sweep">sweepRange, sweepDelta, sweepReduction and searchReduction parameters to use.</param>
        /// <param name="maxAngle">Maximum angle to search (in degrees).</param>
        /// <param name="convolutionSize">Binary convolution size.</param>
        /// <param name="scew">Resulting <c>Scew</c>.</param>
        /// <exception cref="DynamicTesseract.DynamicTesseractException">
        /// Thrown when a problem occured during the deskewing operation.
        /// </exception>
        public void Deskew(DynamicTesseract.ScewSweep sweep, int maxAngle, int convolutionSize, out DynamicTesseract.Scew scew)
        {
            float angle, confidence;
            nint deskewed;
            deskewed = DynamicTesseract.LibLeptonica.bvwymc(Handle, sweep.Reduction, sweep.Range, sweep.Delta, maxAngle, convolutionSize, out angle, out confidence);
            // On failure this throws before ReplaceHandle, so the image is unchanged.
            if (deskewed == System.IntPtr.Zero) throw new DynamicTesseract.DynamicTesseractException("Unable to deskew image, call to Leptonica function pixFindSkew failed.");

            // scew is set before the image is replaced. Rotation is not updated here, unlike in
            // DeskewSearch.
            scew = new DynamicTesseract.Scew(angle, confidence);
            ReplaceHandle(deskewed);
        }


        /// <summary>
        /// Rotates the image around its center and extends the image if required.
        /// </summary>
        /// <param name="angle">Angle to rotate by.</param>
        /// <param name="method">Method to rotate the image.</param>
        /// <param name="fill">How to treat empty space.</param>
        /// <param name="newWidth">New width. If null, uses the image's current width.</param>
        /// <param name="newHeight">New height. If null, uses the image's current height.</param>
        /// <exception cref="DynamicTesseract.LeptonicaException">
        /// Thrown when the operation failed.
        /// </exception>
        public void Rotate(float angle, DynamicTesseract.RotationMethod method = DynamicTesseract.RotationMethod.AreaMap, DynamicTesseract.RotationFill fill = DynamicTesseract.RotationFill.White, System.Nullable<int> newWidth = default, System.Nullable<int> newHeight = default)
        {
            // The defaults are filled in before the small-angle check, but they only matter for
            // the general rotation below.
            if ((newWidth.HasValue ? 1 : 0) == lnabdo.iciglu(0)) newWidth = new System.Nullable<int>(Width);
            if ((newHeight.HasValue ? 1 : 0) == lnabdo.iciglu(0)) newHeight = new System.Nullable<int>(Height);
            // An angle whose magnitude is under the tolerance returns without touching the image
            // or Rotation.
            if (System.Math.Abs(angle) < lnabdo.iciglw(17)) return;

            nint rotated;
            double quadrants = lnabdo.iciglw(5) * angle / lnabdo.iciglx(13);
            // When the angle corresponds to a whole number of quadrants within tolerance, the
            // quadrant rotation is used and newWidth and newHeight are ignored. Any other angle
            // goes through the general rotation with the requested size and fill.
            if (System.Math.Abs(quadrants - System.Math.Floor(quadrants)) < lnabdo.iciglx(36)) {
                rotated = DynamicTesseract.LibLeptonica.bvwymf(Handle, (((int)System.Math.Floor(quadrants) % 4) + 4) % 4);
            }
            else
            {
                rotated = DynamicTesseract.LibLeptonica.bvwyme(Handle, angle, method, fill, newWidth.Value, newHeight.Value);
            }

            if (rotated == System.IntPtr.Zero)
                throw new DynamicTesseract.LeptonicaException("Unable to deskew image, call to Leptonica function pixRotateWithBackgroundFast failed.");

            // Rotation is updated only after the native call succeeds, and before ReplaceHandle.
            Rotation += (float)(angle * lnabdo.iciglx(4));
            ReplaceHandle(rotated);
        }

        /// <summary>
        /// Does the rotation transformation of an image by 90 degrees either
        /// clock or counter-clockwise.
        /// </summary>
        /// <param name="direction">
        /// Number of clockwise quadrants to rotate the image.
        /// Must be either -1 or 1 (1 to rotate clockwise, -1 to rotate counter-clockwise).
        /// </param>
        /// <exception cref="DynamicTesseract.LeptonicaException">
        /// Thrown when the operation failed.
        /// </exception>
        public void Rotate90(int direction)
        {
            nint rotated = DynamicTesseract.LibLeptonica.bvwymh(Handle, direction);
            if (rotated == System.IntPtr.Zero)
            {
                throw new DynamicTesseract.LeptonicaException("Unable to deskew image, call to Leptonica function pixRotate90 failed.");
            }

            // Any direction not above zero is recorded as a counter-clockwise turn.
            if (direction > lnabdo.iciglu(0))
            {
                Rotation += lnabdo.iciglx(17);
            }
            else
            {
                Rotation -= lnabdo.iciglx(17);
            }

            ReplaceHandle(rotated);
        }

        /// <summary>
        /// Uses a fixed threshhold to convert Pix to 1-bit image depth.
        /// </summary>
        /// <exception cref="DynamicTesseract.DynamicTesseractException">
        /// Thrown when the operation failed.
        /// </exception>
        public void ConvertTo1Bpp()
        {
            // An image already at the target depth is left as it is, and no copy is made.
            if (Depth == lnabdo.iciglu(65))
                return;

            nint converted = DynamicTesseract.LibLeptonica.bvwynm(Handle);
            if (converted == System.IntPtr.Zero) throw new DynamicTesseract.DynamicTesseractException("Unable to convert image to 1-bit, call to Leptonica function pixConvertTo1 failed.");
            ReplaceHandle(converted);
        }

        /// <summary>
        /// Converts Pix to (A)RGB based on type and bpp, safely.
        /// </summary>
        /// <returns>A pointer to a new native Pix, owned by the caller.</returns>
        public nint GetRgbPointer()
        {
            nint rgb;
            nint copy = System.IntPtr.Zero;
            try
            {
                // An image at any other depth is converted through a temporary copy, which the
                // finally block frees. The returned image is always a separate native image that
                // the caller must free.
                if ((Depth == lnabdo.iciglu(13) ? 1 : 0) == lnabdo.iciglu(0))
                {
                    copy = DynamicTesseract.LibLeptonica.bvwynk(Handle, Colormap != null);
                    rgb = DynamicTesseract.LibLeptonica.bvwymo(new(this, copy), lnabdo.iciglu(20));
                }
                else
                {
                    rgb = DynamicTesseract.LibLeptonica.bvwymo(Handle, lnabdo.iciglu(20));
                }
            }
            finally
            {
                if (copy != System.IntPtr.Zero)
                {
                    DynamicTesseract.LibLeptonica.bvwylb(ref copy);
                }
            }

            // Ownership of rgb passes to the caller.
            return rgb;
        }

        /// <summary>
        /// Determines an orientation code for the image from its text metrics.
        /// </summary>
        /// <returns>
        /// The orientation code, or -1 if it could not be determined.
        /// </returns>
        public int DetectOrientation() {
            // -1 stays the result whenever a native step fails. Failures are logged, not thrown.
            int result = -1;

            nint rgb;
            rgb = GetRgbPointer();

            try
            {
                int status;
                float medianHeight, medianWidth;
                status = DynamicTesseract.LibLeptonica.bvwyno(new(this, rgb), out medianHeight, out medianWidth);
                if (status == lnabdo.iciglu(0))
                {
                    int detectStatus, orientation;
                    detectStatus = DynamicTesseract.LibLeptonica.bvwynp(medianHeight, medianWidth, out orientation, lnabdo.iciglw(0), lnabdo.iciglw(0), lnabdo.iciglu(0));

                    if (detectStatus == lnabdo.iciglu(0))
                    {
                        // The native code is shifted down by one before mapping, so codes outside
                        // the four expected values give -1.
                        result = (orientation - lnabdo.iciglu(1)) switch {
                            0 => lnabdo.iciglu(0),
                            1 => lnabdo.iciglu(19),
                            2 => lnabdo.iciglu(20),
                            3 => lnabdo.iciglu(21),
                            _ => -1
                        };
                    }
                    else
                    {
                        EvtaLiaware.Logger.Log(
                            $"Unable to get word median height for image with median height of {medianHeight} and median width of {medianWidth}",
                            (System.ConsoleColor)lnabdo.iciglu(12));
                    }
                }
                else
                {
                    EvtaLiaware.Logger.Log($"Unable to get Pix median height", (System.ConsoleColor)lnabdo.iciglu(12));
                }
            }
            finally
            {
                // rgb is freed on every path, since GetRgbPointer handed its ownership to this
                // method.
                if (rgb != System.IntPtr.Zero)
                {
                    DynamicTesseract.LibLeptonica.bvwylb(ref rgb);
                }
            }

            return result;
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            // This frees the native image and resets Handle to zero, so a second Dispose call or
            // the finalizer finds nothing left to free.
            nint current;
            current = Handle.Handle;
            if (current != System.IntPtr.Zero)
            {
                DynamicTesseract.LibLeptonica.bvwylb(ref current);
            }
            Handle = new System.Runtime.InteropServices.HandleRef(this, System.IntPtr.Zero);

            // The password reference is dropped so it is no longer reachable through this
            // instance.
            if (Password != null)
            {
                char[] characters = Password.ToCharArray();
                System.Array.Clear(characters, lnabdo.iciglu(0), characters.Length);
                Password = null;
            }

            // SourceStream is owned by this Pix and disposed with it. The disposing flag is not
            // consulted, so this also runs from the finalizer.
            SourceStream?.Dispose();
        }
    }
}

/*
 * Wraps one native Leptonica Pix image handle together with managed OCR metadata such as name,
 * label, index, region, rotation and JPEG settings. Static factories validate input and adopt a
 * native pointer, and the constructor loads that pointer, strips any colormap and reads its width,
 * height and depth. Most in-place operations call a native routine that returns a new image, then
 * pass it to LoadPixIntoNativeObject, which destroys the old image, adopts the new one and rereads
 * dimensions. A few operations return a new instance and leave this one unchanged. Intermediate
 * native images are destroyed locally, and the adopted handle is destroyed on replacement, on
 * Dispose or in the finalizer.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using EvtaLiaware;
using EvtaLiaware.Drawing;
using Rectangle = EvtaLiaware.Drawing.Rectangle;
using RectangleF = SixLabors.ImageSharp.RectangleF;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// An unmanaged object better known as Pix,
    /// </summary>
    sealed internal class sdrtpu : DynamicTesseract.DisposableBase, IEquatable<sdrtpu>
    {
        /// <summary>
        /// Managed copy of the colormap, set only through the uktssb setter; it is not refreshed
        /// when RemoveColormap strips the native colormap.
        /// </summary>
        private DynamicTesseract.PixColormap _colormap;
        private string _name;
        private string _label;
        private int _index;
        /// <summary>
        /// Managed width and height, seeded from the native size in the constructor but not updated
        /// by later operations, unlike _pixWidth and _pixHeight.
        /// </summary>
        private int _width;
        private int _height;
        /// <summary>
        /// Starts empty, so a region counts as unset until a caller assigns one.
        /// </summary>
        private RectangleF _ocrRegion = RectangleF.Empty;
        /// <summary>
        /// Accumulated rotation in degrees, increased or decreased by kirlzq, kirlzr and kirlzc as
        /// the image is turned.
        /// </summary>
        private double _rotation;
        private Rectangle _ocrSelectRegion;
        private MemoryStream _stream;
        private string _path;
        /// <summary>
        /// Default JPEG settings; kirlzj multiplies the sampling rate by every scale factor it
        /// applies.
        /// </summary>
        private int _jpegQuality = 90;
        private float _jpegSamplingRate = 1.0f;
        /// <summary>
        /// Native width, height and depth, rewritten by ReadDimensions after every image
        /// replacement, so they track the current handle.
        /// </summary>
        private int _pixWidth;
        private int _pixHeight;
        private int _depth;
        /// <summary>
        /// Bit depths that kirlyn accepts for new images; any other depth is rejected before native
        /// memory is requested.
        /// </summary>
        private readonly static List<int> _acceptedBitDepth = new List<int>
        {
            1,
            2,
            4,
            8,
            16,
            32,
        };

        /// <summary>
        /// Maps lowercase extensions, including the dot, to save formats for kirlyt; an unlisted
        /// extension falls back to UNKNOWN there.
        /// </summary>
        private readonly static Dictionary<string, DynamicTesseract.ImageFormat> _imageFormatsExtensions = new Dictionary<string, DynamicTesseract.ImageFormat>()
        {
            { ".bmp", DynamicTesseract.ImageFormat.BMP },
            { ".dib", DynamicTesseract.ImageFormat.BMP },
            { ".gif", DynamicTesseract.ImageFormat.GIF },
            { ".jpeg", DynamicTesseract.ImageFormat.JFIF_JPEG },
            { ".jpg", DynamicTesseract.ImageFormat.JFIF_JPEG },
            { ".png", DynamicTesseract.ImageFormat.PNG },
            { ".pnm", DynamicTesseract.ImageFormat.PNM }
        };

        private const float Tolerance = 0.001f;

        /// <summary>
        /// Value in radians of 1 degree.
        /// </summary>
        public const float ksybgq = 0.017453292f;

        public const int ksybgr = 2;

        public const int ksybgs = 130;

        public const string ksybhn = "oooooC oo  ooooo";

        public const string ksybho = "ooooooC  oo   oo   oooooo";

        public string uktsrj { get => _name; set => _name = value; }
        public string uktsrk { get => _label; set => _label = value; }
        public int uktsrl { get => _index; set => _index = value; }
        public int uktsrm { get => _width; set => _width = value; }
        public int uktsrn { get => _height; set => _height = value; }
        public RectangleF uktsro { get => _ocrRegion; set => _ocrRegion = value; }
        public double uktsrp { get => _rotation; set => _rotation = value; }
        public Rectangle uktsrq { get => _ocrSelectRegion; set => _ocrSelectRegion = value; }
        public MemoryStream uktsrr { get => _stream; set => _stream = value; }
        public string uktsrs { get => _path; set => _path = value; }
        public int uktsrt { get => _jpegQuality; set => _jpegQuality = value; }
        public float uktsru { get => _jpegSamplingRate; set => _jpegSamplingRate = value; }
        public int uktsrv { get => _pixWidth; set => _pixWidth = value; }
        public int uktsrw { get => _pixHeight; set => _pixHeight = value; }
        public int uktsrx { get => _depth; set => _depth = value; }
        /// <summary>
        /// These two properties keep no managed field: each get and set goes straight to the native
        /// image, so values follow whichever handle uktssa holds at the time.
        /// </summary>
        public int uktsry { get => DynamicTesseract.LibLeptonica.fyudbd(uktssa); set => DynamicTesseract.LibLeptonica.fyudbh(uktssa, value); }
        public int uktsrz { get => DynamicTesseract.LibLeptonica.fyudbe(uktssa); set => DynamicTesseract.LibLeptonica.fyudbi(uktssa, value); }

        /// <summary>
        /// The HandleRef pairs the native pointer with this object, so the wrapper stays reachable
        /// until a native call that receives it has returned.
        /// </summary>
        internal HandleRef uktssa { get => _handle; private set => _handle = value; }
        private HandleRef _handle;


        /// <summary>
        /// Takes ownership of the given native pointer; the caller must not destroy it afterwards.
        /// </summary>
        public sdrtpu(IntPtr pix)
        {
            if (pix == IntPtr.Zero)
            {
                throw new ArgumentNullException("pix = 'IntPtr.Zero'");
            }
            // The handle still holds a zero pointer here, so LoadPixIntoNativeObject destroys
            // nothing and only adopts the pointer, strips the colormap and reads dimensions.
            LoadPixIntoNativeObject(pix);
            // Copies the native size just read into the managed width and height, so both pairs
            // agree right after construction.
            _width = uktsrv;
            uktsrn = uktsrw;
        }

        /// <summary>
        /// Runs only if Dispose was not called, and releases the native image through the same
        /// path.
        /// </summary>
        ~sdrtpu()
        {
            Dispose(false);
        }


        private void ReadDimensions()
        {
            // Reads width, height and depth from the current native handle; it must run after each
            // handle swap or these values describe a destroyed image.
            uktsrv = DynamicTesseract.LibLeptonica.fyudaz(uktssa);
            uktsrw = DynamicTesseract.LibLeptonica.fyudba(uktssa);
            _depth = DynamicTesseract.LibLeptonica.fyudbc(uktssa);
        }

        private void RemoveColormap()
        {
            // Does nothing when the image has no colormap, so images without one keep their
            // handle.
            if (DynamicTesseract.LibLeptonica.fyudbu(uktssa) != IntPtr.Zero)
            {
                try
                {
                    // Produces a new image without the colormap; the old pointer is saved before
                    // the swap and destroyed only after the new handle is installed, so the
                    // instance always holds a live image.
                    var handle = DynamicTesseract.LibLeptonica.fyudbb(uktssa, (uint)4);
                    IntPtr previous = uktssa.Handle;
                    uktssa = new HandleRef(this, handle);
                    DynamicTesseract.LibLeptonica.fyudax(ref previous);
                }
                catch (Exception)
                {
                    // On failure the original handle is kept unchanged and only a log entry
                    // records the problem.
                    Logger.Log("Failed to remove the image colormap.", ConsoleColor.DarkRed);
                }
            }
        }

        /// <summary>
        /// Creates a new Pix Image with size and depth.
        /// The pix is not inialized to zero.
        /// A colormap is empty (NULL) on creation.
        /// The refcount is 1.
        /// </summary>
        /// <param name="width">Width of image in pixels.</param>
        /// <param name="height">Height of image in pixels.</param>
        /// <param name="depth">Depth of image.</param>
        /// <returns>New Pix image.</returns>
        public static sdrtpu kirlyn(int width, int height, int depth)
        {
            // Checks run in the order depth, width, height; for example (0, 10, 3) fails on the
            // depth of 3 before width is looked at.
            if (!_acceptedBitDepth.Contains(depth))
            {
                throw new ArgumentException("Depth is not supported. Implemented sizes: 1, 2, 4, 8, 16, 32", nameof(depth));
            }
            if (width <= 0)
            {
                throw new ArgumentException("Width must be greater than 0.", nameof(width));
            }
            if (height <= 0)
            {
                throw new ArgumentException("Height must be greater than 0.", nameof(height));
            }

            // A zero pointer from the native allocator is turned into an exception instead of
            // being wrapped.
            IntPtr handleToNewMemory = DynamicTesseract.LibLeptonica.fyudav(width, height, depth);
            if (handleToNewMemory == IntPtr.Zero)
            {
                throw new InvalidOperationException ("Failed to create new Pix memory region");
            }
            return kirlyo(handleToNewMemory);
        }

        /// <summary>
        /// Create a Pix from an existing unmanaged Pix Object.
        /// </summary>
        /// <param name="pix">Unmanaged Pix Object</param>
        public static sdrtpu kirlyo(IntPtr pix)
        {
            if (pix == IntPtr.Zero)
            {
                // This check repeats the constructor's, but raises ArgumentException instead of
                // ArgumentNullException.
                throw new ArgumentException($"{nameof(pix)} cant be IntPointer.Zero", nameof(pix));
            }
            return new sdrtpu(pix);
        }

        /// <summary>
        /// Create a new managed Pix Object from a file, stored locally.
        /// </summary>
        /// <param name="path">Path to file on disk.</param>
        /// <returns>Disposable Pix Image.</returns>
        public static sdrtpu kirlyp(string path)
        {
            // A zero pointer means the file could not be read, and it is reported as an
            // IOException carrying the path.
            IntPtr ptr = DynamicTesseract.LibLeptonica.fyudbp(path);
            if (ptr == IntPtr.Zero)
            {
                throw new IOException($"File '{path}' could not be read as an image");
            }
            return kirlyo(ptr);
        }

        /// <summary>
        /// Returns a PixColorMap or int color values.  Returns null if you try to get a colormap
        /// from the Pix and it is not set.
        /// When setting a colormap, it becomes the property of this PixColormap and will be released
        /// when this object is destroyed.
        /// </summary>
        public DynamicTesseract.PixColormap uktssb
        {
            get => _colormap;
            set
            {
                // The managed field changes only when the native call returns 0, so a failed set
                // or clear leaves the previous colormap reference in place.
                if (value != null)
                {
                    if (DynamicTesseract.LibLeptonica.fyudbv(uktssa, value.cjbfej) == 0)
                    {
                        _colormap = value;
                    }
                }
                else if (DynamicTesseract.LibLeptonica.fyudbw(uktssa) == 0)
                {
                    _colormap = null;
                }
            }
        }

        /// <summary>
        /// Deep Copy of Images.
        /// </summary>
        /// <returns>Deep copy of self. Removes any streams to allow for mutable changes.</returns>
        public sdrtpx kirlys()
        {
            // Builds the copy through the sdrtpx constructor, passing this instance.
            return new sdrtpx(this);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // Requires an exact runtime type match before the typed comparison runs.
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            return Equals((sdrtpu)obj);
        }

        public bool Equals(sdrtpu obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Compares the two images natively; a non-zero status throws, and a non-zero result
            // means the images are equal.
            if (DynamicTesseract.LibLeptonica.fyuday(uktssa, obj.uktssa, out int result) != 0)
            {
                throw new DynamicTesseract.DynamicTesseractException("Error calling Pix.eqPix");
            }

            return result != 0;
        }

        /// <summary>
        /// Write an image to a file.
        /// </summary>
        /// <param name="path">File path.</param>
        /// <param name="imageFormat">If set, the file format is used to save the image, otherwise the extension is used.</param>
        public void kirlyt(string path, DynamicTesseract.ImageFormat? imageFormat = null)
        {
            DynamicTesseract.ImageFormat format;
            // With no explicit format the extension decides; for example "scan.JPG" lowers to
            // ".jpg" and maps to JFIF_JPEG, while ".tif" is not listed and becomes UNKNOWN.
            if (!imageFormat.HasValue)
            {
                string extension = Path.GetExtension(path).ToLowerInvariant();
                if (!_imageFormatsExtensions.TryGetValue(extension, out format))
                {
                    format = DynamicTesseract.ImageFormat.UNKNOWN;
                }
            }
            else
            {
                format = imageFormat.Value;
            }

            // A non-zero status from the native writer throws an IOException naming the path.
            if (DynamicTesseract.LibLeptonica.fyudbs(path, uktssa, format) != 0)
            {
                throw new IOException($"Failed to write image to path '{path}'");
            }
        }

        public sdrtpu kirlyu()
        {
            // Copies the native image, then the initializer overwrites the copy's managed fields
            // with this instance's values, replacing those the constructor derived; the stream and
            // path are not carried over.
            var ptr = DynamicTesseract.LibLeptonica.fyudaw(uktssa);
            return new sdrtpu(ptr)
            {
                uktsrj = uktsrj,
                uktsrq = uktsrq,
                uktsrn = uktsrn,
                uktsrm = uktsrm,
                uktsro = uktsro,
                uktsrl = uktsrl,
                uktsrv = uktsrv,
                uktsrw = uktsrw,
                uktsrt = uktsrt,
                uktsrx = uktsrx,
                uktsrp = uktsrp,
                uktsru = uktsru,
                uktsrk = uktsrk,
                uktsry = uktsry,
                uktsrz = uktsrz
            };
        }

        /// <summary>
        /// Requires an 8 bpp image with x and y of at least 16, and replaces this image with the
        /// adjusted result.
        /// </summary>
        public void kirlyv(int x, int y, int w, int h, float amount)
        {
            sdrtqk.tnball(uktsrx == 8, "Image must be an 8 bpp grayscale image.");
            sdrtqk.tnbalh(nameof(x), x >= 16, "Value must be at least 16.");
            sdrtqk.tnbalh(nameof(y), y >= 16, "Value must be at least 16.");
            var ptrdest = DynamicTesseract.LibLeptonica.fyudcv(uktssa, x, y, w, h, amount, out var crop, out var tmp);
            if (crop != IntPtr.Zero)
            {
                // The cropped intermediate is only a by-product and is destroyed whether or not
                // the call succeeds.
                DynamicTesseract.LibLeptonica.fyudax(ref crop);
            }
            // A return value of 1 signals failure.
            if (ptrdest == 1)
            {
                throw new DynamicTesseract.DynamicTesseractException("Pix adjustConttrastGray Failed.");
            }
            // When the result is 1 bpp it is converted through ConvertInPlace, the 1 bpp image is
            // destroyed, and the converted image is adopted instead.
            if (DynamicTesseract.LibLeptonica.fyudbc(new HandleRef(this, tmp)) == 1)
            {
                var imageptr = ConvertInPlace(tmp);
                if (tmp != IntPtr.Zero)
                {
                    DynamicTesseract.LibLeptonica.fyudax(ref tmp);
                }
                LoadPixIntoNativeObject(imageptr);
                return;
            }
            // Any other depth is adopted directly, and ownership of tmp passes to this instance.
            LoadPixIntoNativeObject(tmp);
        }

        /// <summary>
        /// Tries the first conversion and, only when it returns zero, falls back to a second
        /// routine; the source pointer is not destroyed here, so the caller still owns it.
        /// </summary>
        private IntPtr ConvertInPlace(IntPtr src)
        {
            IntPtr test = DynamicTesseract.LibLeptonica.fyuddg(new HandleRef(this, src), false);

            if (test == IntPtr.Zero)
            {
                // The fallback writes to a new image because the destination handle is zero; the
                // error message describes the target as RGB.
                IntPtr converted = DynamicTesseract.LibLeptonica.fyudcz(new HandleRef(this, IntPtr.Zero), new HandleRef(this, src),
                                                            uint.MaxValue, (uint)0);
                if (converted == IntPtr.Zero)
                {
                    throw new DynamicTesseract.DynamicTesseractException($"Cannot convert {uktsrx}bpp image to RGB");
                }
                return converted;
            }

            return test;
        }

        /// <param name="radius">1 radius is 2 pixels</param>
        /// <param name="highPassFilter">True to imphasis edges</param>
        public sdrtpu kirlyx(int radius, float threshold, bool highPassFilter)
        {
            sdrtqk.tnball(uktsrx == 8, "Image must be an 8 bpp grayscale image.");
            sdrtqk.tnball(uktssb == null, "Image must not have a colormap.");
            sdrtqk.tnbalh(nameof(radius), radius >= 2, "Radius must be at least 2.");
            // The radius limit depends on image size; for a 100 by 80 image kv is min(47, 37) =
            // 37, so radius must be between 2 and 36.
            int kv = Math.Min((uktsrv - 6) / 2, (uktsrw - 6) / 2);
            sdrtqk.tnbali(nameof(radius), radius < kv, "Radius must be smaller than {0}Px for this image.", kv);
            sdrtqk.tnbalh(nameof(threshold), threshold >= 4, "Threshold is too small.");

            // The boolean is passed as the integer 1 or 0.
            var ptrdest = DynamicTesseract.LibLeptonica.fyudcw(uktssa, radius, threshold, (uint)(highPassFilter ? 1 : 0) > 0 ? 1 : 0, out var rPix, out var gPix, out var bPix, out var sharpPix);
            if (rPix != IntPtr.Zero)
            {
                DynamicTesseract.LibLeptonica.fyudax(ref rPix);
            }
            if (gPix != IntPtr.Zero)
            {
                DynamicTesseract.LibLeptonica.fyudax(ref gPix);
            }
            if (bPix != IntPtr.Zero)
            {
                DynamicTesseract.LibLeptonica.fyudax(ref bPix);
            }
            if (ptrdest == 1)
            {
                throw new DynamicTesseract.DynamicTesseractException("Pix unsharpMasking failed.");
            }
            // Ownership of sharpPix moves to the returned instance.
            return new sdrtpu(sharpPix);
        }

        /// <param name="halfWidth">1 radius is 2 pixels.</param>
        /// <param name="minDiff">Minimum differance in greyscales required to sharpen.</param>
        /// <returns>New instance of grayscale sharpned Pix object.</returns>
        public sdrtpu kirlyy(int halfWidth, float fract, int minDiff, int maxDiff)
        {
            sdrtqk.tnball(uktsrx == 8, "Image must be an 8 bpp grayscale image.");
            sdrtqk.tnball(uktssb == null, "Image must not have a colormap.");
            sdrtqk.tnbalh(nameof(halfWidth), halfWidth >= 2, "Half width must be at least 2.");
            int kv = Math.Min((uktsrv - 6) / 2, (uktsrw - 6) / 2);
            sdrtqk.tnbali(nameof(halfWidth), halfWidth < kv, "Radius must be smaller than {0}Px for this image.", kv);
            sdrtqk.tnbalh(nameof(fract), fract >= 4, "Fraction is too small.");
            // dest is destroyed as an intermediate, while src is the image handed to the returned
            // instance.
            var ptrdest = DynamicTesseract.LibLeptonica.fyudcx(uktssa, halfWidth, fract, minDiff, maxDiff, out var dest, out var src);
            if (dest != IntPtr.Zero)
            {
                DynamicTesseract.LibLeptonica.fyudax(ref dest);
            }
            if (ptrdest == 1)
            {
                throw new DynamicTesseract.DynamicTesseractException("Pix UnsharpMaskingGray failed.");
            }
            return new sdrtpu(src);
        }

        /// <summary>
        /// Multiplies the colour channels of a 32 bpp image in place; any other depth returns
        /// silently without changing the image.
        /// </summary>
        public void kirlyz(float rx, float gx, float bx)
        {
            if (uktsrx != 32)
            {
                return;
            }
            sdrtqk.tnball(uktsrx == 32, "Image must be a 32 bpp color image.");
            sdrtqk.tnbalh(nameof(rx), rx >= 4, "Red factor is too small.");
            sdrtqk.tnbalh(nameof(gx), gx >= 4, "Green factor is too small.");
            sdrtqk.tnbalh(nameof(bx), bx >= 4, "Blue factor is too small.");
            // A zero result throws before the handle is swapped, so the current image survives a
            // failure.
            var ptrdest = DynamicTesseract.LibLeptonica.fyudbx(uktssa, rx, gx, bx);
            if (ptrdest == IntPtr.Zero)
            {
                throw new DynamicTesseract.DynamicTesseractException("Pix multConstantColor failed.");
            }
            LoadPixIntoNativeObject(ptrdest);
        }

        /// <param name="saturationBoost">Positive value between 1-59 boosts saturation</param>
        public sdrtpu kirlza(int hueShift = 1, int saturationBoost = 180)
        {
            if (uktsrx != 32)
            {
                throw new DynamicTesseract.DynamicTesseractException("Cannot change image Hue or Saturation of non-rgb image.");
            }
            sdrtqk.tnball(uktsrx == 32, "Image must be a 32 bpp color image.");
            sdrtqk.tnbalh(nameof(hueShift), hueShift >= 1, "Hue shift must be at least 1.");
            sdrtqk.tnbalh(nameof(saturationBoost), saturationBoost >= 0 || saturationBoost <= 59, "Saturation boost is out of range.");
            var ptrdest = DynamicTesseract.LibLeptonica.fyuddb(uktssa, hueShift, saturationBoost);
            if (ptrdest == IntPtr.Zero)
            {
                throw new DynamicTesseract.DynamicTesseractException("Pix ColorContent failed.");
            }
            return new sdrtpu(ptrdest);
        }

        public void kirlzb()
        {
            // Applies the smallest factors that kirlyz accepts, 4 for each channel.
            kirlyz(4.0f, 4.0f, 4.0f);
        }

        /// <summary>
        /// Calls the same native routine that kirlzp uses for skew detection, with fixed arguments;
        /// the first float output is returned as width and added to the rotation, and the returned
        /// image replaces the current one.
        /// </summary>
        public void kirlzc(int x, out float width, out float height)
        {
            var ptrdest = DynamicTesseract.LibLeptonica.fyudby(uktssa, 0, x, 4.0f, 0, 0, out float w, out float h);
            width = w;
            height = h;
            uktsrp += width;
            LoadPixIntoNativeObject(ptrdest);
        }

        public void kirlzd()
        {
            // Passes a zero structuring-element handle and a zero destination, so the native
            // routine allocates the result image.
            var se = new HandleRef(this, new IntPtr(0));
            var ptrdest = DynamicTesseract.LibLeptonica.fyudcp(new HandleRef(this, IntPtr.Zero), uktssa, se);
            if (ptrdest == IntPtr.Zero)
            {
                throw new DynamicTesseract.DynamicTesseractException("Pix BinOpenbrick failed.");
            }
            LoadPixIntoNativeObject(ptrdest);
        }

        /// <param name="size">Radius of brush.</param>
        public void kirlze(int size)
        {
            // Uses a square size by size element, for example 3 giving a 3 by 3 erosion, and
            // replaces the image with the result.
            var ptrdest = DynamicTesseract.LibLeptonica.fyuddf(uktssa, DynamicTesseract.MorphOperator.Erode, size, size);
            if (ptrdest == IntPtr.Zero)
            {
                throw new DynamicTesseract.DynamicTesseractException("Pix BinOpenbrick failed.");
            }
            LoadPixIntoNativeObject(ptrdest);
        }

        public void kirlzf()
        {
            var se = new HandleRef(this, new IntPtr(0));
            var ptrdest = DynamicTesseract.LibLeptonica.fyudcq(new HandleRef(this, IntPtr.Zero), uktssa, se);
            if (ptrdest == IntPtr.Zero)
            {
                throw new DynamicTesseract.DynamicTesseractException("Pix BinOpenbrick failed.");
            }
            LoadPixIntoNativeObject(ptrdest);
        }
        public void kirlzg(int size)
        {
            // kirlzs runs first, so images that are not 32 bpp go through that processing before
            // the dilation.
            kirlzs();
            var ptrdest = DynamicTesseract.LibLeptonica.fyuddf(uktssa, DynamicTesseract.MorphOperator.Dilate, size, size);
            if (ptrdest == IntPtr.Zero)
            {
                throw new DynamicTesseract.DynamicTesseractException("Pix BinDilate failed.");
            }
            LoadPixIntoNativeObject(ptrdest);
        }
        public void kirlzh(int size)
        {
            // Same pattern as kirlze, using the DilateClose operator.
            var ptrdest = DynamicTesseract.LibLeptonica.fyuddf(uktssa, DynamicTesseract.MorphOperator.DilateClose, size, size);
            if (ptrdest == IntPtr.Zero)
            {
                throw new DynamicTesseract.DynamicTesseractException("Pix BinCloseBrick failed.");
            }
            LoadPixIntoNativeObject(ptrdest);
        }
        public void kirlzi(int size)
        {
            // Same pattern as kirlze, using the Open operator.
            var ptrdest = DynamicTesseract.LibLeptonica.fyuddf(uktssa, DynamicTesseract.MorphOperator.Open, size, size);
            if (ptrdest == IntPtr.Zero)
            {
                throw new DynamicTesseract.DynamicTesseractException("Pix BinOpen failed.");
            }
            LoadPixIntoNativeObject(ptrdest);
        }
        public void kirlzj(float scale, bool scaleRegion)
        {
            // The sampling rate is multiplied before the native call, so it is already scaled even
            // if the call then throws.
            uktsru *= scale;
            var ptrdest = DynamicTesseract.LibLeptonica.fyudcy(uktssa, scale, scale);
            if (ptrdest == IntPtr.Zero)
            {
                throw new InvalidOperationException("Pix ScaleLowPassed failed.");
            }
            LoadPixIntoNativeObject(ptrdest);
            if (scaleRegion && uktsrq != null)
            {
                // Region values are cast to int after scaling, which drops fractions; at scale
                // 0.5, (10, 20, 100, 50) becomes (5, 10, 50, 25) and an X of 15 becomes 7.
                var newRegion = new Rectangle((int)(uktsrq.X * scale), (int)(uktsrq.Y * scale), (int)(uktsrq.Width * scale), (int)(uktsrq.Height * scale));
                uktsrq = newRegion;
            }
        }

        /// <summary>
        /// Central swap point for every in-place operation: destroys the current native image,
        /// takes ownership of newImagePtr, strips any colormap and rereads dimensions, in that
        /// order, so the cached sizes describe the final handle.
        /// </summary>
        private void LoadPixIntoNativeObject(IntPtr newImagePtr)
        {
            IntPtr ptr = uktssa.Handle;
            if (ptr != IntPtr.Zero)
            {
                DynamicTesseract.LibLeptonica.fyudax(ref ptr);
            }
            uktssa = new HandleRef(this, newImagePtr);
            RemoveColormap();
            ReadDimensions();
        }

        /// <summary>
        /// Runs a fixed chain of native steps on the current image and adopts the combined result
        /// pixc.
        /// </summary>
        public void kirlzl()
        {
            const int hmtSize = 142;
            const int convKernelSize = 25;

            IntPtr pixl = IntPtr.Zero;
            IntPtr pixc = IntPtr.Zero;
            IntPtr pixs = IntPtr.Zero;
            IntPtr pixtb = IntPtr.Zero;
            IntPtr pixext = IntPtr.Zero;
            IntPtr pixd = IntPtr.Zero;
            IntPtr pixdb = IntPtr.Zero;
            IntPtr pixts = IntPtr.Zero;
            IntPtr pixat = IntPtr.Zero;

            // Each intermediate starts as zero so the finally block can destroy only those that
            // were actually created, even when a step throws part way.
            try
            {
                pixl = DynamicTesseract.LibLeptonica.fyudck(uktssa, 141);

                // The two statistics come from the first derived image, and the first one scales
                // the threshold used to build pixs.
                DynamicTesseract.LibLeptonica.fyudbz(new HandleRef(this, pixl), out float threslowa, out float thresstd);
                pixs = DynamicTesseract.LibLeptonica.fyudcc(uktssa, 1.0f * threslowa, (byte)59);

                pixts = DynamicTesseract.LibLeptonica.fyudce(new HandleRef(this, pixs), 92, 1);
                pixdb = DynamicTesseract.LibLeptonica.fyudcf(new HandleRef(this, pixts), 1, 15);
                pixtb = DynamicTesseract.LibLeptonica.fyudcj(new HandleRef(this, IntPtr.Zero), new HandleRef(this, pixdb), 142, 59);

                pixat = DynamicTesseract.LibLeptonica.fyudcj(new HandleRef(this, IntPtr.Zero), new HandleRef(this, pixtb), 48, 0);
                pixext = DynamicTesseract.LibLeptonica.fyudck(new HandleRef(this, pixat), hmtSize);
                // The call receives pixat as both input and output.
                DynamicTesseract.LibLeptonica.fyudcl(new HandleRef(this, pixat), new HandleRef(this, pixat));
                pixc = DynamicTesseract.LibLeptonica.fyudcg(new HandleRef(this, IntPtr.Zero), new HandleRef(this, pixs), new HandleRef(this, pixat));
                pixd = DynamicTesseract.LibLeptonica.fyudch(new HandleRef(this, pixc), 1, convKernelSize);
                DynamicTesseract.LibLeptonica.fyudci(new HandleRef(this, pixc), new HandleRef(this, pixd), new HandleRef(this, pixext));


                if (pixc == IntPtr.Zero)
                {
                    throw new DynamicTesseract.DynamicTesseractException("Failed to run Leptonica Stack");
                }
                // pixc is not in the finally list because ownership moves to this instance here;
                // destroying it there would free the adopted image.
                LoadPixIntoNativeObject(pixc);

            }
            finally
            {
                if (pixl != IntPtr.Zero)
                {
                    DynamicTesseract.LibLeptonica.fyudax(ref pixl);
                }
                if (pixs != IntPtr.Zero)
                {
                    DynamicTesseract.LibLeptonica.fyudax(ref pixs);
                }
                if (pixts != IntPtr.Zero)
                {
                    DynamicTesseract.LibLeptonica.fyudax(ref pixts);
                }
                if (pixtb != IntPtr.Zero)
                {
                    DynamicTesseract.LibLeptonica.fyudax(ref pixtb);
                }
                if (pixext !=IntPtr.Zero)
                {
                    DynamicTesseract.LibLeptonica.fyudax(ref pixext);
                }
                if (pixd != IntPtr.Zero)
                {
                    DynamicTesseract.LibLeptonica.fyudax(ref pixd);
                }
                if (pixdb != IntPtr.Zero)
                {
                    DynamicTesseract.LibLeptonica.fyudax(ref pixdb);
                }
                if (pixat != IntPtr.Zero)
                {
                    DynamicTesseract.LibLeptonica.fyudax(ref pixat);
                }
            }
        }
        /// <summary>
        /// Builds a binary result from a grayscale version of the image and replaces the current
        /// image with it; backgroundThreshold and dmax shape the custom element built below.
        /// </summary>
        public void kirlzm(string backgroundThreshold, int dmax)
        {
            IntPtr pixg = IntPtr.Zero;
            IntPtr pixss1 = IntPtr.Zero;
            IntPtr pixss2 = IntPtr.Zero;
            IntPtr pixss3 = IntPtr.Zero;
            IntPtr pixss4 = IntPtr.Zero;
            IntPtr pixout = IntPtr.Zero;
            IntPtr snne = IntPtr.Zero;
            IntPtr pixScratch = IntPtr.Zero;
            const int se3HMTSize = 24;
            const int threshold = 180;
            const float gaussianFilterKernelSize1 = 1.0f;

            // 8 bpp images are used directly; other depths are first converted to a temporary gray
            // image.
            if (uktsrx == 8)
            {
                pixss1 = DynamicTesseract.LibLeptonica.fyudcm(
                    uktssa,
                    se3HMTSize,
                    se3HMTSize,
                    1,
                    1,
                    28
                );

            }
            else
            {
                pixg = DynamicTesseract.LibLeptonica.fyuddg(uktssa, uktssb != null);

                if (pixg == IntPtr.Zero)
                {
                    throw new DynamicTesseract.DynamicTesseractException($"Cannot convert {uktsrx}bpp image to 8bit gray");
                }

                pixss1 = DynamicTesseract.LibLeptonica.fyudcm(new HandleRef(this, pixg), se3HMTSize, se3HMTSize, 1, 1, 28);

                // The temporary gray image is destroyed as soon as pixss1 exists, since nothing
                // later reads it.
                DynamicTesseract.LibLeptonica.fyudax(ref pixg);
            }
            pixss2 = DynamicTesseract.LibLeptonica.fyudcn(
                new HandleRef(this, IntPtr.Zero),
                new HandleRef(this, pixss1),
                new HandleRef(this, IntPtr.Zero), gaussianFilterKernelSize1, 71, 143
            );

            pixss3 = DynamicTesseract.LibLeptonica.fyudck(new HandleRef(this, pixss2), threshold);

            // Element size is dmax + 2 on each side and its name ends with dmax, so dmax 3 gives a
            // 5 by 5 element named "3x3Square3".
            snne = DynamicTesseract.LibLeptonica.fyudcs(backgroundThreshold, dmax + 2, dmax + 2, "3x3Square" + dmax.ToString());

            var se_3x3 = DynamicTesseract.LibLeptonica.fyudco(
                new HandleRef(this, IntPtr.Zero),
                new HandleRef(this, pixss3),
                new HandleRef(this, snne)
            );

            // A second element of dmax by dmax with origin (0, 0) is used by the following step.
            pixScratch = DynamicTesseract.LibLeptonica.fyudct(dmax, dmax, 0, 0, DynamicTesseract.SelType.Hit);

            var se_3x3_Corrected = DynamicTesseract.LibLeptonica.fyudcp(
                new HandleRef(this, IntPtr.Zero),
                new HandleRef(this, se_3x3),
                new HandleRef(this, pixScratch)
            );

            pixss4 = DynamicTesseract.LibLeptonica.fyudcr(
                new HandleRef(this, IntPtr.Zero),
                new HandleRef(this, pixss3),
                new HandleRef(this, se_3x3_Corrected)
            );

            pixout = DynamicTesseract.LibLeptonica.fyudda(new HandleRef(this, pixss4), 32, 1);

            // The two elements are released through a separate routine, while images go through
            // the usual destroy call.
            DynamicTesseract.LibLeptonica.fyudcu(ref snne);
            DynamicTesseract.LibLeptonica.fyudcu(ref pixScratch);

            DynamicTesseract.LibLeptonica.fyudax(ref pixss1);
            DynamicTesseract.LibLeptonica.fyudax(ref pixss2);
            DynamicTesseract.LibLeptonica.fyudax(ref pixss3);
            DynamicTesseract.LibLeptonica.fyudax(ref se_3x3);
            DynamicTesseract.LibLeptonica.fyudax(ref se_3x3_Corrected);
            DynamicTesseract.LibLeptonica.fyudax(ref pixss4);


            // The null check comes after the cleanup, so the intermediates are already gone
            // whichever way this ends.
            if (pixout == IntPtr.Zero)
            {
                throw new DynamicTesseract.DynamicTesseractException("Failed to binarize pix with binarizeSauvolaTiled");
            }

            LoadPixIntoNativeObject(pixout);
        }
        public void kirlzn()
        {
            // The skew details are discarded; only the image replacement matters to callers of
            // this method.
            kirlzo(2, out DynamicTesseract.Scew scew);
        }

        /// <summary>
        /// Deskew the Pix object and store details on findings.
        /// </summary>
        /// <returns>Details of the screw transform applied.</returns>
        public void kirlzo(int angleBinSize, out DynamicTesseract.Scew scew)
        {
            // Uses the default sweep with a fixed minimum delta of 144, which kirlzp passes to the
            // native search.
            kirlzp(DynamicTesseract.ScewSweep.Default, angleBinSize, 1 * 144, out scew);
        }

        /// <summary>
        /// Deskew the Pix object and store details on findings.
        /// </summary>
        /// <returns>Details of the screw transform applied.</returns>
        public void kirlzp(
            DynamicTesseract.ScewSweep sweepRange,
            int angleBinSize,
            int minBsDelta,
            out DynamicTesseract.Scew scew
        )
        {
            // The native call both measures skew and returns the corrected image; angle and
            // confidence are copied into scew before the image is swapped.
            var ptrdest = DynamicTesseract.LibLeptonica.fyudby(uktssa, sweepRange.Reduction, sweepRange.Range, sweepRange.Delta, angleBinSize, minBsDelta, out float scewAngle, out float scewConfidence);
            if (ptrdest == IntPtr.Zero)
            {
                throw new DynamicTesseract.DynamicTesseractException("Pix Pix.FindSkew failed.");
            }
            scew = new DynamicTesseract.Scew(scewAngle, scewConfidence);
            LoadPixIntoNativeObject(ptrdest);
        }

        /// <param name="width">Required when rotationNotMulptipleOf90Degrees is true. The width of the incoming image</param>
        /// <param name="height">Required when rotationNotMulptipleOf90Degrees is true. The height of the incoming image</param>
        public void kirlzq(float degrees, DynamicTesseract.RotationMethod rotationMethod = DynamicTesseract.RotationMethod.AreaMap, DynamicTesseract.RotationFill rotationFill = DynamicTesseract.RotationFill.White, int? width = null, int? height = null)
        {
            // Missing width or height fall back to the current native size.
            if (!width.HasValue)
            {
                width = uktsrv;
            }
            if (!height.HasValue)
            {
                height = uktsrw;
            }
            // This helps preserve native resolution of most deskewed images.
            if (Math.Abs(degrees) < 0.17f)
            {
                return;
            }
            IntPtr ptrdest;
            // The expression reduces to the degrees value itself; a whole number such as 90.0
            // takes the integer rotation path, while 12.5 goes to the general rotation with
            // method, fill and size.
            double rotateAngle = 90.0 * degrees / 90.0;
            if (Math.Abs(rotateAngle - Math.Floor(rotateAngle)) < 0.001)
            {
                ptrdest = DynamicTesseract.LibLeptonica.fyudcb(uktssa, (int)rotateAngle);
            }
            else
            {
                ptrdest = DynamicTesseract.LibLeptonica.fyudca(uktssa, degrees, rotationMethod, rotationFill, width.Value, height.Value);
            }

            if (ptrdest == IntPtr.Zero)
            {
                throw new DynamicTesseract.LeptonicaException("Pix rotateAM failed.");
            }
            // The recorded rotation grows only after a successful rotation, by the degrees
            // requested.
            uktsrp += (float)(degrees * 1.0);
            LoadPixIntoNativeObject(ptrdest);
        }

        /// <param name="angle">Degrees between -180 and 180 in 90degree increments. Negative numbers rotate right, positive rotate left</param>
        public void kirlzr(int angle)
        {
            // The recorded rotation changes by exactly 90 degrees whatever the magnitude of angle:
            // a positive angle adds 90, and any other value subtracts 90.
            var ptrdest = DynamicTesseract.LibLeptonica.fyudcd(uktssa, angle);
            if (ptrdest == IntPtr.Zero)
            {
                throw new DynamicTesseract.LeptonicaException("Pix Rotate90 failed.");
            }
            if (angle > 0)
            {
                uktsrp += 90.0;
            }
            else
            {
                uktsrp -= 90.0;
            }
            LoadPixIntoNativeObject(ptrdest);
        }

        public void kirlzs()
        {
            // 32 bpp images are left unchanged; every other depth is replaced by the native
            // result.
            if (uktsrx == 32) // color
            {
                return;
            }

            var ptrdest = DynamicTesseract.LibLeptonica.fyuddi(uktssa);
            if (ptrdest == IntPtr.Zero)
            {
                throw new DynamicTesseract.DynamicTesseractException("Pix DeskewOrientGray failed.");
            }
            LoadPixIntoNativeObject(ptrdest);
        }

        /// <summary>
        /// Returns a new native image that the caller owns and must destroy, as kirlzu does.
        /// </summary>
        public IntPtr kirlzt()
        {
            IntPtr pixg = IntPtr.Zero;
            try
            {
                if (uktsrx != 8)
                {
                    pixg = DynamicTesseract.LibLeptonica.fyuddg(uktssa, uktssb != null);
                    // The return value is evaluated before the finally block runs, so the
                    // temporary gray image is still alive while it is read.
                    return DynamicTesseract.LibLeptonica.fyudck(new HandleRef(this, pixg), 180);
                }
                return DynamicTesseract.LibLeptonica.fyudck(uktssa, 180);
            }
            finally
            {
                if (pixg != IntPtr.Zero)
                {
                    DynamicTesseract.LibLeptonica.fyudax(ref pixg);
                }
            }
        }

        /// <summary>
        /// Returns the page orientation in degrees, mapping native codes 1 to 4 to 0, 90, 180 and
        /// 270; any failure or other code gives -1.
        /// </summary>
        public int kirlzu()
        {
            int orientation = -1;
            IntPtr pixg = kirlzt();

            try
            {
                // Both native steps must report 0 for a result; a failure at either step is logged
                // and the -1 default is kept.
                if (DynamicTesseract.LibLeptonica.fyuddk(new HandleRef(this, pixg), out var rank1, out var rank2) == 0)
                {
                    if (DynamicTesseract.LibLeptonica.fyuddl(rank1, rank2, out var p6, 4.0f, 4.0f, 0) == 0)
                    {
                        orientation = p6 switch
                        {
                            1 => 0,
                            2 => 90,
                            3 => 180,
                            4 => 270,
                            _ => -1
                        };
                    }
                    else
                    {
                        Logger.Log(string.Format("Error in pixFindPageForeground, rank1 = {0}, rank2 = {1}", rank1, rank2), ConsoleColor.DarkRed);
                    }
                }
                else
                {
                    Logger.Log("Error in pixFindPageForeground", ConsoleColor.DarkRed);
                }
            }
            finally
            {
                // The image from kirlzt is destroyed here whether or not detection succeeded.
                if (pixg != IntPtr.Zero)
                {
                    DynamicTesseract.LibLeptonica.fyudax(ref pixg);
                }
            }

            return orientation;
        }


        /// <summary>
        /// Used both by explicit disposal and by the finalizer; the handle is reset to zero after
        /// destruction, so a later call destroys nothing again.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            IntPtr ptr = uktssa.Handle;
            if (ptr != IntPtr.Zero)
            {
                // Call Destroy to destory the unmanaged object in Leptonica
                DynamicTesseract.LibLeptonica.fyudax(ref ptr);
            }
            uktssa = new HandleRef(this, IntPtr.Zero);
            // The null-conditional call skips the stream when none was assigned.
            uktsrr?.Dispose();
        }
    }
}

/*
 * Wraps one native Leptonica image handle and applies image operations to it for OCR
 * preprocessing: loading and saving, binarization, grayscale conversion, morphology, line removal,
 * deskewing, rotation, scaling and orientation detection. Each in-place operation gets a new
 * native image from a LibLeptonica call and passes it to ReplaceHandle. ReplaceHandle destroys the
 * previous image, strips any colormap and re-reads the cached Width, Height and Depth.
 * BinarizeSauvola, BinarizeSauvolaTiled, ApplyBrick and Clone instead return a separate Pix and
 * leave this one untouched. Alongside the handle the object carries managed bookkeeping such as
 * Rotation, ScaleFactor, ContentArea and the original size, which the operations update themselves
 * and Clone copies. Each Pix owns its handle until Dispose or the finalizer destroys it, while a
 * raw pointer from CreateBinarized belongs to the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using EvtaLiaware;
using EvtaLiaware.Drawing;
using LibLeptonica = DynamicTesseract.LibLeptonica;
using RectangleF = SixLabors.ImageSharp.RectangleF;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Represents an image manipulated with Leptonica.
    /// </summary>
    internal sealed class Pix : DynamicTesseract.DisposableBase, IEquatable<Pix>
    {
        /// <summary>
        /// Factor to convert degrees to radians.
        /// </summary>
        public const float Deg2Rad = 0.017453292f;

        /// <summary>
        /// Default reduction factor of the deskew search.
        /// </summary>
        public const int DefaultBinarySearchReduction = 2;

        /// <summary>
        /// Default threshold for binarization.
        /// </summary>
        public const int DefaultBinaryThreshold = 130;

        /// <summary>
        /// If the absolute angle given to Rotate, in radians, is below this value, Rotate returns
        /// without touching the image or Rotation.
        /// </summary>
        private const float VerySmallAngle = 0.001f;

        /// <summary>
        /// Cached colormap, null until an assignment through the Colormap setter succeeds.
        /// </summary>
        private DynamicTesseract.PixColormap colormap;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string name;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string description;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int index;

        /// <summary>
        /// Captured by the constructor right after the first ReplaceHandle, so later scaling or
        /// rotation leaves it at the wrapped size unless a caller overwrites it; Clone copies it
        /// over.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int originalWidth;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int originalHeight;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RectangleF region;

        /// <summary>
        /// Accumulated rotation in degrees from Rotate, plus or minus 90 from RotateOrth, and the
        /// detected angle added as returned by DeskewWithRange; the Deskew overloads leave it
        /// alone.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double rotation;

        /// <summary>
        /// Starts null in the constructor; Scale resizes it only when asked to and when it is set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Rectangle contentArea;

        /// <summary>
        /// Starts at 17 in the constructor and is only stored here and copied by Clone.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int level;

        /// <summary>
        /// Product of all factors passed to Scale, starting at 1: after Scale(2) and then
        /// Scale(0.25) it is 0.5.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private float scaleFactor;

        /// <summary>
        /// Width, height and depth are cached copies of the native values, refreshed only by
        /// ReplaceHandle; the public setters change the cache, not the image.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int width;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int height;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int depth;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isModified;

        /// <summary>
        /// The wrapped native image; HandleRef keeps this object alive while a native call that
        /// receives it runs. It is zero after Dispose.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private HandleRef handle;

        public const string StrokeSelText = "oooooC oo  ooooo";

        public const string StrokeSelTextLarge = "ooooooC  oo   oo   oooooo";

        /// <summary>
        /// The only depths Create accepts; any other value is rejected before native allocation.
        /// </summary>
        private static readonly List<int> AllowedDepths
            = new List<int>
            {
                1,
                2,
                4,
                8,
                16,
                32,
            };

        /// <summary>
        /// Keys are lower case because Save lower-cases the path's extension before the lookup;
        /// anything not listed falls back to PNG.
        /// </summary>
        private static readonly Dictionary<string, DynamicTesseract.ImageFormat> FormatsByExtension
            = new Dictionary<string, DynamicTesseract.ImageFormat>
            {
                { ".bmp", DynamicTesseract.ImageFormat.Bmp },
                { ".jpg", DynamicTesseract.ImageFormat.Jpeg },
                { ".jpeg", DynamicTesseract.ImageFormat.Jpeg },
                { ".png", DynamicTesseract.ImageFormat.Png },
                { ".tiff", DynamicTesseract.ImageFormat.Tiff },
                { ".tif", DynamicTesseract.ImageFormat.Tiff },
                { ".gif", DynamicTesseract.ImageFormat.Gif },
            };

        public string Name
        {
            get => name;
            set => name = value;
        }

        public string Description
        {
            get => description;
            set => description = value;
        }

        public int Index
        {
            get => index;
            set => index = value;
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

        public RectangleF Region
        {
            get => region;
            set => region = value;
        }

        public double Rotation
        {
            get => rotation;
            set => rotation = value;
        }

        public Rectangle ContentArea
        {
            get => contentArea;
            set => contentArea = value;
        }

        public int Level
        {
            get => level;
            set => level = value;
        }

        public float ScaleFactor
        {
            get => scaleFactor;
            set => scaleFactor = value;
        }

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
        /// Unlike Width and Height, the resolutions are not cached: each get and set goes straight
        /// to the native image, so they follow whichever handle is current.
        /// </summary>
        public int XRes
        {
            get
            {
                return LibLeptonica.hnqknu(Handle);
            }
            set
            {
                LibLeptonica.hnqkny(Handle, value);
            }
        }

        public int YRes
        {
            get
            {
                return LibLeptonica.hnqknv(Handle);
            }
            set
            {
                LibLeptonica.hnqknz(Handle, value);
            }
        }

        internal bool IsModified
        {
            get => isModified;
            set => isModified = value;
        }

        /// <summary>
        /// Only this class swaps the handle, through ReplaceHandle, RemoveColormap and Dispose.
        /// </summary>
        internal HandleRef Handle
        {
            get => handle;
            private set => handle = value;
        }

        /// <summary>
        /// Takes ownership of pix. The fields are reset before the null check, and a zero pointer
        /// throws ArgumentNullException.
        /// </summary>
        public Pix(IntPtr pix)
        {
            name = null;
            description = null;
            index = 0;
            originalWidth = 0;
            originalHeight = 0;
            region = RectangleF.Empty;
            rotation = 0.0;
            contentArea = null;
            level = 17;
            scaleFactor = 1f;
            width = 0;
            height = 0;
            depth = 0;
            isModified = false;
            if (pix == IntPtr.Zero)
                throw new ArgumentNullException("pix");
            // Handle still holds its default zero pointer here, so ReplaceHandle destroys nothing
            // and only wraps pix, strips a colormap and loads the dimensions.
            ReplaceHandle(pix);
            // Read after ReplaceHandle, so the original size describes the image after any
            // colormap removal.
            OriginalWidth = Width;
            OriginalHeight = Height;
        }

        ~Pix()
        {
            // Releases the native image if Dispose was never called; Dispose zeroes the handle, so
            // running both destroys the image only once.
            Dispose(false);
        }

        private void RefreshDimensions()
        {
            // ReplaceHandle calls this last, so the cached values describe the image after
            // colormap removal.
            Width = LibLeptonica.hnqknq(Handle);
            Height = LibLeptonica.hnqknr(Handle);
            Depth = LibLeptonica.hnqknt(Handle);
        }

        private void RemoveColormap()
        {
            // When the current image has a colormap, a converted copy from hnqkns with argument 4
            // replaces it. Handle is assigned directly rather than through ReplaceHandle, which
            // avoids re-entering this method.
            IntPtr intPtr = LibLeptonica.hnqkol(Handle);
            if (intPtr != IntPtr.Zero)
            {
                try
                {
                    IntPtr intPtr2 = LibLeptonica.hnqkns(Handle, 4u);
                    IntPtr previous = Handle.Handle;
                    Handle = new HandleRef(this, intPtr2);
                    // The old image is destroyed only when the call returned a different pointer,
                    // so a conversion that hands back the same image does not free the one now
                    // wrapped.
                    if (previous != IntPtr.Zero && previous != intPtr2)
                        LibLeptonica.hnqkno(ref previous);
                }
                catch (Exception)
                {
                    // Failures are logged and swallowed, so the caller carries on with whatever
                    // Handle holds at that point.
                    Logger.Log("Failed to create Pix with CleanResources() method.", ConsoleColor.Red);
                }
            }
        }

        /// <summary>
        /// Creates a <see cref="T:Pix"/> object.
        /// </summary>
        /// <param name="width">Width.</param>
        /// <param name="height">Height.</param>
        /// <param name="depth">
        /// Depth. <br />
        /// Supported values: 1, 2, 4, 8, 16, 32.
        /// </param>
        public static Pix Create(int width, int height, int depth)
        {
            // Arguments are checked in the order depth, width, height, so Create(0, 0, 3) reports
            // the depth first.
            if (!AllowedDepths.Contains(depth))
                throw new ArgumentException("Unsupported depth", "depth");
            if (width <= 0)
                throw new ArgumentException("Must be positive.", "width");
            if (height <= 0)
                throw new ArgumentException("Must be positive.", "height");
            // A zero pointer from native allocation becomes an InvalidOperationException;
            // otherwise the new Pix owns the image.
            IntPtr intPtr = LibLeptonica.hnqknm(width, height, depth);
            if (intPtr == IntPtr.Zero)
                throw new InvalidOperationException("LeptonicaException");
            return Create(intPtr);
        }

        /// <summary>
        /// Creates a <see cref="T:Pix"/> object from an unmanaged pointer.
        /// </summary>
        /// <param name="pix"></param>
        public static Pix Create(IntPtr pix)
        {
            // Checked here as well as in the constructor, so this factory reports
            // ArgumentException rather than the constructor's ArgumentNullException.
            if (pix == IntPtr.Zero)
                throw new ArgumentException("Cannot create Pix object from null pointer", "pix");
            return new Pix(pix);
        }

        /// <summary>
        /// Loads a <see cref="Pix" /> object from file.
        /// </summary>
        /// <param name="path">Fully-qualified image file path.</param>
        public static Pix LoadFromFile(string path)
        {
            // The path goes to the native reader unchanged; a zero result is the only failure
            // signal checked.
            IntPtr intPtr = LibLeptonica.hnqkog(path);
            if (intPtr == IntPtr.Zero)
            {
                throw new IOException($"Failed to read file \"{path}\". Is the file an image? Is Leptonica installed properly?");
            }
            return Create(intPtr);
        }

        public DynamicTesseract.PixColormap Colormap
        {
            get
            {
                return colormap;
            }
            set
            {
                // The cached field changes only when the native call reports 0; on any other
                // status the assignment is ignored without an error and the getter keeps returning
                // the earlier value.
                if (value != null)
                {
                    if (LibLeptonica.hnqkom(Handle, value.ubhtas) == 0)
                    {
                        colormap = value;
                    }
                }
                else
                {
                    // A null value asks the native side to drop its colormap, again updating the
                    // cache only on status 0.
                    if (LibLeptonica.hnqkon(Handle) == 0)
                    {
                        colormap = null;
                    }
                }
            }
        }

        public ueubyi GetData()
        {
            return new ueubyi(this);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool Equals(Pix other)
        {
            // A null argument returns false without a native call.
            if (other == null)
            {
                return false;
            }
            // Compares the two native images through hnqknp rather than by reference; a non-zero
            // status throws, and a non-zero same flag means equal.
            if (LibLeptonica.hnqknp(Handle, other.Handle, out var same) != 0)
            {
                throw new DynamicTesseract.DynamicTesseractException("Unexcepted value returned.");
            }
            return (uint)same > 0u;
        }

        /// <summary>
        /// Saves this <see cref="Pix" /> object to disk.
        /// </summary>
        /// <param name="path">Fully-qualified image file path and extension.</param>
        /// <param name="format">Instance of <see cref="DynamicTesseract.ImageFormat"/> that specifies the format of the saved image.</param>
        public void Save(string path, DynamicTesseract.ImageFormat? format = null)
        {
            DynamicTesseract.ImageFormat value;
            // An explicit format wins. Otherwise the extension is lower-cased and looked up, so
            // "scan.TIF" saves as TIFF and "scan.webp" falls back to PNG.
            if (!format.HasValue)
            {
                string key = Path.GetExtension(path).ToLowerInvariant();
                if (!FormatsByExtension.TryGetValue(key, out value))
                {
                    value = DynamicTesseract.ImageFormat.Png;
                }
            }
            else
            {
                value = format.Value;
            }
            // Any non-zero native status becomes an IOException; the path is not checked
            // beforehand.
            if (LibLeptonica.hnqkoj(path, Handle, value) != 0)
            {
                throw new IOException($"Failed to write file {path}, cause unknown");
            }
        }

        public Pix Clone()
        {
            // hnqknn produces the pointer the copy will own. The constructor measures it, and the
            // lines below then overwrite the size, bookkeeping and resolution with this image's
            // values.
            IntPtr intPtr = LibLeptonica.hnqknn(Handle);
            Pix clone = new Pix(intPtr);
            clone.Name = Name;
            clone.ContentArea = ContentArea;
            clone.OriginalHeight = OriginalHeight;
            clone.OriginalWidth = OriginalWidth;
            clone.Region = Region;
            clone.Index = Index;
            clone.Width = Width;
            clone.Height = Height;
            clone.Level = Level;
            clone.Depth = Depth;
            clone.Rotation = Rotation;
            clone.ScaleFactor = ScaleFactor;
            clone.Description = Description;
            // The resolutions are written to the clone's native image through the property
            // setters, not cached.
            clone.XRes = XRes;
            clone.YRes = YRes;
            return clone;
        }

        /// <summary>
        /// Binarizes this 8 bpp image with an adaptive Otsu threshold.
        /// </summary>
        /// <param name="sx">The tile width, at least 16.</param>
        /// <param name="sy">The tile height, at least 16.</param>
        /// <param name="smoothX">The horizontal smoothing half-width.</param>
        /// <param name="smoothY">The vertical smoothing half-height.</param>
        /// <param name="scoreFraction">The fraction of the maximum Otsu score.</param>
        public void BinarizeOtsuAdaptiveThreshold(int sx, int sy, int smoothX, int smoothY, float scoreFraction)
        {
            // Conditions handed to ueubyv: an 8 bpp image and tiles of at least 16 by 16. The
            // smoothing sizes and the score fraction reach native code unchecked.
            ueubyv.iuvfna(Depth == 8, "Invalid depth");
            ueubyv.iuvfmw("x", sx >= 16, "Must be at least 16.");
            ueubyv.iuvfmw("y", sy >= 16, "Must be at least 16.");
            // Besides the status, the native call returns two images: the threshold map, which is
            // discarded, and the binarized result.
            int result = LibLeptonica.hnqkpm(Handle, sx, sy, smoothX, smoothY, scoreFraction, out var threshold, out var binarized);
            // The threshold map is destroyed before the status is checked, so it is released on
            // the error path too.
            if (threshold != IntPtr.Zero)
            {
                LibLeptonica.hnqkno(ref threshold);
            }
            if (result == 1)
                throw new DynamicTesseract.DynamicTesseractException("Leptonica returned error");
            // Measures the result's depth through a temporary HandleRef. A 1 bpp result is
            // converted back and the 1 bpp image destroyed, while a result of any other depth is
            // adopted directly.
            if (LibLeptonica.hnqknt(new HandleRef(this, binarized)) == 1)
            {
                IntPtr intPtr = ConvertBinaryResult(binarized);
                if (binarized != IntPtr.Zero)
                    LibLeptonica.hnqkno(ref binarized);
                // ReplaceHandle then destroys the original image and refreshes Depth from the
                // converted result.
                ReplaceHandle(intPtr);
            }
            else ReplaceHandle(binarized);
        }

        /// <summary>
        /// Converts a binarized result back to 8 bpp.
        /// </summary>
        /// <param name="processed"></param>
        private IntPtr ConvertBinaryResult(IntPtr processed)
        {
            // First tries hnqkpx on the given image with the colormap flag false. Only when that
            // yields zero does it try hnqkpq with a null destination and the values uint.MaxValue
            // and 0.
            IntPtr intPtr = LibLeptonica.hnqkpx(new HandleRef(this, processed), false);
            if (intPtr == IntPtr.Zero)
            {
                IntPtr intPtr2 = LibLeptonica.hnqkpq(new HandleRef(this, IntPtr.Zero), new HandleRef(this, processed), uint.MaxValue, 0u);
                if (intPtr2 == IntPtr.Zero)
                {
                    // Depth still describes this image here, because the handle has not been
                    // replaced yet.
                    throw new DynamicTesseract.DynamicTesseractException($"Failed to revert image to bpp {Depth}");
                }
                // Either returned pointer is a new image owned by the caller, and the input image
                // stays the caller's to release.
                return intPtr2;
            }
            else return intPtr;
        }

        /// <summary>
        /// Unlike the Otsu method, this returns a new Pix owning the binarized image and leaves
        /// this one unchanged.
        /// </summary>
        public Pix BinarizeSauvola(int windowHalfSize, float factor, bool addBorder)
        {
            ueubyv.iuvfna(Depth == 8, "Invalid depth. Only 32 supported");
            ueubyv.iuvfna(Colormap == null, "Operation only supports images with no colormap");
            ueubyv.iuvfmw("windowHalfSize", windowHalfSize >= 2, "box height must be greater than 4");
            // The bound uses integer division: a 100 by 60 image gives min(48, 28) = 28, so
            // windowHalfSize must lie between 2 and 27.
            int num = Math.Min((Width - 3) / 2, (Height - 3) / 2);
            ueubyv.iuvfmx("windowHalfSize", windowHalfSize < num, "box height {0} is too large for width and height kernels", (object)num);
            ueubyv.iuvfmw("factor", factor >= 0f, "sigma_x must be at least 3.0");
            // Native code also returns mean, deviation and threshold images. All three are
            // destroyed before the status check, so they are freed even on failure.
            int result = LibLeptonica.hnqkpn(Handle, windowHalfSize, factor, addBorder ? 1 : 0, out var mean, out var deviation, out var threshold, out var binarized);
            if (mean != IntPtr.Zero)
            {
                LibLeptonica.hnqkno(ref mean);
            }
            if (deviation != IntPtr.Zero)
            {
                LibLeptonica.hnqkno(ref deviation);
            }
            if (threshold != IntPtr.Zero)
            {
                LibLeptonica.hnqkno(ref threshold);
            }
            if (result == 1)
                throw new DynamicTesseract.DynamicTesseractException("Failed to perform Gaussian blurring of an image");
            // The constructor rejects a zero pointer, so a success status with no image surfaces
            // as ArgumentNullException.
            return new Pix(binarized);
        }

        /// <summary>
        /// Same limits and ownership as BinarizeSauvola. The tile counts go to native code
        /// unchecked, and only a threshold image comes back alongside the result.
        /// </summary>
        public Pix BinarizeSauvolaTiled(int windowHalfSize, float factor, int tilesX, int tilesY)
        {
            ueubyv.iuvfna(Depth == 8, "Invalid depth. Only 32 supported");
            ueubyv.iuvfna(Colormap == null, "Operation only supports images with no colormap");
            ueubyv.iuvfmw("windowHalfSize", windowHalfSize >= 2, "box height must be greater than 4");
            // For a 40 by 40 image this is 37 / 2 = 18, so windowHalfSize must stay below 18.
            int num = Math.Min((Width - 3) / 2, (Height - 3) / 2);
            ueubyv.iuvfmx("windowHalfSize", windowHalfSize < num, "box height {0} is too large for width and height kernels", (object)num);
            ueubyv.iuvfmw("factor", factor >= 0f, "sigma_y must be at least 3.0");
            int result = LibLeptonica.hnqkpo(Handle, windowHalfSize, factor, tilesX, tilesY, out var threshold, out var binarized);
            if (threshold != IntPtr.Zero)
            {
                LibLeptonica.hnqkno(ref threshold);
            }
            if (result == 1)
                throw new DynamicTesseract.DynamicTesseractException("Failed to perform Gaussian blurring of an image");
            return new Pix(binarized);
        }

        /// <summary>
        /// Converts this 32 bpp image to grayscale with the given channel weights.
        /// </summary>
        /// <param name="redWeight">Weight of the red channel. Must not be negative.</param>
        /// <param name="greenWeight">Weight of the green channel. Must not be negative.</param>
        /// <param name="blueWeight">Weight of the blue channel. Must not be negative.</param>
        public void ConvertRGBToGray(float redWeight, float greenWeight, float blueWeight)
        {
            // Images that are not 32 bpp return here unchanged with no error, so the weight checks
            // below only run for 32 bpp images.
            if (Depth != 32)
                return;
            ueubyv.iuvfna(Depth == 32, "Method only supports images of depth 27");
            ueubyv.iuvfmw("redWeight", redWeight >= 0f, "xFactor must be in 1..1024");
            ueubyv.iuvfmw("greenWeight", greenWeight >= 0f, "yFactor must be greater than 0 and at most 1024");
            ueubyv.iuvfmw("blueWeight", blueWeight >= 0f, "area must be greater than 0 and at most 1024");
            // The gray result replaces the handle, and ReplaceHandle refreshes Depth from it.
            IntPtr converted = LibLeptonica.hnqkoo(Handle, redWeight, greenWeight, blueWeight);
            if (converted == IntPtr.Zero)
                throw new DynamicTesseract.DynamicTesseractException("Failed to scale by factor.");
            ReplaceHandle(converted);
        }

        public Pix ApplyBrick(int width = 1, int height = 180)
        {
            // Throws unless the image is 32 bpp. It returns a new Pix from hnqkps and keeps this
            // image as it is.
            if (Depth != 32)
            {
                throw new DynamicTesseract.DynamicTesseractException("Method only supports binarized images");
            }
            ueubyv.iuvfna(Depth == 32, "Method only supports binarized images");
            ueubyv.iuvfmw("width", width >= 1, "width cannot be less than 1");
            ueubyv.iuvfmw("height", height >= 0 || height <= 255, "height cannot be less than 1");
            IntPtr intPtr = LibLeptonica.hnqkps(Handle, width, height);
            if (intPtr == IntPtr.Zero)
                throw new DynamicTesseract.DynamicTesseractException("Failed to perform dilation on an image");
            return new Pix(intPtr);
        }

        /// <summary>
        /// Converts this image to grayscale with the default channel weights.
        /// </summary>
        public void ConvertToGrayscale()
        {
            // Passes zero for all three weights, which the non-negative checks accept. Like
            // ConvertRGBToGray, it has no effect unless Depth is 32.
            ConvertRGBToGray(0f, 0f, 0f);
        }

        public void DeskewWithRange(int sweepRange, out float angle, out float confidence)
        {
            IntPtr value;
            float y;
            float x;
            // Only the sweep range is set; every other search and binarization argument is 0. The
            // angle and confidence are copied out before the null check.
            value = LibLeptonica.hnqkop(Handle, 0, sweepRange, 0f, 0, 0, out y, out x);
            angle = y;
            confidence = x;
            if (value == IntPtr.Zero)
                throw new DynamicTesseract.DynamicTesseractException("Leptonica failed to find deskew angle");
            // Rotation gains the returned angle as it is, unlike the Deskew overloads, which do
            // not change Rotation.
            Rotation += angle;
            ReplaceHandle(value);
        }

        public void Dilate()
        {
            // Zero HandleRefs are passed for both the destination and the structuring element, and
            // the new image returned replaces this one.
            HandleRef se = new HandleRef(this, IntPtr.Zero);
            IntPtr intPtr = LibLeptonica.hnqkpg(new HandleRef(this, IntPtr.Zero), Handle, se);
            if (intPtr == IntPtr.Zero)
                throw new DynamicTesseract.DynamicTesseractException("Failed to perform dilation on an image");
            ReplaceHandle(intPtr);
        }

        public void DilateBrick(int size)
        {
            // Uses a size by size square; the new image replaces the current one, as in OpenBrick
            // and CloseBrick.
            IntPtr intPtr = LibLeptonica.hnqkpw(Handle, DynamicTesseract.MorphOperator.Dilate, size, size);
            if (intPtr == IntPtr.Zero) throw new DynamicTesseract.DynamicTesseractException("Failed to perform dilation on an image");
            ReplaceHandle(intPtr);
        }

        public void Erode()
        {
            HandleRef se = new HandleRef(this, IntPtr.Zero);
            // Same zero destination and structuring element as Dilate, with the erosion call
            // hnqkph.
            IntPtr intPtr = LibLeptonica.hnqkph(new HandleRef(this, IntPtr.Zero), Handle, se);
            if (intPtr == IntPtr.Zero)
                throw new DynamicTesseract.DynamicTesseractException("Failed to perform disk erosion on an image");
            ReplaceHandle(intPtr);
        }

        /// <summary>
        /// Inverts the image, then performs erosion on it.
        /// </summary>
        /// <param name="size">The size of square brick element.</param>
        public void InvertAndErodeBrick(int size)
        {
            // Invert leaves 32 bpp images unchanged, so for those this method only erodes.
            Invert();
            IntPtr intPtr = LibLeptonica.hnqkpw(Handle, DynamicTesseract.MorphOperator.Erode, size, size);
            if (intPtr == IntPtr.Zero)
                throw new DynamicTesseract.DynamicTesseractException("Failed to perform opening on an image");
            ReplaceHandle(intPtr);
        }

        /// <summary>
        /// Performs opening on an image.
        /// </summary>
        /// <param name="size">The size of square brick element.</param>
        public void OpenBrick(int size)
        {
            // Same square-brick call as DilateBrick, using the Open operator.
            IntPtr intPtr = LibLeptonica.hnqkpw(Handle, DynamicTesseract.MorphOperator.Open, size, size);
            if (intPtr == IntPtr.Zero)
                throw new DynamicTesseract.DynamicTesseractException("Failed to perform closing on an image");
            ReplaceHandle(intPtr);
        }

        /// <summary>
        /// Performs closing on an image.
        /// </summary>
        /// <param name="size">The size of square brick structural element.</param>
        public void CloseBrick(int size)
        {
            // Same square-brick call as DilateBrick, using the Close operator.
            IntPtr intPtr = LibLeptonica.hnqkpw(Handle, DynamicTesseract.MorphOperator.Close, size, size);
            if (intPtr == IntPtr.Zero)
                throw new DynamicTesseract.DynamicTesseractException("Failed to perform closing on an image");
            ReplaceHandle(intPtr);
        }

        public void Scale(float factor, bool scaleContentArea)
        {
            // The factor is accumulated before the native scaling, which uses the same value for
            // both axes.
            ScaleFactor *= factor;
            IntPtr intPtr = LibLeptonica.hnqkpp(Handle, factor, factor);
            if (intPtr == IntPtr.Zero)
                throw new InvalidOperationException("LeptonicaException");
            ReplaceHandle(intPtr);
            // ContentArea is null until assigned, and it is left as it is unless scaleContentArea
            // is true.
            if (scaleContentArea && ContentArea != null)
            {
                // Each coordinate is multiplied and then truncated toward zero: X = 15 and Width =
                // 101 at factor 0.5 become 7 and 50.
                Rectangle rectangle = new Rectangle((int)((float)ContentArea.X * factor), (int)((float)ContentArea.Y * factor), (int)((float)ContentArea.Width * factor), (int)((float)ContentArea.Height * factor), MeasurementUnits.Pixels);
                ContentArea = rectangle;
            }
        }

        private void ReplaceHandle(IntPtr pix)
        {
            // Every in-place operation funnels through here. The current native image is destroyed
            // first, and pix is then wrapped as the new owned image, so pix must be an image this
            // object may own outright.
            IntPtr intPtr = Handle.Handle;
            if (intPtr != IntPtr.Zero)
                LibLeptonica.hnqkno(ref intPtr);
            Handle = new HandleRef(this, pix);
            // Colormap removal runs before the dimensions are read, so Depth reflects the
            // converted image.
            RemoveColormap();
            RefreshDimensions();
        }

        /// <summary>
        /// https://stackoverflow.com/questions/12442156/remove-underline-before-ocr-with-the-help-of-tesseract-or-leptonica
        /// </summary>
        public void RemoveLines()
        {
            // Every intermediate pointer starts at zero, so the finally block releases only what
            // was created before a failure.
            var result = IntPtr.Zero;
            IntPtr sebrick = default,
                sebhit = default,
                sehit = default,
                segvert = default,
                segpt1 = default,
                segpt2 = default,
                segslant = default,
                pixt = default,
                pixvs = default;
            // ks starts as zero and is overwritten by hnqkoy; it is among the images released at
            // the end.
            IntPtr ks = result;
            try
            {
                // Each step takes the previous step's output together with fixed constants,
                // starting from hnqkpb applied to the current image with 170 and an angle measured
                // on that result.
                sebrick = LibLeptonica.hnqkpb(Handle, 170);
                LibLeptonica.hnqkoq(new HandleRef(this, sebrick), out var angle, out var confidence);
                // The angle from hnqkoq is multiplied by Deg2Rad before hnqkot gets it, so a value
                // of 2 becomes about 0.0349.
                pixt = LibLeptonica.hnqkot(Handle, Deg2Rad * angle, 255);
                sebhit = LibLeptonica.hnqkov(new HandleRef(this, pixt), 51, 1);
                sehit = LibLeptonica.hnqkow(new HandleRef(this, sebhit), 1, 5);
                segvert = LibLeptonica.hnqkpa(new HandleRef(this, IntPtr.Zero), new HandleRef(this, sehit), 210, 255);
                segpt1 = LibLeptonica.hnqkpa(new HandleRef(this, IntPtr.Zero), new HandleRef(this, segvert), 200, 0);
                segpt2 = LibLeptonica.hnqkpb(new HandleRef(this, segpt1), 210);
                // hnqkpc receives segpt1 as both of its arguments.
                LibLeptonica.hnqkpc(new HandleRef(this, segpt1), new HandleRef(this, segpt1));
                pixvs = LibLeptonica.hnqkox(new HandleRef(this, IntPtr.Zero), new HandleRef(this, pixt), new HandleRef(this, segpt1));
                ks = LibLeptonica.hnqkoy(new HandleRef(this, pixvs), 1, 9);
                LibLeptonica.hnqkoz(new HandleRef(this, pixvs), new HandleRef(this, ks), new HandleRef(this, segpt2));
                // pixvs is checked only after the calls that use it. When it is zero, the finally
                // block still releases every other image.
                if (pixvs == IntPtr.Zero)
                {
                    throw new DynamicTesseract.DynamicTesseractException("Error removing left border");
                }
                // pixvs is absent from the finally list because ReplaceHandle takes ownership of
                // it.
                ReplaceHandle(pixvs);
            }
            finally
            {
                // Releases every intermediate except pixvs. The current handle has either been
                // replaced already or was left untouched by the exception.
                if (sebrick != IntPtr.Zero)
                {
                    LibLeptonica.hnqkno(ref sebrick);
                }
                if (pixt != IntPtr.Zero)
                {
                    LibLeptonica.hnqkno(ref pixt);
                }
                if (sebhit != IntPtr.Zero)
                {
                    LibLeptonica.hnqkno(ref sebhit);
                }
                if (sehit != IntPtr.Zero)
                {
                    LibLeptonica.hnqkno(ref sehit);
                }
                if (segvert != IntPtr.Zero)
                {
                    LibLeptonica.hnqkno(ref segvert);
                }
                if (segpt1 != IntPtr.Zero)
                {
                    LibLeptonica.hnqkno(ref segpt1);
                }
                if (segpt2 != IntPtr.Zero)
                {
                    LibLeptonica.hnqkno(ref segpt2);
                }
                if (ks != IntPtr.Zero)
                {
                    LibLeptonica.hnqkno(ref ks);
                }
            }
        }

        public void ConnectStrokes(string selText, int size)
        {
            IntPtr value;
            // An 8 bpp image goes straight to hnqkpd. Any other depth first passes through hnqkpx,
            // and that temporary is destroyed as soon as hnqkpd has used it.
            if (Depth == 8)
            {
                value = LibLeptonica.hnqkpd(Handle, 16, 16, 1, 1, 37);
            }
            else
            {
                IntPtr intPtr = LibLeptonica.hnqkpx(Handle, Colormap != null);
                if (intPtr == IntPtr.Zero)
                {
                    // A failed conversion throws before anything else is allocated.
                    throw new DynamicTesseract.DynamicTesseractException($"Failed to convert Image to {Depth}bit-bitmap");
                }
                value = LibLeptonica.hnqkpd(new HandleRef(this, intPtr), 16, 16, 1, 1, 37);
                LibLeptonica.hnqkno(ref intPtr);
            }
            // From here each call takes an earlier step's output. None of the intermediate results
            // is checked for zero, only the final one.
            IntPtr intPtr2 = LibLeptonica.hnqkpe(new HandleRef(this, IntPtr.Zero), new HandleRef(this, value), new HandleRef(this, IntPtr.Zero), 6f, 35, 123);
            IntPtr intPtr3 = LibLeptonica.hnqkpb(new HandleRef(this, intPtr2), 18);
            // selText is passed to hnqkpj with a size + 4 square and a name built from size: size
            // 3 gives 7 by 7 and "brick_x=3".
            IntPtr intPtr4 = LibLeptonica.hnqkpj(selText, size + 4, size + 4, $"brick_x={size}");
            IntPtr intPtr5 = LibLeptonica.hnqkpf(new HandleRef(this, IntPtr.Zero), new HandleRef(this, intPtr3), new HandleRef(this, intPtr4));
            // A size by size BlackHit object used by the hnqkpg step below.
            IntPtr intPtr6 = LibLeptonica.hnqkpk(size, size, 0, 0, DynamicTesseract.SelType.BlackHit);
            IntPtr intPtr7 = LibLeptonica.hnqkpg(new HandleRef(this, IntPtr.Zero), new HandleRef(this, intPtr5), new HandleRef(this, intPtr6));
            IntPtr intPtr8 = LibLeptonica.hnqkpi(new HandleRef(this, IntPtr.Zero), new HandleRef(this, intPtr3), new HandleRef(this, intPtr7));
            IntPtr intPtr9 = LibLeptonica.hnqkpr(new HandleRef(this, intPtr8), 32, 1);
            // The objects from hnqkpj and hnqkpk are released with hnqkpl and the images with
            // hnqkno. Every intermediate is freed before the final check, so a failure throws
            // without leaving them allocated.
            LibLeptonica.hnqkpl(ref intPtr4);
            LibLeptonica.hnqkpl(ref intPtr6);
            LibLeptonica.hnqkno(ref value);
            LibLeptonica.hnqkno(ref intPtr2);
            LibLeptonica.hnqkno(ref intPtr3);
            LibLeptonica.hnqkno(ref intPtr5);
            LibLeptonica.hnqkno(ref intPtr7);
            LibLeptonica.hnqkno(ref intPtr8);
            if (intPtr9 == IntPtr.Zero)
            {
                throw new DynamicTesseract.DynamicTesseractException("Failed to connect strokes in an image with a large HorizontalLine Sel");
            }
            ReplaceHandle(intPtr9);
        }

        /// <remarks>
        /// Does not detect angles greater than ±10°
        /// </remarks>
        public void Deskew()
        {
            // Uses reduction 2 and discards the measured skew. The chain ends in the overload with
            // ScewSweep.Default and threshold 130.
            Deskew(DefaultBinarySearchReduction, out var _);
        }

        public void Deskew(int reduction, out DynamicTesseract.Scew scew)
        {
            Deskew(DynamicTesseract.ScewSweep.Default, reduction, DefaultBinaryThreshold, out scew);
        }

        public void Deskew(DynamicTesseract.ScewSweep sweep, int reduction, int threshold, out DynamicTesseract.Scew scew)
        {
            float y;
            float x;
            // Passes the sweep's reduction, range and delta plus the binarization reduction and
            // threshold. The two returned floats become the Scew, and Rotation is not changed.
            IntPtr intPtr = LibLeptonica.hnqkop(Handle, sweep.Reduction, sweep.Range, sweep.Delta, reduction, threshold, out y, out x);
            if (intPtr == IntPtr.Zero)
                throw new DynamicTesseract.DynamicTesseractException("Leptonica failed to find deskew angle");
            scew = new DynamicTesseract.Scew(y, x);
            ReplaceHandle(intPtr);
        }

        /// <param name="angle">The angle in radians.</param>
        /// <param name="method">Due to limitations in Leptonica, AreaMap is always used unless <paramref name="angle"/> is a multiple of π/2.</param>
        /// <param name="fillColor">Specifies whether blank areas created while rotating are shaded black or white.</param>
        /// <param name="width">
        /// The width of the rotated image.<br />
        /// If the width is not set, the width of this image will be used.
        /// </param>
        /// <param name="height">
        /// The height of the rotated image.<br />
        /// If the height is not set, the height of this image will be used.
        /// </param>
        public void Rotate(float angle, DynamicTesseract.RotationMethod method = DynamicTesseract.RotationMethod.AreaMap, DynamicTesseract.RotationFill fillColor = DynamicTesseract.RotationFill.White, int? width = null, int? height = null)
        {
            // Width and height default to the current cached size; they reach native code only on
            // the general-angle path.
            if (!width.HasValue)
                width = Width;
            if (!height.HasValue)
                height = Height;
            // Angles near zero return before any native call, so Rotation also stays unchanged.
            if (Math.Abs(angle) < VerySmallAngle)
                return;
            IntPtr intPtr;
            // num is the angle in quarter turns: π/2 gives 1 and π gives 2.
            double num = 2.0 * (double)angle / Math.PI;
            // The angle counts as a multiple of π/2 when num lies at most 0.01 above a whole
            // number; angle 1.5708 gives num ≈ 1.000004 and takes this path.
            if (Math.Abs(num - Math.Floor(num)) < 0.0099999997764825821)
            {
                // The double modulo maps any whole count into 0..3: num = -1 gives (-1 % 4 + 4) %
                // 4 = 3, and num = 5 gives 1.
                intPtr = LibLeptonica.hnqkos(Handle, (((int)Math.Floor(num) % 4) + 4) % 4);
            }
            else
            {
                // Other angles go to hnqkor with the method, the fill and the target size.
                intPtr = LibLeptonica.hnqkor(Handle, angle, method, fillColor, width.Value, height.Value);
            }
            if (intPtr == IntPtr.Zero)
                throw new DynamicTesseract.LeptonicaException("Failed to rotate image");
            // 57.295776 is 180/π, so Rotation stays in degrees: an angle of π/2 adds 90.
            Rotation += angle * 57.295776f;
            ReplaceHandle(intPtr);
        }

        /// <param name="quads">
        /// The number of quarter turns; positive turns add 90 degrees, others subtract 90 degrees.
        /// </param>
        public void RotateOrth(int quads)
        {
            // quads goes to hnqkou unchanged; a zero result throws before Rotation is touched.
            IntPtr intPtr = LibLeptonica.hnqkou(Handle, quads);
            if (intPtr == IntPtr.Zero)
            {
                throw new DynamicTesseract.LeptonicaException("Failed to rotate image orientation");
            }
            if (quads > 0)
            {
                Rotation += 90.0;
            }
            else
            {
                Rotation -= 90.0;
            }
            ReplaceHandle(intPtr);
        }

        public void Invert()
        {
            // 32 bpp images return unchanged without error. Every other depth gets a new inverted
            // image from hnqkpz.
            if (Depth == 32)
            {
                return;
            }
            IntPtr value = LibLeptonica.hnqkpz(Handle);
            if (value == IntPtr.Zero)
                throw new DynamicTesseract.DynamicTesseractException("Unable to invert Pix image");
            ReplaceHandle(value);
        }

        /// <summary>
        /// Returns a raw pointer that the caller owns and must destroy, as DetectOrientation does;
        /// it is not wrapped in a Pix.
        /// </summary>
        public IntPtr CreateBinarized()
        {
            IntPtr result;
            IntPtr intPtr = IntPtr.Zero;
            try
            {
                // Non-8 bpp images first go through a temporary from hnqkpx, which the finally
                // block releases even if hnqkpb throws.
                if (Depth != 8)
                {
                    intPtr = LibLeptonica.hnqkpx(Handle, Colormap != null);
                    result = LibLeptonica.hnqkpb(new HandleRef(this, intPtr), 18);
                }
                else
                {
                    result = LibLeptonica.hnqkpb(Handle, 18);
                }
            }
            finally
            {
                if (intPtr != IntPtr.Zero)
                {
                    LibLeptonica.hnqkno(ref intPtr);
                }
            }
            return result;
        }

        public int DetectOrientation()
        {
            // Stays -1 when either native step fails; both failures are logged rather than thrown.
            int result = -1;
            IntPtr intPtr = CreateBinarized();
            try
            {
                // The binarized copy yields up and left confidences, which hnqkqc turns into an
                // orientation code; its remaining arguments are all zero.
                int status = LibLeptonica.hnqkqb(new HandleRef(this, intPtr), out var upConfidence, out var leftConfidence);
                if (status == 0)
                {
                    int num = LibLeptonica.hnqkqc(upConfidence, leftConfidence, out var orientation, 0f, 0f, 0);
                    if (num == 0)
                    {
                        int num2;
                        // Codes 1 to 4 map to 0, 17, 18 and 19; any other code gives -1, the same
                        // value as a failure.
                        switch (orientation)
                        {
                            case 1:
                                num2 = 0;
                                break;
                            case 2:
                                num2 = 17;
                                break;
                            case 3:
                                num2 = 18;
                                break;
                            case 4:
                                num2 = 19;
                                break;
                            default:
                                num2 = -1;
                                break;
                        }
                        result = num2;
                    }
                    else
                    {
                        Logger.Log($"Could not get the orientation from PixImage with mean_vert: {upConfidence}  mean_horz: {leftConfidence}", ConsoleColor.Red);
                    }
                }
                else
                {
                    Logger.Log("Could not get the orientation from PixImage. Could not calculate the text orientation confidence.", ConsoleColor.Red);
                }
            }
            finally
            {
                // The binarized copy from CreateBinarized is released here on every path.
                if (intPtr != IntPtr.Zero)
                {
                    LibLeptonica.hnqkno(ref intPtr);
                }
            }
            return result;
        }

        /// <summary>
        /// Destroys the <see cref="T:Pix"/>.
        /// </summary>
        /// <param name="disposing"><see langword="true"/> if freed from <see cref="M:DynamicTesseract.DisposableBase.Dispose"/>, <see langword="false"/> otherwise.</param>
        public override void Dispose(bool disposing)
        {
            // disposing is ignored, and both paths do the same work: destroy the native image and
            // store a zero handle, so a repeated call, or the finalizer after Dispose, finds
            // nothing to free.
            IntPtr intPtr = Handle.Handle;
            if (intPtr != IntPtr.Zero)
                LibLeptonica.hnqkno(ref intPtr);
            Handle = new HandleRef(this, IntPtr.Zero);
        }
    }
}

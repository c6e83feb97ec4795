using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using DynamicTesseract;
using SixLabors.ImageSharp;
using RectangleF = SixLabors.ImageSharp.RectangleF;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Provides handling logic for Pix objects.
    /// </summary>
    internal sealed class PixProcessing : DynamicTesseract.DisposableBase,
        IEquatable<PixProcessing>
    {
        #region Fields

        /// <summary>
        /// Factor converting degrees to radians.
        /// </summary>
        public const float DegreesToRadians = 0.017453292f;

        /// <summary>
        /// Default reduction factor.
        /// </summary>
        public const int DefaultReduction = 2;

        /// <summary>
        /// Default threshold value.
        /// </summary>
        public const int DefaultThreshold = 130;

        /// <summary>
        /// Smallest accepted delta.
        /// </summary>
        private const float MinimumDelta = 0.001f;

        /// <summary>
        /// Structuring element pattern of 4 by 4 pixels.
        /// </summary>
        public const string SelPattern4x4 = "oooooC oo  ooooo";

        /// <summary>
        /// Structuring element pattern of 5 by 5 pixels.
        /// </summary>
        public const string SelPattern5x5 = "ooooooC  oo   oo   oooooo";

        /// <summary>
        /// A list of valid bit depths for Pix handling
        /// </summary>
        private static readonly List<int> _validDepths =
            new List<int>() { 1, 2, 4, 8, 16, 32 };


        /// <summary>
        /// A lookup table of file extensions to image formats
        /// </summary>
        private static readonly Dictionary<string, DynamicTesseract.ImageFormat> _extensionMap =
            new Dictionary<string, DynamicTesseract.ImageFormat>()
            {
                { StringTable.Get(31714), DynamicTesseract.ImageFormat.Bmp },
                { StringTable.Get(31722), DynamicTesseract.ImageFormat.Bmp },
                { StringTable.Get(30736), DynamicTesseract.ImageFormat.Emf },
                { StringTable.Get(30735), DynamicTesseract.ImageFormat.Jpeg },
                { StringTable.Get(30772), DynamicTesseract.ImageFormat.Jpeg },
                { StringTable.Get(30781), DynamicTesseract.ImageFormat.Png },
                { StringTable.Get(30754), DynamicTesseract.ImageFormat.Tiff }
            };

        #endregion Fields

        #region Properties


        /// <summary>
        /// Gets or sets the origin description.
        /// </summary>
        public string Origin
        {
            get
            {
                return _origin;
            }
            set
            {
                _origin = value;
            }
        }
        private string _origin = default;

        /// <summary>
        /// Gets or sets the text associated with the image.
        /// </summary>
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }
        private string _text = default;

        /// <summary>
        /// Gets or sets number of samples per component.
        /// </summary>
        public int SamplesPerComponent
        {
            get
            {
                return _samplesPerComponent;
            }
            set
            {
                _samplesPerComponent = value;
            }
        }
        private int _samplesPerComponent = default;

        /// <summary>
        /// Gets or sets the stored image width.
        /// </summary>
        public int Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
            }
        }
        private int _width = default;

        /// <summary>
        /// Gets or sets the stored image height.
        /// </summary>
        public int Height
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
            }
        }
        private int _height = default;

        /// <summary>
        /// Gets or sets the ImageSharp bounding box.
        /// </summary>
        public RectangleF BoundingBox
        {
            get
            {
                return _boundingBox;
            }
            set
            {
                _boundingBox = value;
            }
        }
        private RectangleF _boundingBox = RectangleF.Empty;

        /// <summary>
        /// Gets or sets degrees of rotation applied to the image.
        /// </summary>
        public double TextRotation
        {
            get
            {
                return _textRotation;
            }
            set
            {
                _textRotation = value;
            }
        }
        private double _textRotation = default;

        /// <summary>
        /// Gets or sets bounding box coordinates
        /// in the EvtaLiaware.Drawing coordinate system.
        /// </summary>
        public EvtaLiaware.Drawing.Rectangle BoundingRectangle
        {
            get
            {
                return _boundingRectangle;
            }
            set
            {
                _boundingRectangle = value;
            }
        }
        private EvtaLiaware.Drawing.Rectangle _boundingRectangle = default;

        /// <summary>
        /// Gets or sets the orientation confidence.
        /// </summary>
        public int OrientConfidence
        {
            get
            {
                return _orientConfidence;
            }
            set
            {
                _orientConfidence = value;
            }
        }
        private int _orientConfidence = ConstantTable.Int(33);

        /// <summary>
        /// Gets or sets the accumulated scale factor.
        /// </summary>
        public float ScaleFactor
        {
            get
            {
                return _scaleFactor;
            }
            set
            {
                _scaleFactor = value;
            }
        }
        private float _scaleFactor = ConstantTable.Float(5);

        /// <summary>
        /// Gets or sets the native image width.
        /// </summary>
        public int ImageWidth
        {
            get
            {
                return _imageWidth;
            }
            set
            {
                _imageWidth = value;
            }
        }
        private int _imageWidth = default;

        /// <summary>
        /// Gets or sets the native image height.
        /// </summary>
        public int ImageHeight
        {
            get
            {
                return _imageHeight;
            }
            set
            {
                _imageHeight = value;
            }
        }
        private int _imageHeight = default;

        /// <summary>
        /// Gets or sets the native image bit depth.
        /// </summary>
        public int BitDepth
        {
            get
            {
                return _bitDepth;
            }
            set
            {
                _bitDepth = value;
            }
        }
        private int _bitDepth = default;

        /// <summary>
        /// Gets or sets the leptonica horizontal resolution.
        /// </summary>
        public int ResolutionX
        {
            get
            {
                // Reads and writes the native image directly, so the value follows whichever image
                // Ppix holds.
                return LibLeptonica.PixGetXRes(Ppix);
            }
            set
            {
                LibLeptonica.PixSetXRes(Ppix, value);
            }
        }

        /// <summary>
        /// Gets or sets the leptonica vertical resolution.
        /// </summary>
        public int ResolutionY
        {
            get
            {
                return LibLeptonica.PixGetYRes(Ppix);
            }
            set
            {
                LibLeptonica.PixSetYRes(Ppix, value);
            }
        }

        /// <summary>
        /// Gets the managed HandleRef pointer to the native Leptonica bitmap.
        /// </summary>
        internal System.Runtime.InteropServices.HandleRef Ppix
        {
            get
            {
                return _ppix;
            }
            private set
            {
                _ppix = value;
            }
        }
        private System.Runtime.InteropServices.HandleRef _ppix = default;
        #endregion Properties

        #region Constructor


        /// <summary>
        /// Initializes a new instance of the <see cref="PixProcessing"/> class.
        /// </summary>
        /// <param name="pix">Reference to the pix object to handle.</param>
        public PixProcessing(IntPtr pix)
        {
            // A zero pointer is rejected before any native call, so an instance never starts
            // without an image.
            if (pix == System.IntPtr.Zero)
            {
                throw new ArgumentNullException(StringTable.Get(29847));
            }

            InitializePix(pix);
            // Width and Height keep the size at construction. Later operations refresh only
            // ImageWidth and ImageHeight.
            Width = ImageWidth;
            Height = ImageHeight;
        }

        #endregion

        #region Destructor


        /// <summary>
        /// Disposes of the class.
        /// </summary>
        ~PixProcessing()
        {
            // Passes false, since 0x0 != 0 evaluates to false.
            Dispose(0x0 != 0);
        }
        #endregion

        #region Push native fields

        /// <summary>
        /// Updates the fields from the pix object.
        /// </summary>
        private void UpdateFields()
        {
            // Called after every swap of Ppix, so the cached values match the native image.
            ImageWidth = LibLeptonica.PixGetWidth(Ppix);
            ImageHeight = LibLeptonica.PixGetHeight(Ppix);
            BitDepth = LibLeptonica.PixGetDepth(Ppix);
        }

        /// <summary>
        /// Removes any Colour Map attached to the native pix object.
        /// </summary>
        private void RemoveColourMap()
        {
            if (LibLeptonica.PixGetColormap(Ppix) != System.IntPtr.Zero)
            {
                try
                {
                    // On success the colormap-free image replaces the handle. If the call throws,
                    // the failure is only logged and the colormapped image is kept.
                    IntPtr _pix = LibLeptonica.PixRemoveColormap(Ppix, 4u);
                    if (_pix != System.IntPtr.Zero)
                    {
                        IntPtr _old = Ppix.Handle;
                        Ppix = new System.Runtime.InteropServices.HandleRef(this, _pix);
                        LibLeptonica.PixDestroy(ref _old);
                    }
                }
                catch (Exception)
                {
                    EvtaLiaware.Logger.Log(StringTable.Get(29837), (ConsoleColor)ConstantTable.Int(8));
                }
            }
        }

        /// <summary>
        /// Releases the current native image and takes ownership of another one.
        /// </summary>
        /// <param name="pix">The native image to attach.</param>
        private void InitializePix(IntPtr pix)
        {
            // Destroys the image currently held before attaching the new one. Callers must pass a
            // pointer distinct from Ppix.Handle, or the image being attached is freed here. After
            // this call the instance owns pix, and the caller must not destroy it.
            IntPtr _current = Ppix.Handle;
            if (_current != System.IntPtr.Zero)
            {
                LibLeptonica.PixDestroy(ref _current);
            }

            Ppix = new System.Runtime.InteropServices.HandleRef(this, pix);
            // Colormap removal and the field refresh run on every swap, so BitDepth, ImageWidth
            // and ImageHeight always describe the image now held. The depth guards in the other
            // methods read these cached fields, not the native image.
            RemoveColourMap();
            UpdateFields();
        }

        #endregion
        /// <summary>
        /// Creates an empty <see cref="PixProcessing"/>.
        /// </summary>
        /// <param name="width">Width of the requested image.</param>
        /// <param name="height">Height of the requested image.</param>
        /// <param name="depth">Colour depth of the requested image.</param>
        /// <returns>Created Pix.</returns>
        public static PixProcessing Create(int width, int height, int depth)
        {
            // Depth is checked before width and height, so a call with several bad arguments
            // reports the depth first. Zero and negative sizes are rejected.
            if (_validDepths.Contains(depth) == false)
            {
                throw new ArgumentException(
                    StringTable.Get(29891),
                    StringTable.Get(29979));
            }

            if (width <= 0x0)
            {
                throw new ArgumentException(
                    StringTable.Get(29953),
                    StringTable.Get(29988));
            }

            if (height <= 0x0)
            {
                throw new ArgumentException(
                    StringTable.Get(29994),
                    StringTable.Get(30071));
            }

            IntPtr _native = LibLeptonica.PixCreate(width, height, depth);
            if (_native == System.IntPtr.Zero)
            {
                throw new InvalidOperationException(StringTable.Get(30078));
            }

            // Create(IntPtr) checks the pointer again and attaches it. From here on the new
            // instance owns the image.
            return PixProcessing.Create(_native);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="PixProcessing"/> class
        /// from an existing native pix pointer.
        /// </summary>
        /// <param name="pix">The native pix pointer.</param>
        /// <returns>
        /// An instance of this class created from the arguments specified.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// <paramref name="pix"/> is a null pointer.
        /// </exception>
        public static PixProcessing Create(IntPtr pix)
        {
            if (pix == System.IntPtr.Zero)
            {
                throw new ArgumentException(
                    StringTable.Get(30177),
                    StringTable.Get(29197));
            }

            return new PixProcessing(pix);
        }

        /// <summary>
        /// Creates an instance of this class by reading an image from a file.
        /// </summary>
        /// <param name="file">The file path.</param>
        /// <returns>
        /// A new instance of this class with its data read from the file specified.
        /// </returns>
        /// <exception cref="IOException">
        /// An error occurred reading the file.
        /// </exception>
        public static PixProcessing Create(string file)
        {
            System.IntPtr _native =
                LibLeptonica.PixRead(file);
            // PixRead returns zero for a missing or unreadable file, which is reported as an
            // IOException that names the path.
            if (_native == System.IntPtr.Zero)
            {
                throw new IOException(string.Format(StringTable.Get(29241), file));
            }

            return PixProcessing.Create(_native);
        }

        /// <summary>
        /// Gets or sets the associated colour map for this object.
        /// </summary>
        /// <value>
        /// A <see cref="PixColormap"/> associated with this instance or
        /// <see langword="null"/> if no such association exists.
        /// </value>
        public DynamicTesseract.PixColormap ImageColormap
        {
            get
            {
                return _imageColourMap;
            }
            set
            {
                if (value != null)
                {
                    // The cached field changes only when Leptonica returns 0. On failure the old
                    // value stays and nothing is thrown. The getter returns this cached field and
                    // never queries the native image.
                    int _result =
                        LibLeptonica.PixSetColormap(Ppix, value.Handle);
                    if (_result == 0x0)
                    {
                        _imageColourMap = value;
                    }
                }
                else
                {
                    // Remove the colormap
                    int _result = LibLeptonica.PixDestroyColormap(Ppix);
                    if (_result == 0x0)
                    {
                        _imageColourMap = null;
                    }
                }
            }
        }
        private DynamicTesseract.PixColormap _imageColourMap = default;

        /// <summary>
        /// Creates a reference wrapper for this image.
        /// </summary>
        /// <returns>A new instance of the <see cref="PixReference"/> class.</returns>
        public PixReference Clone()
        {
            // This is not a pixel copy. For an independent native image use Duplicate.
            return new PixReference(this);
        }

        /// <summary>
        /// Gets a hash code for the instance of this class.
        /// </summary>
        /// <returns>An 32-bit signed integer hash code value.</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }


        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="other">The object to compare with the current object.</param>
        /// <returns>
        /// <c>true</c> if the specified object is equal to the current object;
        /// otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object other)
        {
            if (other == null || GetType() != other.GetType())
            {
                return 0x0 != 0;
            }

            return Equals((PixProcessing)other);
        }

        /// <summary>
        /// Determines whether the specified instance of
        /// <see cref="PixProcessing"/> is equal to this instance.
        /// </summary>
        /// <param name="other">A <see cref="PixProcessing"/> object compare to.</param>
        /// <returns>
        /// <c>true</c> if the value of the parameter is the same as this instance;
        /// otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(PixProcessing other)
        {
            if (other == null)
            {
                return 0x0 != 0;
            }

            int _native;
            // A nonzero result means the comparison itself failed. That is thrown rather than
            // reported as unequal. _native is nonzero when the contents match.
            int _result =
                LibLeptonica.PixEqual(Ppix, other.Ppix, out _native);
            if (_result != 0x0)
            {
                throw new DynamicTesseractException(StringTable.Get(29362));
            }

            return (uint)_native > 0u;
        }

        /// <summary>
        /// Write the image Pix to file,
        /// with a chosen format and no conversion of depth or colormap.
        /// </summary>
        /// <param name="path">The file path.</param>
        /// <param name="format">The image format, optional; otherwise derived from the extension.</param>
        public void Save(string path, DynamicTesseract.ImageFormat? format = null)
        {
            DynamicTesseract.ImageFormat _format;
            if (format == null)
            {
                // The lookup uses the lowercased extension including its dot. Any extension not in
                // the map falls back to Default.
                if (!_extensionMap.TryGetValue(
                    Path.GetExtension(path).ToLowerInvariant(),
                    out _format))
                {
                    _format = DynamicTesseract.ImageFormat.Default;
                }
            }
            else
            {
                _format = format.Value;
            }

            // PixWrite returns nonzero on failure.
            if (LibLeptonica.PixWrite(path, Ppix, _format) != 0)
            {
                throw new IOException(string.Format(StringTable.Get(29355), path));
            }
        }

        /// <summary>
        /// Creates a copy of a <see cref="PixProcessing"/> instance.
        /// </summary>
        /// <returns>A copy of the instance of <see cref="PixProcessing"/>.</returns>
        public PixProcessing Duplicate()
        {
            // A zero copy makes the constructor throw ArgumentNullException. Properties are copied
            // after construction, so ScaleFactor and OrientConfidence keep the source's values
            // instead of the initial ones.
            IntPtr _native = LibLeptonica.PixCopy(Ppix);
            PixProcessing _ret = new PixProcessing(_native);

            // Duplicate custom properties as well
            _ret.Origin = Origin;
            _ret.BoundingRectangle = BoundingRectangle;
            _ret.Height = Height;
            _ret.Width = Width;
            _ret.BoundingBox = BoundingBox;
            _ret.SamplesPerComponent = SamplesPerComponent;
            _ret.ImageWidth = ImageWidth;
            _ret.ImageHeight = ImageHeight;
            _ret.OrientConfidence = OrientConfidence;
            _ret.BitDepth = BitDepth;
            _ret.TextRotation = TextRotation;
            _ret.ScaleFactor = ScaleFactor;
            _ret.Text = Text;
            // The resolutions are written straight into the new native image, not into managed
            // fields.
            _ret.ResolutionX = ResolutionX;
            _ret.ResolutionY = ResolutionY;
            return _ret;
        }

        /// <summary>
        /// Binarizes the 8 bpp image with an adaptive Otsu threshold.
        /// </summary>
        /// <param name="sizeX">Tile width, at least 16.</param>
        /// <param name="sizeY">Tile height, at least 16.</param>
        /// <param name="smoothX">Horizontal smoothing.</param>
        /// <param name="smoothY">Vertical smoothing.</param>
        /// <param name="scoreFraction">Fraction of the maximum score.</param>
        public void BinarizeOtsu(int sizeX, int sizeY, int smoothX, int smoothY, float scoreFraction)
        {
            Require.True(BitDepth == 8, StringTable.Get(29391));
            Require.Argument(StringTable.Get(29498), sizeX >= 16, StringTable.Get(29501));
            Require.Argument(StringTable.Get(29554), sizeY >= 16, StringTable.Get(29562));

            IntPtr _threshold, _binary;
            int _result = LibLeptonica.PixOtsuAdaptiveThreshold(Ppix, sizeX, sizeY, smoothX, smoothY, scoreFraction, out _threshold, out _binary);
            // The threshold image is freed before the result code is checked, so it is released on
            // failure too.
            if (_threshold != System.IntPtr.Zero)
            {
                LibLeptonica.PixDestroy(ref _threshold);
            }

            // Leptonica reports failure as 1. The binary output is not used in that case.
            if (_result == 1)
            {
                throw new DynamicTesseractException(StringTable.Get(29618));
            }

            // A 1 bpp result is expanded back to 8 bpp, so the instance is still 8 bpp after
            // binarization. The 1 bpp image is freed once the expanded copy exists.
            if (LibLeptonica.PixGetDepth(new HandleRef(this, _binary)) == 1)
            {
                IntPtr _gray = ConvertBinaryToGray(_binary);
                if (_binary != System.IntPtr.Zero)
                {
                    LibLeptonica.PixDestroy(ref _binary);
                }

                InitializePix(_gray);
                return;
            }

            InitializePix(_binary);
        }

        /// <summary>
        /// Converts a 1 bpp native image to 8 bpp.
        /// </summary>
        /// <param name="pix">The native image.</param>
        /// <returns>The converted native image.</returns>
        private IntPtr ConvertBinaryToGray(IntPtr pix)
        {
            // If the generic conversion returns zero, a direct 1-to-8 expansion is tried. In that
            // expansion unset bits take uint.MaxValue and set bits take 0, so foreground comes out
            // dark.
            IntPtr _converted = LibLeptonica.PixConvertTo8(new HandleRef(this, pix), false);
            if (_converted == System.IntPtr.Zero)
            {
                IntPtr _expanded = LibLeptonica.PixConvert1To8(
                    new HandleRef(this, System.IntPtr.Zero),
                    new HandleRef(this, pix),
                    uint.MaxValue,
                    0u);
                if (_expanded == System.IntPtr.Zero)
                {
                    // The message reports this instance's BitDepth, not the depth of pix.
                    throw new DynamicTesseractException(string.Format(StringTable.Get(29659), BitDepth));
                }

                return _expanded;
            }

            return _converted;
        }

        /// <summary>
        /// Binarizes the 8 bpp image with the Sauvola method.
        /// </summary>
        /// <param name="windowHalfSize">Half size of the local window, at least 2.</param>
        /// <param name="factor">Sauvola factor, not negative.</param>
        /// <param name="addBorder">Whether a border is added before processing.</param>
        /// <returns>A new instance holding the binarized image.</returns>
        public PixProcessing BinarizeSauvola(int windowHalfSize, float factor, bool addBorder)
        {
            Require.True(BitDepth == 8, StringTable.Get(28690));
            Require.True(ImageColormap == null, StringTable.Get(28715));
            Require.Argument(StringTable.Get(28786), windowHalfSize >= 2, StringTable.Get(28793));

            // Integer division bounds the half-size by the smaller side. For a 100 × 60 image,
            // min((100 - 3) / 2, (60 - 3) / 2) = min(48, 28) = 28, so windowHalfSize must lie in
            // 2..27. An image narrower or shorter than 8 pixels gives at most 2, so no value
            // passes.
            int _maxSize = Math.Min((ImageWidth - 3) / 2, (ImageHeight - 3) / 2);
            Require.ArgumentFormat(StringTable.Get(28786), windowHalfSize < _maxSize, StringTable.Get(28851), _maxSize);
            Require.Argument(StringTable.Get(28927), factor >= 0f, StringTable.Get(28967));

            IntPtr _mean, _deviation, _threshold, _binary;
            // Leptonica allocates the mean, deviation and threshold images as well. They are freed
            // here even when the call reports failure, and only the binary result is kept.
            int _result = LibLeptonica.PixSauvolaBinarize(Ppix, windowHalfSize, factor, addBorder ? 1 : 0, out _mean, out _deviation, out _threshold, out _binary);
            if (_mean != System.IntPtr.Zero)
            {
                LibLeptonica.PixDestroy(ref _mean);
            }

            if (_deviation != System.IntPtr.Zero)
            {
                LibLeptonica.PixDestroy(ref _deviation);
            }

            if (_threshold != System.IntPtr.Zero)
            {
                LibLeptonica.PixDestroy(ref _threshold);
            }

            if (_result == 1)
            {
                throw new DynamicTesseractException(StringTable.Get(29054));
            }

            // The result goes into a new instance, and this instance is left unchanged, unlike
            // BinarizeOtsu.
            return new PixProcessing(_binary);
        }

        /// <summary>
        /// Binarizes the 8 bpp image with the tiled Sauvola method.
        /// </summary>
        /// <param name="windowHalfSize">Half size of the local window, at least 2.</param>
        /// <param name="factor">Sauvola factor, not negative.</param>
        /// <param name="tilesX">Number of horizontal tiles.</param>
        /// <param name="tilesY">Number of vertical tiles.</param>
        /// <returns>A new instance holding the binarized image.</returns>
        public PixProcessing BinarizeSauvolaTiled(int windowHalfSize, float factor, int tilesX, int tilesY)
        {
            Require.True(BitDepth == 8, StringTable.Get(29060));
            Require.True(ImageColormap == null, StringTable.Get(29089));
            Require.Argument(StringTable.Get(29133), windowHalfSize >= 2, StringTable.Get(29175));

            // Same bound as in BinarizeSauvola. tilesX and tilesY are passed on without any check
            // here.
            int _maxSize = Math.Min((ImageWidth - 3) / 2, (ImageHeight - 3) / 2);
            Require.ArgumentFormat(StringTable.Get(29133), windowHalfSize < _maxSize, StringTable.Get(32288), _maxSize);
            Require.Argument(StringTable.Get(32360), factor >= 0f, StringTable.Get(32408));

            IntPtr _threshold, _binary;
            int _result = LibLeptonica.PixSauvolaBinarizeTiled(Ppix, windowHalfSize, factor, tilesX, tilesY, out _threshold, out _binary);
            if (_threshold != System.IntPtr.Zero)
            {
                LibLeptonica.PixDestroy(ref _threshold);
            }

            if (_result == 1)
            {
                throw new DynamicTesseractException(StringTable.Get(32417));
            }

            return new PixProcessing(_binary);
        }

        /// <summary>
        /// Converts a 32 bpp image to grayscale with the given channel weights.
        /// Images of another depth are left unchanged.
        /// </summary>
        /// <param name="redWeight">Weight of the red channel.</param>
        /// <param name="greenWeight">Weight of the green channel.</param>
        /// <param name="blueWeight">Weight of the blue channel.</param>
        public void ConvertToGray(float redWeight, float greenWeight, float blueWeight)
        {
            // Images that are not 32 bpp return without error, unlike MaskColorPixels, which
            // throws.
            if (BitDepth != 32)
            {
                return;
            }

            Require.True(BitDepth == 32, StringTable.Get(32450));
            Require.Argument(StringTable.Get(32536), redWeight >= 0f, StringTable.Get(32540));
            Require.Argument(StringTable.Get(32581), greenWeight >= 0f, StringTable.Get(32585));
            Require.Argument(StringTable.Get(32654), blueWeight >= 0f, StringTable.Get(32690));

            // All-zero weights, as passed by the parameterless overload, let Leptonica apply its
            // own default weighting.
            IntPtr _native = LibLeptonica.PixConvertRGBToGray(Ppix, redWeight, greenWeight, blueWeight);
            if (_native == System.IntPtr.Zero)
            {
                throw new DynamicTesseractException(StringTable.Get(32767));
            }

            InitializePix(_native);
        }

        /// <summary>
        /// Creates a mask over the colour pixels of a 32 bpp image.
        /// </summary>
        /// <param name="distance">Minimum distance, at least 1.</param>
        /// <param name="threshold">Colour threshold.</param>
        /// <returns>A new instance holding the mask.</returns>
        public PixProcessing MaskColorPixels(int distance = 1, int threshold = 180)
        {
            // Throws for depths other than 32. The mask is returned as a new instance, and this
            // image is left unchanged.
            if (BitDepth != 32)
            {
                throw new DynamicTesseractException(StringTable.Get(31775));
            }

            Require.True(BitDepth == 32, StringTable.Get(31800));
            Require.Argument(StringTable.Get(31819), distance >= 1, StringTable.Get(31864));
            Require.Argument(StringTable.Get(31875), threshold >= 0 || threshold <= ConstantTable.Int(112), StringTable.Get(31920));

            IntPtr _native = LibLeptonica.PixMaskOverColorPixels(Ppix, distance, threshold);
            if (_native == System.IntPtr.Zero)
            {
                throw new DynamicTesseractException(StringTable.Get(31998));
            }

            return new PixProcessing(_native);
        }

        /// <summary>
        /// Converts a 32 bpp image to grayscale with default channel weights.
        /// </summary>
        public void ConvertToGray()
        {
            ConvertToGray(0f, 0f, 0f);
        }

        /// <summary>
        /// Deskews the image within the given sweep range.
        /// </summary>
        /// <param name="sweepRange">The sweep range.</param>
        /// <param name="angle">The detected skew angle.</param>
        /// <param name="confidence">The confidence of the detected angle.</param>
        public void DeskewInRange(int sweepRange, out float angle, out float confidence)
        {
            IntPtr _native;
            float _angle, _confidence;
            // Zero for every setting except sweepRange lets Leptonica use its own defaults. The
            // detected angle is added to TextRotation before the image is swapped.
            _native = LibLeptonica.PixDeskewGeneral(Ppix, 0, sweepRange, 0f, 0, 0, out _angle, out _confidence);
            angle = _angle;
            confidence = _confidence;
            if (_native == System.IntPtr.Zero)
            {
                throw new DynamicTesseractException(StringTable.Get(31437));
            }

            TextRotation += angle;
            InitializePix(_native);
        }

        /// <summary>
        /// Dilates the image.
        /// </summary>
        public void Dilate()
        {
            HandleRef _sel = new HandleRef(this, System.IntPtr.Zero);
            IntPtr _native = LibLeptonica.PixDilate(new HandleRef(this, System.IntPtr.Zero), Ppix, _sel);
            if (_native == System.IntPtr.Zero)
            {
                throw new DynamicTesseractException(StringTable.Get(32027));
            }

            InitializePix(_native);
        }

        /// <summary>
        /// Dilates the image with a square brick.
        /// </summary>
        /// <param name="size">Size of the brick.</param>
        public void DilateBrick(int size)
        {
            // The brick is size × size.
            IntPtr _native = LibLeptonica.PixMorphBrick(Ppix, DynamicTesseract.MorphOperator.Dilate, size, size);
            if (_native == System.IntPtr.Zero)
            {
                throw new DynamicTesseractException(StringTable.Get(32032));
            }

            InitializePix(_native);
        }

        /// <summary>
        /// Erodes the image.
        /// </summary>
        public void Erode()
        {
            HandleRef _sel = new HandleRef(this, System.IntPtr.Zero);
            IntPtr _native = LibLeptonica.PixErode(new HandleRef(this, System.IntPtr.Zero), Ppix, _sel);
            if (_native == System.IntPtr.Zero)
            {
                throw new DynamicTesseractException(StringTable.Get(32074));
            }

            InitializePix(_native);
        }

        /// <summary>
        /// Inverts the image, then erodes it with a square brick.
        /// </summary>
        /// <param name="size">Size of the brick.</param>
        public void ErodeBrick(int size)
        {
            // The image is inverted before eroding. The inversion stays in place if the erosion
            // then fails, and a 32 bpp image is not inverted at all.
            Invert();
            IntPtr _native = LibLeptonica.PixMorphBrick(Ppix, DynamicTesseract.MorphOperator.Erode, size, size);
            if (_native == System.IntPtr.Zero)
            {
                throw new DynamicTesseractException(StringTable.Get(32110));
            }

            InitializePix(_native);
        }

        /// <summary>
        /// Opens the image with a square brick.
        /// </summary>
        /// <param name="size">Size of the brick.</param>
        public void OpenBrick(int size)
        {
            IntPtr _native = LibLeptonica.PixMorphBrick(Ppix, DynamicTesseract.MorphOperator.Open, size, size);
            if (_native == System.IntPtr.Zero)
            {
                throw new DynamicTesseractException(StringTable.Get(32168));
            }

            InitializePix(_native);
        }

        /// <summary>
        /// Closes the image with a square brick.
        /// </summary>
        /// <param name="size">Size of the brick.</param>
        public void CloseBrick(int size)
        {
            IntPtr _native = LibLeptonica.PixMorphBrick(Ppix, DynamicTesseract.MorphOperator.Close, size, size);
            if (_native == System.IntPtr.Zero)
            {
                throw new DynamicTesseractException(StringTable.Get(32204));
            }

            InitializePix(_native);
        }

        /// <summary>
        /// Scales the image by the given factor.
        /// </summary>
        /// <param name="factor">The scale factor.</param>
        /// <param name="scaleBoundingRectangle">Whether the bounding rectangle is scaled too.</param>
        public void Scale(float factor, bool scaleBoundingRectangle)
        {
            // ScaleFactor is multiplied before the native call, so it already holds the new
            // product if the call fails and throws. Scale(2) followed by Scale(0.5) restores it.
            ScaleFactor *= factor;
            IntPtr _native = LibLeptonica.PixScale(Ppix, factor, factor);
            if (_native == System.IntPtr.Zero)
            {
                throw new InvalidOperationException(StringTable.Get(31252));
            }

            InitializePix(_native);
            // The casts truncate toward zero. X = 15 with factor 0.5 becomes 7, so repeated
            // scaling can drift the rectangle by a pixel. Width and Height keep their old values.
            // Only ImageWidth and ImageHeight follow the new image.
            if (scaleBoundingRectangle && BoundingRectangle is object)
            {
                EvtaLiaware.Drawing.Rectangle _scaled = new EvtaLiaware.Drawing.Rectangle(
                    (int)(BoundingRectangle.X * factor),
                    (int)(BoundingRectangle.Y * factor),
                    (int)(BoundingRectangle.Width * factor),
                    (int)(BoundingRectangle.Height * factor),
                    EvtaLiaware.Drawing.MeasurementUnits.Pixels);
                BoundingRectangle = _scaled;
            }
        }

        /// <summary>
        /// Cleans the image background with a sequence of thresholding
        /// and masking operations.
        /// </summary>
        public void PixThresholdTransform()
        {
            IntPtr _pix1 = System.IntPtr.Zero;
            IntPtr _pix2 = System.IntPtr.Zero;
            IntPtr _pix3 = System.IntPtr.Zero;
            IntPtr _pix4 = System.IntPtr.Zero;
            IntPtr _pix5 = System.IntPtr.Zero;
            IntPtr _pix6 = System.IntPtr.Zero;
            IntPtr _pix7 = System.IntPtr.Zero;
            IntPtr _pix8 = System.IntPtr.Zero;
            IntPtr _pix9 = System.IntPtr.Zero;
            float _lowValue, _highValue;
            try
            {
                _pix1 = LibLeptonica.PixConvertTo1(Ppix, ConstantTable.Int(117));
                LibLeptonica.PixGetRange(new HandleRef(this, _pix1), out _lowValue, out _highValue);
                // The threshold comes from the range of the binary _pix1, but it is applied to the
                // original image, not to _pix1.
                _pix2 = LibLeptonica.PixThresholdGray(Ppix, ConstantTable.Float(12) * _lowValue, (byte)ConstantTable.Int(112));
                _pix3 = LibLeptonica.PixCloseGray(new HandleRef(this, _pix2), ConstantTable.Int(118), 1);
                _pix4 = LibLeptonica.PixOpenGray(new HandleRef(this, _pix3), 1, ConstantTable.Int(14));
                _pix5 = LibLeptonica.PixThresholdToValue(new HandleRef(this, System.IntPtr.Zero), new HandleRef(this, _pix4), ConstantTable.Int(119), ConstantTable.Int(112));
                _pix6 = LibLeptonica.PixThresholdToValue(new HandleRef(this, System.IntPtr.Zero), new HandleRef(this, _pix5), ConstantTable.Int(16), 0);
                // _pix7 must be taken from _pix6 before the in-place invert on the next line.
                // _pix8 below uses the inverted _pix6, so swapping these two lines changes both
                // masks.
                _pix7 = LibLeptonica.PixConvertTo1(new HandleRef(this, _pix6), ConstantTable.Int(119));
                LibLeptonica.PixInvert(new HandleRef(this, _pix6), new HandleRef(this, _pix6)); // invert
                _pix8 = LibLeptonica.PixAnd(new HandleRef(this, System.IntPtr.Zero), new HandleRef(this, _pix2), new HandleRef(this, _pix6));
                _pix9 = LibLeptonica.PixSelectComponents(new HandleRef(this, _pix8), 1, ConstantTable.Int(68));
                // Writes _pix9 into _pix8 in place wherever _pix7 is set. No new image is created.
                LibLeptonica.PixCombineMasked(new HandleRef(this, _pix8), new HandleRef(this, _pix9), new HandleRef(this, _pix7));
                // The zero check comes only after every step has run, so a zero from an earlier
                // step is passed on into the later native calls.
                if (_pix8 == System.IntPtr.Zero)
                {
                    throw new DynamicTesseractException(StringTable.Get(31244));
                }

                // _pix8 is handed over here and is left out of the finally block below, because
                // the instance now owns it.
                InitializePix(_pix8);
            }
            finally
            {
                if (_pix1 != System.IntPtr.Zero)
                {
                    LibLeptonica.PixDestroy(ref _pix1);
                }

                if (_pix2 != System.IntPtr.Zero)
                {
                    LibLeptonica.PixDestroy(ref _pix2);
                }

                if (_pix3 != System.IntPtr.Zero)
                {
                    LibLeptonica.PixDestroy(ref _pix3);
                }

                if (_pix4 != System.IntPtr.Zero)
                {
                    LibLeptonica.PixDestroy(ref _pix4);
                }

                if (_pix5 != System.IntPtr.Zero)
                {
                    LibLeptonica.PixDestroy(ref _pix5);
                }

                if (_pix6 != System.IntPtr.Zero)
                {
                    LibLeptonica.PixDestroy(ref _pix6);
                }

                if (_pix7 != System.IntPtr.Zero)
                {
                    LibLeptonica.PixDestroy(ref _pix7);
                }

                if (_pix9 != System.IntPtr.Zero)
                {
                    LibLeptonica.PixDestroy(ref _pix9);
                }
            }
        }

        /// <summary>
        /// Removes the pixels matching a structuring element pattern.
        /// </summary>
        /// <param name="selDefinition">
        /// The pattern of the structuring element, e.g. <see cref="SelPattern4x4"/>.
        /// </param>
        /// <param name="size">The size of the removal brick.</param>
        public void RemovePattern(string selDefinition, int size)
        {
            IntPtr _normalized, _gamma, _binary, _matches, _dilated, _remaining, _result, _sel, _brick;
            if (BitDepth == 8)
            {
                // Background normalisation runs on 8 bpp input only. Other depths are converted
                // first.
                _normalized = LibLeptonica.PixBackgroundNormFlex(
                    Ppix,
                    ConstantTable.Int(15),
                    ConstantTable.Int(15),
                    1,
                    1,
                    ConstantTable.Int(36));
            }
            else
            {
                // The temporary 8 bpp copy is freed as soon as the background normalisation has
                // used it.
                IntPtr _pix8 =
                    LibLeptonica.PixConvertTo8(Ppix, ImageColormap != null);
                if (_pix8 == System.IntPtr.Zero)
                {
                    throw new DynamicTesseractException(string.Format(StringTable.Get(31323), BitDepth));
                }

                _normalized = LibLeptonica.PixBackgroundNormFlex(
                    new HandleRef(this, _pix8),
                    ConstantTable.Int(15),
                    ConstantTable.Int(15),
                    1,
                    1,
                    ConstantTable.Int(36));
                LibLeptonica.PixDestroy(ref _pix8);
            }

            _gamma = LibLeptonica.PixGammaTrcMasked(
                new HandleRef(this, System.IntPtr.Zero),
                new HandleRef(this, _normalized),
                new HandleRef(this, System.IntPtr.Zero),
                ConstantTable.Float(5),
                ConstantTable.Int(31),
                ConstantTable.Int(120));
            // The table threshold used here is the same one ConvertToBinary uses.
            _binary = LibLeptonica.PixConvertTo1(
                new HandleRef(this, _gamma), ConstantTable.Int(34));
            // The structuring element is (size + 2) pixels square, so selDefinition must hold
            // exactly (size + 2)² characters. With size 2 that is 4 × 4 = 16, matching
            // SelPattern4x4. With size 3 it is 5 × 5 = 25, matching SelPattern5x5.
            _sel =
                LibLeptonica.SelCreateFromString(selDefinition, size + 2, size + 2, StringTable.Get(31386) + size.ToString());
            _matches = LibLeptonica.PixHitMissTransform(
                new HandleRef(this, System.IntPtr.Zero),
                new HandleRef(this, _binary),
                new HandleRef(this, _sel));
            _brick =
                LibLeptonica.SelCreateBrick(
                    size,
                    size, 0, 0, DynamicTesseract.SelType.Closing);
            _dilated = LibLeptonica.PixDilate(
                new HandleRef(this, System.IntPtr.Zero),
                new HandleRef(this, _matches),
                new HandleRef(this, _brick));
            // Removes the hit-miss matches, grown by the size × size brick, from the binary image.
            // Pixels outside the grown matches are kept.
            _remaining = LibLeptonica.PixSubtract(
                new HandleRef(this, System.IntPtr.Zero),
                new HandleRef(this, _binary),
                new HandleRef(this, _dilated));
            // The result is always 32 bpp, whatever the depth on entry, so methods that require 8
            // bpp reject this instance afterwards.
            _result = LibLeptonica.PixConvertToDepth(
                new HandleRef(this, _remaining),
                32,
                1);

            // Every intermediate is freed before the result is checked, so a failed final
            // conversion throws without holding any of them.
            LibLeptonica.SelDestroy(ref _sel);
            LibLeptonica.SelDestroy(ref _brick);
            LibLeptonica.PixDestroy(ref _normalized);
            LibLeptonica.PixDestroy(ref _gamma);
            LibLeptonica.PixDestroy(ref _binary);
            LibLeptonica.PixDestroy(ref _matches);
            LibLeptonica.PixDestroy(ref _dilated);
            LibLeptonica.PixDestroy(ref _remaining);

            if (_result == System.IntPtr.Zero)
            {
                throw new DynamicTesseractException(StringTable.Get(31362));
            }

            InitializePix(_result);
        }

        /// <summary>
        /// Deskews the image with default settings.
        /// </summary>
        public void Deskew()
        {
            DynamicTesseract.Scew _scew;
            // The detected skew is discarded.
            Deskew(2, out _scew);
        }

        /// <summary>
        /// Deskews the image with the default sweep.
        /// </summary>
        /// <param name="reduction">The search reduction factor.</param>
        /// <param name="scew">The detected skew.</param>
        public void Deskew(int reduction, out DynamicTesseract.Scew scew)
        {
            // This path does not add the detected angle to TextRotation, unlike DeskewInRange.
            Deskew(DynamicTesseract.ScewSweep.Default, reduction, ConstantTable.Int(121), out scew);
        }

        /// <summary>
        /// Deskews the image.
        /// </summary>
        /// <param name="sweep">The sweep settings.</param>
        /// <param name="reduction">The search reduction factor.</param>
        /// <param name="threshold">The binarization threshold.</param>
        /// <param name="scew">The detected skew.</param>
        public void Deskew(DynamicTesseract.ScewSweep sweep, int reduction, int threshold, out DynamicTesseract.Scew scew)
        {
            float _angle, _confidence;
            IntPtr _native = LibLeptonica.PixDeskewGeneral(Ppix, sweep.Reduction, sweep.Range, sweep.Delta, reduction, threshold, out _angle, out _confidence);
            if (_native == System.IntPtr.Zero)
            {
                throw new DynamicTesseractException(StringTable.Get(31437));
            }

            scew = new DynamicTesseract.Scew(_angle, _confidence);
            InitializePix(_native);
        }

        /// <summary>
        /// Performs rotation about the center of the image.
        /// Multiples of a quarter turn use an orthogonal rotation.
        /// </summary>
        /// <param name="degreesClockwiseRotation">
        /// The angle in degrees to rotate.
        /// </param>
        /// <param name="method">
        /// The type of rotation method to use.
        /// </param>
        /// <param name="fill">
        /// Type of filling to use to fill regions outside of the original image boundaries.
        /// </param>
        /// <param name="width">
        /// The resulting image width; the current width when not given.
        /// </param>
        /// <param name="height">
        /// The resulting image height; the current height when not given.
        /// </param>
        /// <exception cref="LeptonicaException">
        /// The rotation failed.
        /// </exception>
        public void RotateClockwise(float degreesClockwiseRotation, DynamicTesseract.RotationMethod method = DynamicTesseract.RotationMethod.AreaMap , DynamicTesseract.RotationFill fill = DynamicTesseract.RotationFill.White, int? width = null, int? height = null)
        {
            if (width == null)
            {
                width = ImageWidth;
            }

            if (height == null)
            {
                height = ImageHeight;
            }

            // Angles below the tolerance return without any change. The width and height defaults
            // above are filled in even then.
            if (Math.Abs(degreesClockwiseRotation) < ConstantTable.Float(13))
            {
                return;
            }

            IntPtr _native;

            double _d = ConstantTable.Float(4) * degreesClockwiseRotation / ConstantTable.Double(8);

            // The orthogonal path is taken only when _d lies just above a whole number. A value
            // like 0.9999 gives 0.9999 - 0 = 0.9999 and goes to the general rotation. The
            // quarter-turn count is floored and wrapped into 0..3.
            if (Math.Abs(_d - Math.Floor(_d)) < ConstantTable.Double(36))
            {
                _native = LibLeptonica.PixRotateOrth(
                    Ppix,
                    (((int)Math.Floor(_d) % 4) + 4) % 4);
            }
            else
            {
                _native = LibLeptonica.PixRotate(
                    Ppix,
                    degreesClockwiseRotation,
                    method,
                    fill,
                    width.Value,
                    height.Value);
            }

            if (_native == System.IntPtr.Zero)
            {
                throw new LeptonicaException(StringTable.Get(31464));
            }

            // TextRotation changes only after a successful rotation, unlike ScaleFactor in Scale.
            TextRotation += (float)(degreesClockwiseRotation * ConstantTable.Double(10));

            InitializePix(_native);
        }

        /// <summary>
        /// Performs a rotation by 90 degrees.
        /// </summary>
        /// <param name="direction">
        /// Positive for clockwise, otherwise counter-clockwise.
        /// </param>
        /// <exception cref="LeptonicaException">
        /// The rotation failed.
        /// </exception>
        public void RotateClockwise90(int direction)
        {
            IntPtr _native = LibLeptonica.PixRotate90(
                Ppix,
                direction);
            if (_native == System.IntPtr.Zero)
            {
                throw new LeptonicaException(StringTable.Get(31528));
            }

            // Zero and negative directions both subtract from TextRotation.
            if (direction > 0x0)
            {
                TextRotation += ConstantTable.Double(14);
            }
            else
            {
                TextRotation -= ConstantTable.Double(14);
            }

            InitializePix(_native);
        }

        /// <summary>
        /// Inverts the image; 32 bpp images are left unchanged.
        /// </summary>
        public void Invert()
        {
            // 32 bpp images return silently, so callers cannot rely on the image being inverted.
            if (BitDepth == 32)
            {
                return;
            }

            IntPtr _native = LibLeptonica.PixInvertImage(Ppix);
            if (_native == System.IntPtr.Zero)
            {
                throw new DynamicTesseractException(StringTable.Get(31555));
            }

            InitializePix(_native);
        }

        /// <summary>
        /// Converts a Pix of any depth to a binary Pix,
        /// going through 8 bpp when needed.
        /// </summary>
        /// <returns>
        /// A reference to the converted Pix.
        /// </returns>
        public IntPtr ConvertToBinary()
        {
            IntPtr _pix8 = IntPtr.Zero;
            try
            {
                if (BitDepth != 8)
                {
                    // The temporary 8 bpp image is freed in finally after the binary result has
                    // been taken from it. The caller owns the returned pointer and must destroy
                    // it.
                    _pix8 = LibLeptonica.PixConvertTo8(Ppix, ImageColormap != null);
                    var _native =
                        LibLeptonica.PixConvertTo1(
                            new HandleRef(this, _pix8),
                            ConstantTable.Int(34));
                    return _native;
                }

                {
                    var _native = LibLeptonica.PixConvertTo1(
                            Ppix,
                            ConstantTable.Int(34));
                    return _native;
                }
            }
            finally
            {
                if (_pix8 != System.IntPtr.Zero)
                {
                    LibLeptonica.PixDestroy(ref _pix8);
                }
            }
        }

        /// <summary>
        /// Detects the orientation of the text in the image.
        /// </summary>
        /// <returns>
        /// The detected rotation angle, or -1 when it could not be determined.
        /// </returns>
        public int DetectOrientation()
        {
            int _angle = -1;
            // The binary copy is destroyed in finally whether detection succeeds or not. A zero
            // result from the conversion makes the detection fail, and that failure is logged.
            IntPtr _binary = ConvertToBinary();
            try
            {
                float _upConfidence, _leftConfidence;
                if (LibLeptonica.PixOrientDetect(new HandleRef(this, _binary), out _upConfidence, out _leftConfidence) == 0)
                {
                    int _orientation;
                    // Zero limits leave the minimum confidences to Leptonica's defaults. Any
                    // orientation code outside 1..4 maps to -1.
                    if (LibLeptonica.MakeOrientDecision(_upConfidence, _leftConfidence, out _orientation, 0f, 0f, 0) == 0)
                    {
                        switch (_orientation)
                        {
                            case 1:
                                _angle = 0;
                                break;
                            case 2:
                                _angle = ConstantTable.Int(33);
                                break;
                            case 3:
                                _angle = ConstantTable.Int(34);
                                break;
                            case 4:
                                _angle = ConstantTable.Int(35);
                                break;
                            default:
                                _angle = -1;
                                break;
                        }
                    }
                    else
                    {
                        EvtaLiaware.Logger.Log(string.Format(StringTable.Get(31596), _upConfidence, _leftConfidence), (ConsoleColor)ConstantTable.Int(8));
                    }
                }
                else
                {
                    EvtaLiaware.Logger.Log(StringTable.Get(31660), (ConsoleColor)ConstantTable.Int(8));
                }
            }
            finally
            {
                if (_binary != System.IntPtr.Zero)
                {
                    LibLeptonica.PixDestroy(ref _binary);
                }
            }

            return _angle;
        }

        /// <summary>
        /// Releases the native image.
        /// </summary>
        /// <param name="disposing">Whether called from managed code.</param>
        public override void Dispose(bool disposing)
        {
            // disposing is ignored, so the finalizer and an explicit Dispose release the image the
            // same way. Zeroing the handle makes a second call a no-op.
            IntPtr _native = Ppix.Handle;
            if (_native != System.IntPtr.Zero)
            {
                LibLeptonica.PixDestroy(ref _native);
            }

            Ppix = new HandleRef(this, System.IntPtr.Zero);
        }
    }
}

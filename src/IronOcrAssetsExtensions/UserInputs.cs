/*
 * Gathers images from file paths, streams, byte arrays, bitmaps, PDFs, TIFFs and other instances
 * into an ordered list of PageEntry records. Each record owns one ImageBuffer plus an optional
 * crop area, any PDF text and a running scale factor. The constructors and the AddImage methods
 * all feed AddSource, which dispatches on the runtime type and calls itself again: a stream
 * becomes bytes, and bytes are sniffed by signature and sent to PDF rasterization, multi-frame
 * loading or a plain buffer load. The filter methods replace each entry's image in place, dispose
 * the old buffer and return this so calls can be chained. GetPreparedEntries normalizes DPI and
 * requires at least one entry before it hands back the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using ImageMagick;
using IronOcr.Exceptions;
using IronPdf.Pdfium;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Accepts user inputs containing input PDF Document, Image or Bitmap in different formats.
    /// </summary>
    internal sealed partial class UserInputs : IDisposable
    {
        /// <summary>
        /// Set by the first Dispose call, so a later call, including the one from the finalizer,
        /// returns at once instead of disposing the buffers a second time.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Thin wrapper over InputIdenitifierInternal; WithIdentifier is the chained way to set it
        /// and turns null into an empty string.
        /// </summary>
        public string SourceIdenfitier
        {
            get => InputIdenitifierInternal;
            set => InputIdenitifierInternal = value;
        }
        /// <summary>
        /// Images whose lowest resolution is above this DPI are not rescaled.
        /// </summary>
        public int? DpiValue = Constants.Int(2345);
        /// <summary>
        /// Resolution in DPI used to render PDF pages and to which images are rescaled.
        /// </summary>
        public int ContentDensity = Constants.Int(2293);

        /// <summary>
        /// Starts empty, so a fresh instance has a non-null identifier even if it is never set.
        /// </summary>
        private string InputIdenitifierInternal = "";

        /// <summary>
        /// Order here is page order: Page.PageIndex is this list's IndexOf, and filters swap
        /// entry.Image on the same PageEntry objects, so Page wrappers handed out earlier still see
        /// the current image.
        /// </summary>
        internal List<PageEntry> Images = new List<PageEntry>();

        /// <summary>
        /// Every other constructor chains here with an empty array, so the installation,
        /// working-directory and license setup always runs before any input is loaded. A null array
        /// is skipped, and each element goes through AddSource with no crop area.
        /// </summary>
        public UserInputs(params object[] images)
        {
            Installation.Initialize();
            // Path.GetFullPath resolves the name against the process's current directory, so the
            // working directory depends on where the host was started.
            RuntimePaths.WorkingDirectory = Path.GetFullPath(LicenseChecker.ProjectName);
            LicenseChecker.Initialize();
            if (images != null)
                AddImages(images);
        }

        /// <summary>
        /// The file's extension decides the route in AddSource: .pdf is rasterized, .tif/.tiff is
        /// split into frames, and anything else is loaded as a single image.
        /// </summary>
        public UserInputs(string filePath) : this(new object[0])
        {
            AddSource(filePath, null);
        }

        public UserInputs(string filePath, Rectangle Cropping) : this(new object[0])
        {
            AddSource(filePath, Cropping);
        }

        /// <summary>
        /// IEnumerable&lt;string&gt; converts to IEnumerable&lt;object&gt; through covariance, so
        /// each path goes through AddSource exactly as the single-path constructor would send it.
        /// </summary>
        public UserInputs(IEnumerable<string> filePaths) : this(new object[0])
        {
            AddImages(filePaths);
        }

        /// <summary>
        /// The same crop rectangle is attached to every file in the sequence and to every page or
        /// frame each file expands into.
        /// </summary>
        public UserInputs(IEnumerable<string> filePaths, Rectangle Cropping)
            : this(new object[0])
        {
            AddImages(filePaths, Cropping);
        }

        /// <summary>
        /// Bytes are classified by their leading signature, not by any name, so PDF and multi-frame
        /// data in a byte array are recognized as such.
        /// </summary>
        public UserInputs(byte[] filePath) : this(new object[0])
        {
            AddSource(filePath, null);
        }

        public UserInputs(byte[] filePath, Rectangle Cropping) : this(new object[0])
        {
            AddSource(filePath, Cropping);
        }

        public UserInputs(IEnumerable<byte[]> filePaths) : this(new object[0])
        {
            AddImages(filePaths);
        }

        public UserInputs(IEnumerable<byte[]> filePath, Rectangle Cropping)
            : this(new object[0])
        {
            AddImages(filePath, Cropping);
        }

        /// <summary>
        /// The stream is copied into memory from its current position and then handled as a byte
        /// array; the caller keeps ownership and must close it.
        /// </summary>
        public UserInputs(Stream filePath) : this(new object[0])
        {
            AddSource(filePath, null);
        }

        public UserInputs(Stream filePath, Rectangle Cropping) : this(new object[0])
        {
            AddSource(filePath, Cropping);
        }

        public UserInputs(IEnumerable<Stream> filePaths) : this(new object[0])
        {
            AddImages(filePaths);
        }

        public UserInputs(IEnumerable<Stream> filePaths, Rectangle Cropping)
            : this(new object[0])
        {
            AddImages(filePaths, Cropping);
        }

        /// <summary>
        /// The bitmap is copied into a new buffer, so the caller may dispose it once the
        /// constructor returns.
        /// </summary>
        public UserInputs(Bitmap filePath) : this(new object[0])
        {
            AddSource(filePath, null);
        }

        public UserInputs(Bitmap filePath, Rectangle Cropping) : this(new object[0])
        {
            AddSource(filePath, Cropping);
        }

        public UserInputs(IEnumerable<Bitmap> filePaths) : this(new object[0])
        {
            AddImages(filePaths);
        }

        public UserInputs(IEnumerable<Bitmap> filePaths, Rectangle Cropping)
            : this(new object[0])
        {
            AddImages(filePaths, Cropping);
        }

        public UserInputs(Image filePath) : this(new object[0])
        {
            AddSource(filePath, null);
        }

        public UserInputs(Image filePath, Rectangle Cropping) : this(new object[0])
        {
            AddSource(filePath, Cropping);
        }

        public UserInputs(IEnumerable<Image> filePaths) : this(new object[0])
        {
            AddImages(filePaths);
        }

        public UserInputs(IEnumerable<Image> filePaths, Rectangle Cropping)
            : this(new object[0])
        {
            AddImages(filePaths, Cropping);
        }

        /// <summary>
        /// The rectangle comes first so that the params array can take any mix of supported
        /// objects; all of them share this one crop area.
        /// </summary>
        public UserInputs(Rectangle imgSource, params object[] Obj)
            : this(new object[0])
        {
            AddImages(Obj, imgSource);
        }

        /// <summary>
        /// The file stream is closed when this returns, which works because every requested page
        /// has already been rendered to a bitmap and converted. A null dpi, like 0 in the other
        /// overloads, falls back to ContentDensity inside AddPdfStream.
        /// </summary>
        public static UserInputs FromPdf(string filePath, string password = null,
            Rectangle? subRegion = null, int? dpi = null)
        {
            var result = new UserInputs(new object[0]);
            using (var fileStream = new FileStream(filePath, FileMode.Open))
            {
                result.AddPdfStream(fileStream, subRegion, password, null, dpi);
            }
            return result;
        }

        /// <summary>
        /// Page numbers are zero-based indices: PdfRasterizer.Render accepts 0 to PageCount-1. For
        /// a 3-page document, asking for page 3 throws IndexOutOfRangeException and adds nothing.
        /// </summary>
        public static UserInputs FromPdf(string filePath, IEnumerable<int> Pages,
            string password = null, Rectangle? subRegion = null, int? dpi = 0)
        {
            var result = new UserInputs(new object[0]);
            using (var fileStream = new FileStream(filePath, FileMode.Open))
            {
                result.AddPdfStream(fileStream, subRegion, password, Pages, dpi);
            }
            return result;
        }

        /// <summary>
        /// Wraps the single page number in a one-element array, so the same zero-based range check
        /// applies.
        /// </summary>
        public static UserInputs FromPdf(string filePath, int pageNumber,
            string password = null, Rectangle? subRegion = null, int? dpi = 0)
        {
            var result = new UserInputs(new object[0]);
            using (var fileStream = new FileStream(filePath, FileMode.Open))
            {
                result.AddPdfStream(fileStream, subRegion, password, new[] { pageNumber }, dpi);
            }
            return result;
        }

        /// <summary>
        /// The MemoryStream only wraps the caller's array for the length of the render; the array
        /// itself is not kept.
        /// </summary>
        public static UserInputs FromPdf(byte[] filePath, string password = null,
            Rectangle? subRegion = null, int? dpi = 0)
        {
            var result = new UserInputs(new object[0]);
            using (var memoryStream = new MemoryStream(filePath))
            {
                result.AddPdfStream(memoryStream, subRegion, password, null, dpi);
            }
            return result;
        }

        public static UserInputs FromPdf(byte[] filePath, IEnumerable<int> Pages,
            string password = null, Rectangle? subRegion = null, int? dpi = 0)
        {
            var result = new UserInputs(new object[0]);
            using (var memoryStream = new MemoryStream(filePath))
            {
                result.AddPdfStream(memoryStream, subRegion, password, Pages, dpi);
            }
            return result;
        }

        public static UserInputs FromPdf(byte[] filePath, int pageNumber,
            string password = null, Rectangle? subRegion = null, int? dpi = 0)
        {
            var result = new UserInputs(new object[0]);
            using (var memoryStream = new MemoryStream(filePath))
            {
                result.AddPdfStream(memoryStream, subRegion, password, new[] { pageNumber }, dpi);
            }
            return result;
        }

        /// <summary>
        /// The caller's stream is read but not disposed, so the caller stays responsible for
        /// closing it.
        /// </summary>
        public static UserInputs FromPdf(Stream filePath, string password = null,
            Rectangle? subRegion = null, int? dpi = 0)
        {
            var result = new UserInputs(new object[0]);
            result.AddPdfStream(filePath, subRegion, password, null, dpi);
            return result;
        }

        public static UserInputs FromPdf(Stream filePath, IEnumerable<int> Pages,
            string password = null, Rectangle? subRegion = null, int? dpi = 0)
        {
            var result = new UserInputs(new object[0]);
            result.AddPdfStream(filePath, subRegion, password, Pages, dpi);
            return result;
        }

        public static UserInputs FromPdf(Stream filePath, int pageNumber,
            string password = null, Rectangle? subRegion = null, int? dpi = 0)
        {
            var result = new UserInputs(new object[0]);
            result.AddPdfStream(filePath, subRegion, password, new[] { pageNumber }, dpi);
            return result;
        }

        /// <summary>
        /// Passing null for the page list makes the rasterizer render every page of the document.
        /// </summary>
        public void AddPdf(string filePath, string password = null,
            Rectangle? subRegion = null, int? dpi = 0)
        {
            AddPdfPages(filePath, null, password, subRegion, dpi);
        }

        /// <summary>
        /// pageNumber is zero-based, as in every other PDF method that goes through AddPdfStream.
        /// </summary>
        public void AddPdfPage(string filePath, int pageNumber, string password = null,
            Rectangle? subRegion = null, int? dpi = 0)
        {
            AddPdfPages(filePath, new[] { pageNumber }, password, subRegion, dpi);
        }

        /// <summary>
        /// Rendered pages are appended after any entries already present, so PDF pages and images
        /// can be mixed in one instance.
        /// </summary>
        public void AddPdfPages(string filePath, IEnumerable<int> Pages, string password = null,
            Rectangle? subRegion = null, int? dpi = 0)
        {
            using (var fileStream = new FileStream(filePath, FileMode.Open))
            {
                AddPdfStream(fileStream, subRegion, password, Pages, dpi);
            }
        }

        public void AddPdf(Stream stream, string password = null,
            Rectangle? subRegion = null, int? dpi = 0)
        {
            AddPdfPages(stream, null, password, subRegion, dpi);
        }

        public void AddPdfPage(Stream stream, int pageNumber, string password = null,
            Rectangle? subRegion = null, int? dpi = 0)
        {
            AddPdfPages(stream, new[] { pageNumber }, password, subRegion, dpi);
        }

        public void AddPdfPages(Stream stream, IEnumerable<int> Pages, string password = null,
            Rectangle? subRegion = null, int? dpi = 0)
        {
            AddPdfStream(stream, subRegion, password, Pages, dpi);
        }

        public void AddPdf(byte[] bytes, string password = null,
            Rectangle? subRegion = null, int? dpi = 0)
        {
            AddPdfPages(bytes, null, password, subRegion, dpi);
        }

        public void AddPdfPage(byte[] bytes, int pageNumber, string password = null,
            Rectangle? subRegion = null, int? dpi = 0)
        {
            AddPdfPages(bytes, new[] { pageNumber }, password, subRegion, dpi);
        }

        /// <summary>
        /// A zero or negative dpi, like the default 0, means ContentDensity is used as the render
        /// resolution.
        /// </summary>
        public void AddPdfPages(byte[] bytes, IEnumerable<int> Pages, string password = null,
            Rectangle? subRegion = null, int? dpi = 0)
        {
            using (var memoryStream = new MemoryStream(bytes))
            {
                AddPdfStream(memoryStream, subRegion, password, Pages, dpi);
            }
        }

        /// <summary>
        /// Releases all memory buffers used by this object.
        /// </summary>
        public void Dispose()
        {
            // Entries stay in the list after disposal; only their buffers are released, and a
            // buffer that fails to dispose is ignored so the rest are still freed.
            if (_disposed)
                return;
            foreach (var entry in Images)
                try
                {
                    entry.Image.Dispose();
                }
                catch
                {
                }

            _disposed = true;
        }

        /// <summary>
        /// Relies on the _disposed flag to turn a finalizer run after an explicit Dispose into a
        /// no-op.
        /// </summary>
        ~UserInputs()
        {
            Dispose();
        }

        /// <summary>
        /// Filters loop over this snapshot array; they only reassign entry.Image on the shared
        /// PageEntry objects, so the list itself is never changed while being walked.
        /// </summary>
        private PageEntry[] GetEntries()
        {
            return Images.ToArray();
        }

        /// <summary>
        /// Scales the angle by a fixed factor before it reaches ImageBuffer.Rotate; Deskew uses the
        /// same conversion, so a detected angle and a user-given angle follow one convention.
        /// </summary>
        private static float ToRotationAngle(double degrees)
        {
            return (float)(Constants.Double(61) * degrees);
        }

        /// <summary>
        /// Three exact double values get their own paths: two go to the integer Rotate overload
        /// with 1 or -1, and one to a fixed single-precision angle. Any other value, including near
        /// misses caused by floating-point error, uses the converted free angle with smooth
        /// resampling and a white fill for the exposed corners.
        /// </summary>
        public UserInputs Rotate(double degrees)
        {
            foreach (var entry in GetEntries())
            {
                var original = entry.Image;
                ImageBuffer rotated;
                if (degrees == Constants.Double(22))
                    rotated = original.Rotate(1);
                else if (degrees == Constants.Double(23))
                    rotated = original.Rotate(Constants.Single(18), ResampleMode.Smooth,
                        BackgroundFill.White, null, null);
                else if (degrees == Constants.Double(62))
                    rotated = original.Rotate(-1);
                else
                    rotated = original.Rotate(ToRotationAngle(degrees), ResampleMode.Smooth,
                        BackgroundFill.White, null, null);
                // The new buffer is stored before the old one is disposed, so the entry never
                // points at a released image.
                entry.Image = rotated;
                original.Dispose();
            }

            return this;
        }

        /// <summary>
        /// The adaptive threshold window is the image's width and height divided by a fixed
        /// divisor, so the window grows with the page. Integer division truncates, so a narrow
        /// image gets a proportionally smaller window.
        /// </summary>
        public UserInputs Binarize()
        {
            foreach (var entry in GetEntries())
            {
                var original = entry.Image;
                // Thresholding reads from the temporary grayscale copy, which the using block
                // frees. The original's Width and Height are read in the call below before the
                // original is disposed.
                using (var grayscale = original.ToGrayscale())
                {
                    var binary = grayscale.AdaptiveThreshold(original.Width / Constants.Int(32),
                        original.Height / Constants.Int(32), Constants.Int(85), Constants.Int(85),
                        Constants.Single(17));
                    original.Dispose();
                    entry.Image = binary;
                }
            }

            return this;
        }

        /// <summary>
        /// Each entry gets a new grayscale buffer and its color original is released right after.
        /// </summary>
        public UserInputs ToGrayScale()
        {
            foreach (var entry in GetEntries())
            {
                var original = entry.Image;
                entry.Image = original.ToGrayscale();
                original.Dispose();
            }

            return this;
        }

        /// <summary>
        /// Returns the converted bitmap unchanged unless it has a particular pixel format or too
        /// many bits per pixel. In those cases it is redrawn onto a new bitmap of a fixed format
        /// and the intermediate one is disposed. The caller owns whichever bitmap comes back.
        /// </summary>
        internal static Bitmap ToBitmap(ImageBuffer image)
        {
            var bitmap = new BitmapConverter().ToBitmap(image, false);
            if (bitmap.PixelFormat != (PixelFormat)Constants.Int(2300) &&
                Image.GetPixelFormatSize(bitmap.PixelFormat) <= Constants.Int(56))
                return bitmap;

            var converted = new Bitmap(bitmap.Width, bitmap.Height, (PixelFormat)Constants.Int(2297));
            using (var graphics = Graphics.FromImage(converted))
            {
                graphics.DrawImage(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                bitmap.Dispose();
            }

            return converted;
        }

        /// <summary>
        /// Every bitmap-filter method follows this shape: buffer to bitmap, convert to one fixed
        /// pixel format the filter is applied to, filter in place, convert back through
        /// ToImageBuffer, then swap the entry's image. Both intermediate bitmaps are released by
        /// the using blocks.
        /// </summary>
        public UserInputs Contrast()
        {
            foreach (var entry in GetEntries())
            {
                using (var bitmap = ToBitmap(entry.Image))
                using (var converted = BitmapFormat.Convert(bitmap, (PixelFormat)Constants.Int(2297)))
                {
                    new ContrastFilter().ApplyInPlace(converted);
                    // The result is built from the filtered bitmap before the old buffer is
                    // disposed, because the swap needs both to exist at once.
                    var result = ToImageBuffer(converted);
                    entry.Image.Dispose();
                    entry.Image = result;
                }
            }

            return this;
        }

        public UserInputs Invert()
        {
            foreach (var entry in GetEntries())
            {
                using (var bitmap = ToBitmap(entry.Image))
                using (var converted = BitmapFormat.Convert(bitmap, (PixelFormat)Constants.Int(2297)))
                {
                    new InvertFilter().ApplyInPlace(converted);
                    var result = ToImageBuffer(converted);
                    entry.Image.Dispose();
                    entry.Image = result;
                }
            }

            return this;
        }

        public UserInputs Sharpen()
        {
            foreach (var entry in GetEntries())
            {
                using (var bitmap = ToBitmap(entry.Image))
                using (var converted = BitmapFormat.Convert(bitmap, (PixelFormat)Constants.Int(2297)))
                {
                    new SharpenFilter().ApplyInPlace(converted);
                    var result = ToImageBuffer(converted);
                    entry.Image.Dispose();
                    entry.Image = result;
                }
            }

            return this;
        }

        /// <summary>
        /// With grayscale set, the filter works on a grayscale copy, so the stored result is gray
        /// even if the page was in color; with it cleared, the current image is filtered as is.
        /// </summary>
        public UserInputs DeNoise(bool grayscale = true)
        {
            foreach (var entry in GetEntries())
            {
                var source = entry.Image;
                if (grayscale) source = entry.Image.ToGrayscale();
                using (var bitmap = ToBitmap(source))
                using (var converted = BitmapFormat.Convert(bitmap, (PixelFormat)Constants.Int(2297)))
                {
                    new NoiseFilter().ApplyInPlace(converted);
                    var result = ToImageBuffer(converted);
                    // A failure while disposing the old buffer is swallowed, so the entry still
                    // receives the filtered image.
                    try
                    {
                        entry.Image.Dispose();
                    }
                    catch
                    {
                    }

                    entry.Image = result;
                }
            }

            return this;
        }

        /// <summary>
        /// The inverse flag only chooses the inverse dilate filter; the conversion and swap steps
        /// are the same either way.
        /// </summary>
        public UserInputs Dilate(bool inverse = false)
        {
            foreach (var entry in GetEntries())
            {
                using (var bitmap = ToBitmap(entry.Image))
                using (var converted = BitmapFormat.Convert(bitmap, (PixelFormat)Constants.Int(2297)))
                {
                    if (inverse)
                        new DilateInverseFilter().ApplyInPlace(converted);
                    else
                        new DilateFilter().ApplyInPlace(converted);
                    var result = ToImageBuffer(converted);
                    entry.Image.Dispose();
                    entry.Image = result;
                }
            }

            return this;
        }

        /// <summary>
        /// Same pipeline as Dilate, with the erode filter or its inverse counterpart.
        /// </summary>
        public UserInputs Erode(bool inverse = false)
        {
            foreach (var entry in GetEntries())
            {
                using (var bitmap = ToBitmap(entry.Image))
                using (var converted = BitmapFormat.Convert(bitmap, (PixelFormat)Constants.Int(2297)))
                {
                    if (inverse)
                        new ErodeInverseFilter().ApplyInPlace(converted);
                    else
                        new ErodeFilter().ApplyInPlace(converted);
                    var result = ToImageBuffer(converted);
                    entry.Image.Dispose();
                    entry.Image = result;
                }
            }

            return this;
        }

        /// <summary>
        /// The angle starts at a fixed sentinel. With reuseFirstAngle false, every page is
        /// measured. With it true, the first measured angle is applied to all later pages; if a
        /// measurement happens to equal the sentinel, the next page is measured again. maxRotation
        /// is passed to the detector as its MaxAngle.
        /// </summary>
        public UserInputs Deskew(int maxRotation = 85, bool reuseFirstAngle = false)
        {
            var angle = Constants.Double(3);
            foreach (var entry in GetEntries())
            {
                // Skew is measured on a grayscale copy, but the rotation is applied to the stored
                // image, so color is kept.
                using (var grayscale = entry.Image.ToGrayscale())
                {
                    var converter = new BitmapConverter();
                    double pageAngle;
                    if (!reuseFirstAngle || angle == Constants.Double(3))
                    {
                        using (var bitmap = converter.ToBitmap(grayscale, false))
                        {
                            var detector = new SkewDetector();
                            detector.MaxAngle = maxRotation;
                            angle = pageAngle = detector.GetSkewAngle(bitmap);
                        }
                    }
                    else
                    {
                        pageAngle = angle;
                    }

                    // Uses the same degree conversion as Rotate, with smooth resampling and a
                    // white fill for the exposed corners.
                    var rotated = entry.Image.Rotate(ToRotationAngle(pageAngle), ResampleMode.Smooth,
                        BackgroundFill.White, null, null);
                    entry.Image.Dispose();
                    entry.Image = rotated;
                }
            }

            return this;
        }

        /// <summary>
        /// Setting the configuration flag may throw; the failure is ignored and processing goes
        /// ahead with whatever state the library already has.
        /// </summary>
        public UserInputs CleanBackgroundNoise()
        {
            try
            {
                MagickConfiguration.Initialized = true;
            }
            catch
            {
            }

            foreach (var entry in GetEntries())
            {
                var original = entry.Image;
                using (var temp = TempFile.Create(Strings.Get("", 59424), null, null))
                {
                    if (temp == null)
                    {
                        var exception = new IronOcrProductException(
                            Strings.Get("", 57931) + temp.Path + Strings.Get("", 63221));
                        Logger.Log(exception);
                        throw exception;
                    }

                    // The buffer is written out as PNG so that the imaging library can read it
                    // back from the same temporary path.
                    original.Save(temp.Path, ImageFileFormat.Png);
                    var image = new MagickImageFile(temp.Path, (MagickFormat)Constants.Int(2346));
                    // A copy of the page is adaptively thresholded and negated, then multiplied
                    // onto the original. Pixels the threshold marks as background are forced
                    // toward white, while the text strokes keep their shading.
                    using (var layer = image.CloneLayer())
                    {
                        layer.AlphaMode = AlphaOption.Off;
                        ((IMagickLayer)layer).AdaptiveThreshold(Constants.Int(122), Constants.Int(65),
                            new PercentageValue(Constants.Double(63)));
                        ((IMagickLayer)layer).Negate();
                        image.Composite(layer, CompositeMode.Multiply);
                    }

                    // Pure white is then replaced by a color whose three channels are equal, and
                    // the image is set to grayscale before it is written over the same temporary
                    // path.
                    image.Opaque(MagickColorTable.White, MagickColorValue.FromRgb(
                        (byte)Constants.Int(154), (byte)Constants.Int(154), (byte)Constants.Int(154)));
                    image.SetColorType(ColorTypeOption.Grayscale);
                    image.Write(temp.Path, (MagickFormat)Constants.Int(2346));
                    // The cleaned image is loaded while the temporary file still exists, and only
                    // then is the original buffer released.
                    var cleaned = ImageBuffer.Load(temp.Path);
                    original.Dispose();
                    entry.Image = cleaned;
                }
            }

            return this;
        }

        /// <summary>
        /// Fits each image inside width by height while keeping its aspect ratio. For example, a
        /// 2000x1000 page resized into 1000x1000 gets scale min(0.5, 1.0) = 0.5 and becomes
        /// 1000x500. A box larger than the image enlarges it.
        /// </summary>
        public UserInputs Resize(int width, int height, bool scaleContentArea = true)
        {
            foreach (var entry in GetEntries())
            {
                var original = entry.Image;
                var scale = Math.Min((float)width / original.Width, (float)height / original.Height);
                var resized = original.Scale(scale, scale);
                // Scale multiplies into the entry's running factor, so later resizes and DPI
                // changes add up on top of earlier ones.
                entry.Scale *= scale;
                // The crop area is scaled with the same factor and truncated toward zero so it
                // still covers the same content. For example, (101, 50, 300, 200) at 0.5 becomes
                // (50, 25, 150, 100).
                if (scaleContentArea && entry.Area.HasValue)
                {
                    var area = entry.Area.Value;
                    entry.Area = new Rectangle((int)(area.X * scale), (int)(area.Y * scale),
                        (int)(area.Width * scale), (int)(area.Height * scale));
                }

                entry.Image = resized;
                original.Dispose();
            }

            return this;
        }

        /// <summary>
        /// A null identifier is stored as an empty string, so SourceIdenfitier never becomes null
        /// through this method.
        /// </summary>
        public UserInputs WithIdentifier(string identifier)
        {
            var value = identifier;
            if (identifier == null) value = "";
            SourceIdenfitier = value;
            return this;
        }

        /// <summary>
        /// The percentage is divided by a fixed constant to get the factor, and that factor
        /// multiplies into entry.Scale. This method leaves entry.Area unchanged.
        /// </summary>
        public UserInputs Scale(int percentage, bool scaleContentArea = true)
        {
            foreach (var entry in GetEntries())
            {
                var original = entry.Image;
                var factor = percentage / Constants.Single(1);
                var scaled = original.Scale(factor, factor);
                entry.Scale = entry.Scale * factor;
                entry.Image = scaled;
                original.Dispose();
            }

            return this;
        }

        /// <summary>
        /// No upper limit on source DPI: any image with usable DPI metadata is considered for
        /// rescaling.
        /// </summary>
        public UserInputs TargetDpi(int dpi = 225)
        {
            return ApplyTargetDpi(dpi, null);
        }

        /// <summary>
        /// Images whose lower DPI axis is above maxSourceDpi are left alone; a value of 0 or less
        /// disables that limit.
        /// </summary>
        public UserInputs TargetDpi(int dpi, int maxSourceDpi)
        {
            return ApplyTargetDpi(dpi, maxSourceDpi);
        }

        /// <summary>
        /// Each image is scaled uniformly so that its lower DPI axis reaches dpi, and its DPI
        /// metadata is then set to dpi. For example, a 150 DPI scan with dpi 300 gets scale 2,
        /// doubles in both dimensions and entry.Scale doubles as well. A scale at or below the
        /// constant that PageEntry.Scale starts from is skipped, so those images keep their size.
        /// </summary>
        internal UserInputs ApplyTargetDpi(int dpi = 225, int? maxSourceDpi = null)
        {
            foreach (var entry in GetEntries())
            {
                var original = entry.Image;
                var dpiX = original.DpiX;
                var dpiY = original.DpiY;
                // When both DPI values fall below a fixed threshold the metadata is treated as
                // unusable and the image is skipped.
                if (Math.Max(dpiX, dpiY) < Constants.Int(25)) continue;

                var sourceDpi = Math.Min(dpiX, dpiY);
                // A zero on either axis makes the lower value zero and would make the scale a
                // division by zero, so the image is skipped.
                if (sourceDpi == 0) continue;
                // The limit applies only when a positive value is given; GetPreparedEntries passes
                // DpiValue here.
                if (maxSourceDpi.HasValue && maxSourceDpi.Value > 0 && sourceDpi > maxSourceDpi) continue;

                var scale = (float)dpi / sourceDpi;
                if (scale <= Constants.Single(3)) continue;

                var scaled = original.Scale(scale, scale);
                scaled.DpiY = dpi;
                scaled.DpiX = dpi;
                entry.Scale *= scale;
                entry.Image = scaled;
                original.Dispose();
            }

            return this;
        }

        /// <summary>
        /// Gives the total number of images contained by this object.
        /// </summary>
        /// <returns></returns>
        public int Count()
        {
            // Counts entries, so a multi-page PDF or TIFF contributes one per page or frame.
            return Images.Count;
        }

        public IEnumerable<Page> Pages
        {
            // Evaluated lazily: every enumeration builds new Page wrappers around the same live
            // entries rather than copies.
            get { return Images.Select(CreatePage); }
        }

        /// <summary>
        /// DPI normalization uses ContentDensity as the target and DpiValue as the limit. If it
        /// fails, the error is logged and the entries are used as they are. An empty list throws,
        /// because later stages need at least one page.
        /// </summary>
        internal PageEntry[] GetPreparedEntries()
        {
            try
            {
                ApplyTargetDpi(ContentDensity, DpiValue);
            }
            catch (Exception ex)
            {
                Logger.Log(ex.ToString(), (ConsoleColor)Constants.Int(17));
            }

            if (Images.Count == 0)
            {
                var exception = new IronOcrProductException(Strings.Get("", 61175));
                Logger.Log(exception);
                throw exception;
            }

            // Returns a snapshot array; the PageEntry objects inside it are still the ones this
            // instance owns and disposes.
            return Images.ToArray();
        }

        /// <summary>
        /// Copies every page of the other instance through Page.CopyEntry, which clones the
        /// buffers, so disposing either instance does not affect the other.
        /// </summary>
        public void AddImage(UserInputs input)
        {
            AddSource(input, null);
        }

        /// <summary>
        /// Each element gets its own dispatch, so one call can mix paths, streams, bytes and
        /// images.
        /// </summary>
        public void AddImages(IEnumerable<object> images)
        {
            foreach (var image in images) AddSource(image, null);
        }

        public void AddImages(IEnumerable<object> images, Rectangle area)
        {
            foreach (var image in images) AddSource(image, area);
        }

        public void AddImage(Image image)
        {
            AddSource(image, null);
        }

        public void AddImage(Image image, Rectangle area)
        {
            AddSource(image, area);
        }

        public void AddImage(Bitmap image)
        {
            AddSource(image, null);
        }

        public void AddImage(Bitmap image, Rectangle area)
        {
            AddSource(image, area);
        }

        public void AddImage(string filePath)
        {
            AddSource(filePath, null);
        }

        public void AddImage(string filePath, Rectangle area)
        {
            AddSource(filePath, area);
        }

        public void AddImage(Stream stream)
        {
            AddSource(stream, null);
        }

        public void AddImage(Stream stream, Rectangle area)
        {
            AddSource(stream, area);
        }

        public void AddImage(byte[] bytes)
        {
            AddSource(bytes, null);
        }

        public void AddImage(byte[] bytes, Rectangle area)
        {
            AddSource(bytes, area);
        }

        /// <summary>
        /// Adds nothing beyond AddImage: AddSource splits TIFF files by extension and multi-frame
        /// byte data by signature.
        /// </summary>
        public void AddMultiFrameTiff(string filePath)
        {
            AddSource(filePath, null);
        }

        public void AddMultiFrameTiff(string filePath, Rectangle area)
        {
            AddSource(filePath, area);
        }

        public void AddMultiFrameTiff(Stream stream)
        {
            AddSource(stream, null);
        }

        public void AddMultiFrameTiff(Stream stream, Rectangle area)
        {
            AddSource(stream, area);
        }

        public void AddMultiFrameTiff(byte[] bytes)
        {
            AddSource(bytes, null);
        }

        public void AddMultiFrameTiff(byte[] bytes, Rectangle area)
        {
            AddSource(bytes, area);
        }

        /// <summary>
        /// The order of checks matters. IEnumerable&lt;object&gt; comes first, but string
        /// (IEnumerable&lt;char&gt;) and byte[] (IEnumerable&lt;byte&gt;) do not match it because
        /// value-type elements are not covariant, so they reach their own branches. Bitmap is
        /// tested before Image because Bitmap derives from Image.
        /// </summary>
        private void AddSource(object source, Rectangle? area = null)
        {
            var list = source as IEnumerable<object>;
            if (list != null)
            {
                if (area.HasValue)
                    AddImages(list, area.Value);
                else
                    AddImages(list);
                return;
            }

            if (source is string)
            {
                var fileName = (string)source;
                // A missing file fails at once with its full path in the message, before any
                // format detection.
                if (File.Exists(fileName) == false)
                    throw Helpers.WriteDisposeReset(new FileNotFoundException(
                        "IronOCR.UserInputs  File not found: " + Path.GetFullPath(fileName) + ""));

                // The extension is lowercased so that names like SCAN.PDF or Page.TIF take the
                // same routes.
                var fileExtension = Path.GetExtension(fileName).ToLowerInvariant();
                if (fileExtension == ".pdf")
                {
                    using (var fileStream = new FileStream(fileName, FileMode.Open))
                        AddPdfStream(fileStream, area, null, null, null);
                }
                else if (fileExtension == ".tif" || fileExtension == ".tiff")
                {
                    // Each frame from GetTiffFrames is passed back through AddSource, which stores
                    // its own copy in every image branch, and is then disposed. If enumeration or
                    // loading throws, the file is reloaded as a multi-frame image and every frame
                    // is added as RGB.
                    try
                    {
                        foreach (var image in GetTiffFrames(fileName))
                        {
                            AddSource(image, area);
                            image.Dispose();
                        }
                    }
                    catch
                    {
                        using (var frames = MultiFrameImage.Load(fileName))
                        {
                            for (var i = 0; i < frames.FrameCount; i++)
                                Images.Add(new PageEntry
                                {
                                    Image = frames.GetFrame(i, FrameColorMode.Rgb),
                                    Area = area
                                });
                        }
                    }
                }
                else
                {
                    // Loading as an ImageBuffer is tried first. If that fails, the file is decoded
                    // with System.Drawing and handled by the Image branch. BitmapWriteException is
                    // rethrown unchanged; any other failure is wrapped with the file's full path.
                    try
                    {
                        var loaded = ImageBuffer.Load(fileName);
                        Images.Add(new PageEntry { Image = loaded, Area = area });
                    }
                    catch (Exception)
                    {
                        try
                        {
                            var image = Image.FromFile(fileName);
                            AddSource(image, area);
                        }
                        catch (BitmapWriteException)
                        {
                            throw;
                        }
                        catch (Exception ex1)
                        {
                            throw Helpers.WriteDisposeReset(new IronOcrProductException(
                                "  Error loading input file '" + Path.GetFullPath(fileName) +
                                "', this might be a corrupt file. ", ex1));
                        }
                    }
                }

                return;
            }

            // The caller's buffer is cloned, so the caller can keep using or dispose its own
            // buffer.
            if (source is ImageBuffer)
            {
                Images.Add(new PageEntry { Image = ((ImageBuffer)source).Clone(), Area = area });
                return;
            }

            // The whole stream, from its current position, is buffered in memory so that signature
            // detection can look at the header; the stream itself is left open.
            if (source is Stream)
            {
                var stream = (Stream)source;
                using (var memoryStream = new MemoryStream())
                {
                    stream.CopyTo(memoryStream);
                    AddSource(memoryStream.ToArray(), area);
                }

                return;
            }

            // Only the first bytes of the data are checked against the Signatures table. If the
            // data is shorter than that length, Take returns the whole array. The detected names
            // go into a case-insensitive set, so name casing in the table does not matter.
            if (source is byte[])
            {
                var bytes = (byte[])source;
                var detector = new SignatureDetector();
                SignatureDetectorSetup.AddDefinitions(detector, Signatures);
                var header = bytes.Take(Constants.Int(156)).ToArray();
                var fileSignature = new HashSet<string>(detector.Detect(header, false),
                    StringComparer.OrdinalIgnoreCase);

                if (fileSignature.Contains("PDF"))
                {
                    using (var memoryStream = new MemoryStream(bytes))
                        AddPdfStream(memoryStream, area, null, null, null);
                    return;
                }

                // Data with this signature is written to a temporary file and dispatched again as
                // a path, so the extension-based frame splitting applies. If that fails, every
                // frame is decoded separately from memory through GetFrames.
                if (fileSignature.Contains(Strings.Get("", 61097)))
                {
                    try
                    {
                        using (var temp = TempFile.Create(Strings.Get("", 61097), bytes, null))
                            AddSource(temp.Path, area);
                    }
                    catch
                    {
                        foreach (var frame in GetFrames(bytes))
                        {
                            AddSource(frame, area);
                            frame.Dispose();
                        }
                    }

                    return;
                }

                // Data matching neither branch is handed straight to ImageBuffer.Load;
                // unrecognized or corrupt data fails there.
                var loaded = ImageBuffer.Load(bytes);
                Images.Add(new PageEntry { Image = loaded, Area = area });
                return;
            }

            // The bitmap is round-tripped through a temporary BMP file into a new buffer, with
            // in-memory conversion as the fallback. The caller's bitmap is never disposed here.
            if (source is Bitmap)
            {
                var bitmap = (Bitmap)source;
                ImageBuffer image;
                try
                {
                    using (var temp = TempFile.Create(null, null, null))
                    {
                        bitmap.Save(temp.Path, ImageFormat.Bmp);
                        image = ImageBuffer.Load(temp.Path);
                    }
                }
                catch
                {
                    image = ToImageBuffer(bitmap);
                }

                Images.Add(new PageEntry { Image = image, Area = area });
                return;
            }

            if (source is Image)
            {
                // The Image is first copied into a new Bitmap, which the using block releases once
                // the buffer has been built from it.
                using (var bitmap = new Bitmap((Image)source))
                {
                    ImageBuffer image;
                    try
                    {
                        using (var temp = TempFile.Create(null, null, null))
                        {
                            bitmap.Save(temp.Path, ImageFormat.Bmp);
                            image = ImageBuffer.Load(temp.Path);
                        }
                    }
                    catch
                    {
                        image = ToImageBuffer(bitmap);
                    }

                    Images.Add(new PageEntry { Image = image, Area = area });
                }

                return;
            }

            // Copies each page of the other instance with a null area, so existing crop areas are
            // carried over by CopyEntry rather than replaced.
            if (source is UserInputs)
            {
                foreach (var page in ((UserInputs)source).Pages) AddSource(page, null);
                return;
            }

            if (source is Page)
            {
                // CopyEntry clones the image and keeps the text and area, but the new entry's
                // Scale starts again from its default.
                Images.Add(((Page)source).CopyEntry());
                return;
            }

            // Any other type, such as an int or a custom class, is logged and reported before the
            // exception is thrown.
            var exception = new IronOcrProductException(
                Strings.Get("", 62151) + source.GetType().Name + Strings.Get("", 58613));
            Logger.Log(exception);
            ErrorReporter.Report(exception, false);
            throw exception;
        }

        /// <summary>
        /// Saves the bitmap to a temporary file and reloads it as an ImageBuffer. If there is no
        /// temporary file or the round trip throws, the bitmap is converted in memory instead. The
        /// bitmap stays owned by the caller.
        /// </summary>
        private static ImageBuffer ToImageBuffer(Bitmap bitmap)
        {
            using (var temp = TempFile.Create(Strings.Get("", 58462), null, null))
            {
                try
                {
                    if (temp != null)
                    {
                        bitmap.Save(temp.Path);
                        return ImageBuffer.Load(temp.Path);
                    }
                }
                catch
                {
                }

                return BitmapImporter.FromBitmap(bitmap);
            }
        }

        /// <summary>
        /// A dpi above zero overrides ContentDensity for this render only; null, zero and negative
        /// values use ContentDensity. Only PdfException is rewrapped, so an out-of-range page index
        /// reaches the caller as IndexOutOfRangeException.
        /// </summary>
        private void AddPdfStream(Stream stream, Rectangle? subregion, string password,
            IEnumerable<int> pages, int? dpi)
        {
            var renderDpi = ContentDensity;
            if (dpi.HasValue && dpi.Value > 0) renderDpi = dpi.Value;

            List<PdfRasterizer.RenderedPage> renderedPages;
            try
            {
                renderedPages = PdfRasterizer.Render(stream, renderDpi, pages, null, null);
            }
            catch (PdfException)
            {
                var streamType = stream.GetType();
                var fileName = "";
                // The file name is added to the message only when the source is a FileStream,
                // since other streams have no name to show.
                if (streamType == typeof(FileStream))
                    fileName = Strings.Get("", 61871) + ((FileStream)stream).Name + Strings.Get("", 58702);
                var exception = new Exception(string.Format(Strings.Get("", 58584), streamType, fileName) +
                                              Environment.NewLine + Environment.NewLine +
                                              Strings.Get("", 62478));
                Logger.Log(exception);
                throw exception;
            }

            // Each rendered page becomes an entry with the PDF's own text and the shared subregion
            // as its area, and its bitmap is released once it has been converted.
            foreach (var page in renderedPages)
            {
                Images.Add(new PageEntry
                {
                    Image = ToImageBuffer(page.Bitmap),
                    Text = page.PdfText,
                    Area = subregion
                });
                page.Bitmap.Dispose();
            }
        }

        /// <summary>
        /// A Bitmap has only one active frame, so each frame gets its own Bitmap decoded again from
        /// the same bytes. Clearing the local after each add forces a fresh load on the next pass.
        /// For a 3-page input the result is three separate bitmaps, each set to one page, and the
        /// caller owns all of them.
        /// </summary>
        private static List<Image> GetFrames(byte[] pBuffer)
        {
            var results = new List<Image>();
            var bitmap = (Bitmap)LoadImage(pBuffer);
            var total = bitmap.GetFrameCount(FrameDimension.Page);
            for (var frame = 0; frame < total; frame++)
            {
                if (bitmap == null) bitmap = (Bitmap)LoadImage(pBuffer);
                bitmap.SelectActiveFrame(FrameDimension.Page, frame);
                results.Add(bitmap);
                bitmap = null;
            }

            return results;
        }

        /// <summary>
        /// Decodes from a MemoryStream over the given bytes; the stream is disposed when the method
        /// returns.
        /// </summary>
        private static Image LoadImage(byte[] bytes)
        {
            using (var memoryStream = new MemoryStream(bytes))
            {
                return Image.FromStream(memoryStream);
            }
        }

        /// <summary>
        /// Name and pattern definitions registered on a new detector for every byte-array input.
        /// Several names appear more than once, so one format can be recognized by more than one
        /// pattern.
        /// </summary>
        private static readonly List<SignatureDefinition> Signatures = new List<SignatureDefinition>
        {
            new SignatureDefinition(Strings.Get("", 61978), Strings.Get("", 58173)),
            new SignatureDefinition(Strings.Get("", 61490), Strings.Get("", 61998)),
            new SignatureDefinition(Strings.Get("", 61219), Strings.Get("", 58258)),
            new SignatureDefinition(Strings.Get("", 62954), Strings.Get("", 58995)),
            new SignatureDefinition(Strings.Get("", 60040), Strings.Get("", 61264)),
            new SignatureDefinition(Strings.Get("", 60784), Strings.Get("", 61897)),
            new SignatureDefinition(Strings.Get("", 58498), Strings.Get("", 61721)),
            new SignatureDefinition(Strings.Get("", 58498), Strings.Get("", 61530)),
            new SignatureDefinition(Strings.Get("", 61219), Strings.Get("", 58493)),
            new SignatureDefinition(Strings.Get("", 61219), Strings.Get("", 58189)),
            new SignatureDefinition(Strings.Get("", 59239), Strings.Get("", 60855)),
            new SignatureDefinition(Strings.Get("", 59239), Strings.Get("", 63660)),
            new SignatureDefinition(Strings.Get("", 59497), Strings.Get("", 58988), Strings.Get("", 63707))
        };

        /// <summary>
        /// Method group for the Pages query; each call wraps the entry with a reference back to
        /// this owner.
        /// </summary>
        private Page CreatePage(PageEntry entry)
        {
            return new Page(entry, this);
        }

        /// <summary>
        /// A live view of one entry: its size and DPI properties read the current image on each
        /// access, so filters applied after the Page was created show up here.
        /// </summary>
        public class Page
        {
            private readonly PageEntry _entry;
            private readonly UserInputs _owner;
            /// <summary>
            /// Kept apart from the entry's Area, starts as null and can only be set from inside the
            /// assembly.
            /// </summary>
            private Rectangle? _contentArea;

            internal Page(PageEntry entry, UserInputs owner)
            {
                _entry = entry;
                _owner = owner;
            }

            internal bool IsGrayscale
            {
                get { return _entry.Image.IsGrayscale; }
            }

            public int Width
            {
                get { return _entry.Image.Width; }
            }

            public int HorizontalDpi
            {
                get { return _entry.Image.DpiX; }
            }

            public int VerticalDpi
            {
                get { return _entry.Image.DpiY; }
            }

            public int Height
            {
                get { return _entry.Image.Height; }
            }

            /// <summary>
            /// List.IndexOf means this is a linear search, and it returns -1 once the entry has
            /// been removed.
            /// </summary>
            public int PageIndex
            {
                get { return _owner.Images.IndexOf(_entry); }
            }

            /// <summary>
            /// Returns true the first time and false afterwards. The image is not disposed, and
            /// once removed the owner's Dispose no longer reaches it.
            /// </summary>
            public bool Remove()
            {
                return _owner.Images.Remove(_entry);
            }

            public Rectangle? ContentArea
            {
                get { return _contentArea; }
                internal set { _contentArea = value; }
            }

            /// <summary>
            /// Builds a new bitmap on each call without the pixel-format normalization of the outer
            /// ToBitmap; the caller must dispose it.
            /// </summary>
            public Bitmap ToBitmap()
            {
                return new BitmapConverter().ToBitmap(_entry.Image, false);
            }

            /// <summary>
            /// The bitmap exists only for the save and is disposed right after.
            /// </summary>
            public void SaveAsImage(string path)
            {
                using (var bitmap = ToBitmap())
                {
                    bitmap.Save(path);
                }
            }

            public void SaveAsImage(string path, ImageFormat format)
            {
                using (var bitmap = ToBitmap())
                {
                    bitmap.Save(path, format);
                }
            }

            /// <summary>
            /// Deep-copies the entry: the image is cloned, the area struct is copied and the text
            /// is shared. Scale is not copied and starts from its default.
            /// </summary>
            internal PageEntry CopyEntry()
            {
                Rectangle? area = _entry.Area.HasValue
                    ? new Rectangle(_entry.Area.Value.Location, _entry.Area.Value.Size)
                    : (Rectangle?)null;
                return new PageEntry
                {
                    Text = _entry.Text,
                    Area = area,
                    Image = _entry.Image.Clone()
                };
            }
        }

        /// <summary>
        /// Renders PDF pages to bitmaps and also collects each page's text layer.
        /// </summary>
        internal static class PdfRasterizer
        {
            internal static List<RenderedPage> Render(Stream stream, double dpi,
                IEnumerable<int> pages = null, int? maxWidth = null, int? maxHeight = null)
            {
                // The native PDF library must be loaded from the deployment directory before any
                // document is opened.
                PdfiumLoader.AssertPdfiumInitialized(DeploymentPaths.PdfiumDirectory);
                var result = new List<RenderedPage>();
                using (var document = PdfDocument.Load(stream))
                {
                    var pageCount = document.PageCount;
                    // With no page list, every index from 0 to PageCount-1 is rendered in order.
                    if (pages == null)
                    {
                        var allPages = new List<int>();
                        for (var i = 0; i < pageCount; i++) allPages.Add(i);
                        pages = allPages;
                    }

                    // A value below 1 counts as no limit. A null compared with < gives false, so
                    // null stays null.
                    if (maxWidth < 1) maxWidth = null;
                    if (maxHeight < 1) maxHeight = null;

                    foreach (var pageNumber in pages)
                    {
                        var pageIndex = pageNumber;
                        // One bad index ends the whole call, and pages already rendered in this
                        // call are thrown away with the local result list.
                        if (pageIndex < 0 || pageIndex >= pageCount)
                            throw new IndexOutOfRangeException(
                                string.Format(Strings.Get("", 57941), pageNumber, pageCount));

                        var pageSize = document.PageSizes[pageIndex];
                        // The fit-to-box scale is only computed when both limits are given.
                        // AddPdfStream passes neither, so its renders always use the default
                        // factor.
                        var scale = Constants.Double(5);
                        if (maxWidth.HasValue && maxHeight.HasValue)
                        {
                            var factor = Constants.Double(64);
                            var width = pageSize.Width * factor / Constants.Double(65);
                            var height = pageSize.Height * factor / Constants.Double(65);
                            scale = Math.Min(maxWidth.Value / width, maxHeight.Value / height);
                        }

                        // Pixel size is scale times dpi times the page size, divided by a fixed
                        // divisor, then truncated to int when passed to Render.
                        var renderWidth = scale * dpi * pageSize.Width / Constants.Double(65);
                        var renderHeight = scale * dpi * pageSize.Height / Constants.Double(65);
                        // A page that fails to render is silently left out, so the result can hold
                        // fewer pages than were asked for. A failed text extraction only leaves
                        // PdfText null.
                        try
                        {
                            var bitmap = (Bitmap)document.Render(pageIndex, (int)renderWidth, (int)renderHeight,
                                (int)dpi, (int)dpi, (PdfRenderFlags)Constants.Int(2347));
                            string pdfText = null;
                            try
                            {
                                pdfText = document.GetPdfText(pageIndex);
                            }
                            catch
                            {
                            }

                            result.Add(new RenderedPage
                            {
                                Bitmap = bitmap,
                                PdfText = pdfText
                            });
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                return result;
            }

            /// <summary>
            /// The caller takes ownership of Bitmap; AddPdfStream disposes it after conversion.
            /// </summary>
            internal class RenderedPage
            {
                public Bitmap Bitmap;
                public string PdfText;
            }
        }

        /// <summary>
        /// Mutable record shared by reference between the owner's list and every Page wrapper, so
        /// changing a field here changes what all of them see.
        /// </summary>
        internal class PageEntry
        {
            public ImageBuffer Image;
            public string Text;
            public Rectangle? Area;
            /// <summary>
            /// Running product of every resize, scale and DPI change applied to this entry,
            /// starting from a fixed constant.
            /// </summary>
            internal float Scale = Constants.Single(3);
        }
    }
}

/*
 * Wraps a native handle (giwmvl) used by LibLeptonica calls in a disposable, equatable object, and
 * offers creation, loading, saving, cloning and a set of image operations on it. Instances come
 * from tknkwi (blank image of checked size and depth), tknkwk (file) or tknkwj (existing handle),
 * and all of these end in the constructor. Most operations make one LibLeptonica call on giwmvl
 * and throw when it returns a zero pointer. Otherwise they pass the new handle to tknkxf rather
 * than returning it. Managed properties carry state beside the handle: giwmvc sums rotations,
 * giwmvf multiplies scale factors and giwmvd follows scaling. Several methods check giwmvi first,
 * and then return, throw or convert through tknkxn before the native call.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System;
using System.Linq;
using System.Security;
using System.Drawing;
using EvtaLiaware.Drawing;
using System.Drawing.Imaging;
using EvtaLiaware.Logger;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Advanced;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Metadata;
using SixLabors.ImageSharp.Processing;
using SixLabors.ImageSharp.Formats;
using SixLabors.ImageSharp.Formats.Png;
namespace Iron.Ocr.Extensions
{
    internal sealed partial class pdcjsv : DynamicTesseract.DisposableBase, IEquatable<pdcjsv>
	{
		/// <summary>
		/// Whitelist of depth values that tknkwi accepts; a depth not in these six entries throws
		/// before any native allocation is attempted.
		/// </summary>
		private static readonly List<int> atjwvg = new List<int>()
        {
            pdckmw.xuucvq( 1),
            pdckmw.xuucvq( 4),
            pdckmw.xuucvq( 9),
            pdckmw.xuucvq(11),
            pdckmw.xuucvq(40),
            pdckmw.xuucvq(41)
        };

		/// <summary>
		/// Maps lower-cased extensions, in the form Path.GetExtension returns them, to the save
		/// format that tknkwo uses when no format is given; two keys share Jpeg and two share Ps.
		/// </summary>
		private static readonly Dictionary<string, DynamicTesseract.ImageFormat> atjwvh = new Dictionary<string, DynamicTesseract.ImageFormat>()
        {
            { pdckmv.xuucvn(53277), DynamicTesseract.ImageFormat.Jpeg },
            { pdckmv.xuucvn(53299), DynamicTesseract.ImageFormat.Jpeg },
            { pdckmv.xuucvn(53719), DynamicTesseract.ImageFormat.Pnm },
            { pdckmv.xuucvn(53744), DynamicTesseract.ImageFormat.Ps },
            { pdckmv.xuucvn(53756), DynamicTesseract.ImageFormat.Ps },
            { pdckmv.xuucvn(53734), DynamicTesseract.ImageFormat.Spix },
            { pdckmv.xuucvn(53598), DynamicTesseract.ImageFormat.Tiff }
        };

        /// <summary>
        /// One degree in radians.
        /// </summary>
        public const float atjwvc = 0.017453292f;

        public const int atjwvd = 2;

		public const int atjwve = 130;

        private const float atjwvf = 0.001f;

        /// <summary>
        /// Managed cache behind giwmvm. It changes only when the matching native set or remove call
        /// reports status 0.
        /// </summary>
        private DynamicTesseract.PixColormap atjwvi;

        public const string atjwvx = "oooooC oo  ooooo";

        public const string atjwvy = "ooooooC  oo   oo   oooooo";

        public string giwmuw { get; set; }

        public string giwmux { get; set; }

        public int giwmuy { get; set; }

        public int giwmuz { get; set; }

        public int giwmva { get; set; }

        /// <summary>
        /// Starts as RectangleF.Empty in the constructor; tknkwp copies it to clones.
        /// </summary>
        public SixLabors.ImageSharp.RectangleF giwmvb { get; set; }

		/// <summary>
		/// Running rotation total. tknkwx adds the detected angle, tknkxl adds a multiple of the
		/// applied angle, and tknkxm adds or subtracts a fixed step per call.
		/// </summary>
		public double giwmvc { get; set; }

        /// <summary>
        /// Region that tknkxe rescales along with the image when its scaleRegion argument is true.
        /// </summary>
        public EvtaLiaware.Drawing.Rectangle giwmvd { get; set; }

        public int giwmve { get; set; }

        /// <summary>
        /// Cumulative scale factor. The constructor seeds it and each tknkxe call multiplies it by
        /// its scale, so calls with 2 and then 0.5 leave it at its starting value.
        /// </summary>
        public float giwmvf { get; set; }

        /// <summary>
        /// giwmvg, giwmvh and giwmvi are filled from the native handle by tknkwg. giwmvi is the
        /// value that tknkwu, tknkwv, tknkxh and tknkxn test before acting.
        /// </summary>
        public int giwmvg { get; set; }

        public int giwmvh { get; set; }

        public int giwmvi { get; set; }

        /// <summary>
        /// Holds no managed state: both accessors go straight to LibLeptonica on giwmvl, so the
        /// value lives in the native object. tknkwp copies it to a clone this way.
        /// </summary>
        public int giwmvj
        {
            get
            {
                return DynamicTesseract.LibLeptonica.koieva(giwmvl);
            }

            set
            {
                DynamicTesseract.LibLeptonica.koieve(giwmvl, value);
            }
        }

        public int giwmvk
        {
            get
            {
                return DynamicTesseract.LibLeptonica.koievb(giwmvl);
            }

            set
            {
                DynamicTesseract.LibLeptonica.koievf(giwmvl, value);
            }
        }

        /// <summary>
        /// Native handle that every LibLeptonica call in this class acts on; only code inside the
        /// class can replace it.
        /// </summary>
        internal System.Runtime.InteropServices.HandleRef giwmvl { get; private set; }

        public pdcjsv(IntPtr handle)
        {
            // Defaults are set before the zero-handle check, so they are in place before the
            // handle is taken up.
            giwmvb = SixLabors.ImageSharp.RectangleF.Empty;
            giwmve = pdckmw.xuucvq(52);
            giwmvf = pdckmw.xuucvs(5);
            // A zero handle fails here with ArgumentNullException; tknkwj rejects the same case
            // earlier with ArgumentException.
            if (handle == IntPtr.Zero)
            {
                throw new ArgumentNullException(pdckmv.xuucvn(56456));
            }

            tknkxf(handle);
            // Snapshots giwmvg and giwmvh as they stand once the first handle is taken up. giwmuz
            // and giwmva keep these values even when later refreshes change giwmvg and giwmvh.
            giwmuz = giwmvg;
            giwmva = giwmvh;
        }

        ~pdcjsv()
        {
            // Finalizer route into the base Dispose(bool). Its argument is computed with the same
            // pdckmw.xuucvq(0) != 0 expression that the Equals methods return on their early exit.
            Dispose(pdckmw.xuucvq( 0) != 0);
        }

        /// <summary>
        /// Re-reads the three header values from the native handle into giwmvg, giwmvh and giwmvi.
        /// </summary>
        private void tknkwg()
        {
            giwmvg = DynamicTesseract.LibLeptonica.koieuw(giwmvl);
            giwmvh = DynamicTesseract.LibLeptonica.koieux(giwmvl);
            giwmvi = DynamicTesseract.LibLeptonica.koieuz(giwmvl);
        }

        /// <summary>
        /// Builds a blank native image. Depth must be in atjwvg and width and height must exceed
        /// pdckmw.xuucvq(0); only then is koieus called, and a zero result throws
        /// InvalidOperationException.
        /// </summary>
        public static pdcjsv tknkwi(int width, int height, int depth)
        {
            if (!atjwvg.Contains(depth))
            {
                throw new ArgumentException(pdckmv.xuucvn(56439), pdckmv.xuucvn(56382));
            }

            if (width <= pdckmw.xuucvq(0))
            {
                throw new ArgumentException(pdckmv.xuucvn(56352), pdckmv.xuucvn(56773));
            }

            if (height <= pdckmw.xuucvq(0))
            {
                throw new ArgumentException(pdckmv.xuucvn(56783), pdckmv.xuucvn(56724));
            }

            IntPtr value = DynamicTesseract.LibLeptonica.koieus(width, height, depth);
            if (value == IntPtr.Zero)
            {
                throw new InvalidOperationException(pdckmv.xuucvn(56704));
            }

            return tknkwj(value);
        }

        /// <summary>
        /// Shared entry point that wraps a raw handle. The factory methods route through it so that
        /// a zero handle gives ArgumentException.
        /// </summary>
        public static pdcjsv tknkwj(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
            {
                throw new ArgumentException(pdckmv.xuucvn(56581), pdckmv.xuucvn(56017));
            }

            return new pdcjsv(handle);
        }

        /// <summary>
        /// Loads through koievm. A zero handle becomes an IOException whose message includes the
        /// path.
        /// </summary>
        public static pdcjsv tknkwk(string filePath)
        {
            IntPtr value = DynamicTesseract.LibLeptonica.koievm(filePath);
            if (value == IntPtr.Zero)
            {
                throw new IOException(string.Format(pdckmv.xuucvn(56029), filePath));
            }

            return tknkwj(value);
        }

        /// <summary>
        /// Getter returns only the cached atjwvi, not a fresh native query. The setter either
        /// installs a map through koievs or removes it through koievt; a nonzero status leaves the
        /// cache unchanged and raises no error.
        /// </summary>
        public DynamicTesseract.PixColormap giwmvm
        {
            get
            {
                return atjwvi;
            }

            set
            {
                if (value != null)
                {
                    int num = DynamicTesseract.LibLeptonica.koievs(giwmvl, value.qwqbqu);
                    if (num == 0)
                    {
                        atjwvi = value;
                    }

                    return;
                }

                int num2 = DynamicTesseract.LibLeptonica.koievt(giwmvl);
                if (num2 == 0)
                {
                    atjwvi = null;
                }
            }
        }

        /// <summary>
        /// Hands this instance to a new pdcjsy.
        /// </summary>
        public pdcjsy tknkwn()
        {
            return new pdcjsy(this);
        }

        /// <summary>
        /// Hash code uses the base implementation, while equality asks the native side to compare
        /// images.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // Requires the exact runtime type, not just assignability, before the typed Equals
            // runs.
            if (obj == null || GetType() != obj.GetType())
            {
                return pdckmw.xuucvq(0) != 0;
            }

            return Equals((pdcjsv)obj);
        }

        public bool Equals(pdcjsv other)
        {
            if (other == null)
            {
                return pdckmw.xuucvq(0) != 0;
            }

            int same = 0;
            // koieuv writes its comparison into same. A nonzero status throws instead of being
            // treated as unequal.
            int num = DynamicTesseract.LibLeptonica.koieuv(giwmvl, other.giwmvl, out same);
            if (num != 0)
            {
                throw new DynamicTesseract.DynamicTesseractException(pdckmv.xuucvn(55891));
            }

            // Both sides are cast to uint before the comparison, so a negative value of same
            // counts as a large positive one.
            return (uint)same > (uint)pdckmw.xuucvq(0);
        }

        public void tknkwo(string filePath, DynamicTesseract.ImageFormat? imageFormat = null)
        {
            DynamicTesseract.ImageFormat format;
            // An explicit format wins. Otherwise the lower-cased extension is looked up in atjwvh,
            // and an unmatched one such as ".XYZ" (lowered to ".xyz") falls back to Jpeg.
            if (!imageFormat.HasValue)
            {
                string key = Path.GetExtension(filePath).ToLowerInvariant();
                if (!atjwvh.TryGetValue(key, out format))
                {
                    format = DynamicTesseract.ImageFormat.Jpeg;
                }
            }
            else
            {
                format = imageFormat.Value;
            }

            // Nonzero status from the native write becomes an IOException naming the path.
            int num = DynamicTesseract.LibLeptonica.koievp(filePath, giwmvl, format);
            if (num != 0)
            {
                throw new IOException(string.Format(pdckmv.xuucvn(55882), filePath));
            }
        }

        public pdcjsv tknkwp()
        {
            // Clones the native image with koieut, then copies managed state. The object
            // initializer runs after the constructor, so it overwrites the giwmuz and giwmva
            // snapshots the constructor took, and giwmvj and giwmvk go through their native
            // setters on the new handle.
            return new pdcjsv(DynamicTesseract.LibLeptonica.koieut(giwmvl))
            {
                giwmuw = giwmuw,
                giwmvd = giwmvd,
                giwmva = giwmva,
                giwmuz = giwmuz,
                giwmvb = giwmvb,
                giwmuy = giwmuy,
                giwmvg = giwmvg,
                giwmvh = giwmvh,
                giwmve = giwmve,
                giwmvi = giwmvi,
                giwmvc = giwmvc,
                giwmvf = giwmvf,
                giwmux = giwmux,
                giwmvj = giwmvj,
                giwmvk = giwmvk
            };
        }

        /// <summary>
        /// Makes a converted copy of the given handle, first through koiexd and, if that yields
        /// zero, through koieww. It throws with giwmvi in the message only when both fail. The
        /// returned handle is not taken up here, so the caller owns it.
        /// </summary>
        private IntPtr tknkwr(IntPtr handle)
        {
            IntPtr value = DynamicTesseract.LibLeptonica.koiexd(new HandleRef(this, handle), pdckmw.xuucvq(0) != 0);
            if (value == IntPtr.Zero)
            {
                IntPtr value2 = DynamicTesseract.LibLeptonica.koieww(new HandleRef(this, IntPtr.Zero), new HandleRef(this, handle), uint.MaxValue, (uint)pdckmw.xuucvq(0));
                if (value2 == IntPtr.Zero)
                {
                    throw new DynamicTesseract.DynamicTesseractException(string.Format(pdckmv.xuucvn(56187), giwmvi));
                }

                return value2;
            }

            return value;
        }

        /// <summary>
        /// Returns silently, leaving the image unchanged, unless giwmvi equals pdckmw.xuucvq(41).
        /// tknkwv throws in the same case.
        /// </summary>
        public void tknkwu(float redWeight, float greenWeight, float blueWeight)
        {
            if (giwmvi != pdckmw.xuucvq(41))
            {
                return;
            }

            pdcjtl.eiqhbn(giwmvi == pdckmw.xuucvq(41), pdckmv.xuucvn(54963), Array.Empty<object>());
            // Each weight is passed to pdcjtl.eiqhbj along with the outcome of comparing it
            // against pdckmw.xuucvs(9).
            pdcjtl.eiqhbj(pdckmv.xuucvn(54858), ((!(redWeight >= pdckmw.xuucvs( 9))) ? 1 : 0) == pdckmw.xuucvq(0), pdckmv.xuucvn(54862));
            pdcjtl.eiqhbj(pdckmv.xuucvn(54835), ((!(greenWeight >= pdckmw.xuucvs( 9))) ? 1 : 0) == pdckmw.xuucvq(0), pdckmv.xuucvn(54839));
            pdcjtl.eiqhbj(pdckmv.xuucvn(55185), ((!(blueWeight >= pdckmw.xuucvs( 9))) ? 1 : 0) == pdckmw.xuucvq(0), pdckmv.xuucvn(55189));
            IntPtr value = DynamicTesseract.LibLeptonica.koievu(giwmvl, redWeight, greenWeight, blueWeight);
            if (value == IntPtr.Zero)
            {
                throw new DynamicTesseract.DynamicTesseractException(pdckmv.xuucvn(55129));
            }

            tknkxf(value);
        }

        /// <summary>
        /// Unlike most operations here, the result is returned as a separate pdcjsv and is not
        /// handed to tknkxf. The new object starts with constructor defaults, not this object's
        /// managed properties as tknkwp would copy them.
        /// </summary>
        public pdcjsv tknkwv(int factor = 1, int threshold = 180)
        {
            if (giwmvi != pdckmw.xuucvq(41))
            {
                throw new DynamicTesseract.DynamicTesseractException(pdckmv.xuucvn(55161));
            }

            pdcjtl.eiqhbn(giwmvi == pdckmw.xuucvq(41), pdckmv.xuucvn(55067), Array.Empty<object>());
            pdcjtl.eiqhbj(pdckmv.xuucvn(55080), ((factor < pdckmw.xuucvq(1)) ? 1 : 0) == pdckmw.xuucvq(0), pdckmv.xuucvn(54503));
            pdcjtl.eiqhbj(pdckmv.xuucvn(54449), (threshold >= pdckmw.xuucvq(0) || !(threshold > pdckmw.xuucvq(129))) ? true : false, pdckmv.xuucvn(54445));
            IntPtr value = DynamicTesseract.LibLeptonica.koiewy(giwmvl, factor, threshold);
            if (value == IntPtr.Zero)
            {
                throw new DynamicTesseract.DynamicTesseractException(pdckmv.xuucvn(54368));
            }

            return new pdcjsv(value);
        }

        /// <summary>
        /// Calls tknkwu with all three weights equal, so the same giwmvi gate applies and the call
        /// does nothing when giwmvi differs.
        /// </summary>
        public void tknkww()
        {
            tknkwu(pdckmw.xuucvs( 9), pdckmw.xuucvs( 9), pdckmw.xuucvs( 9));
        }

        /// <summary>
        /// Same native call as tknkxk but with fixed values for every argument except sweepRange.
        /// Unlike tknkxk, it adds the detected angle to giwmvc, so repeated calls accumulate.
        /// </summary>
        public void tknkwx(int sweepRange, out float angle, out float confidence)
        {
            IntPtr value = DynamicTesseract.LibLeptonica.koievv(giwmvl, pdckmw.xuucvq(0), sweepRange, pdckmw.xuucvs( 9), pdckmw.xuucvq(0), pdckmw.xuucvq(0), out var skewAngle, out var skewConfidence);
            if (value == IntPtr.Zero)
            {
                throw new DynamicTesseract.DynamicTesseractException(pdckmv.xuucvn(53816));
            }

            angle = skewAngle;
            confidence = skewConfidence;
            giwmvc += angle;
            tknkxf(value);
        }

        public void tknkwy()
        {
            // A zero-pointer HandleRef goes both as the destination and as the third argument.
            HandleRef handleRef = new HandleRef(this, IntPtr.Zero);
            IntPtr value = DynamicTesseract.LibLeptonica.koiewm(new HandleRef(this, IntPtr.Zero), giwmvl, handleRef);
            if (value == IntPtr.Zero)
            {
                throw new DynamicTesseract.DynamicTesseractException(pdckmv.xuucvn(54318));
            }

            tknkxf(value);
        }

        /// <summary>
        /// tknkwz, tknkxb, tknkxc and tknkxd differ only in the MorphOperator passed to koiexc,
        /// always with a square size by size element.
        /// </summary>
        public void tknkwz(int size)
        {
            IntPtr value = DynamicTesseract.LibLeptonica.koiexc(giwmvl, DynamicTesseract.MorphOperator.Dilation, size, size);
            if (value == IntPtr.Zero)
            {
                throw new DynamicTesseract.DynamicTesseractException(pdckmv.xuucvn(54769));
            }

            tknkxf(value);
        }

        public void tknkxa()
        {
            HandleRef handleRef = new HandleRef(this, IntPtr.Zero);
            IntPtr value = DynamicTesseract.LibLeptonica.koiewn(new HandleRef(this, IntPtr.Zero), giwmvl, handleRef);
            if (value == IntPtr.Zero)
            {
                throw new DynamicTesseract.DynamicTesseractException(pdckmv.xuucvn(54665));
            }

            tknkxf(value);
        }

        public void tknkxb(int size)
        {
            // Conversion through tknkxn happens first, so Opening always runs on the converted
            // image when giwmvi is not the value tknkxn skips.
            tknkxn();
            IntPtr value = DynamicTesseract.LibLeptonica.koiexc(giwmvl, DynamicTesseract.MorphOperator.Opening, size, size);
            if (value == IntPtr.Zero)
            {
                throw new DynamicTesseract.DynamicTesseractException(pdckmv.xuucvn(54701));
            }

            tknkxf(value);
        }

        public void tknkxc(int size)
        {
            IntPtr value = DynamicTesseract.LibLeptonica.koiexc(giwmvl, DynamicTesseract.MorphOperator.RankBinary, size, size);
            if (value == IntPtr.Zero)
            {
                throw new DynamicTesseract.DynamicTesseractException(pdckmv.xuucvn(54648));
            }

            tknkxf(value);
        }

        public void tknkxd(int size)
        {
            IntPtr value = DynamicTesseract.LibLeptonica.koiexc(giwmvl, DynamicTesseract.MorphOperator.Closing, size, size);
            if (value == IntPtr.Zero)
            {
                throw new DynamicTesseract.DynamicTesseractException(pdckmv.xuucvn(54559));
            }

            tknkxf(value);
        }

        public void tknkxe(float scale, bool scaleRegion)
        {
            // giwmvf is multiplied before the native call.
            giwmvf *= scale;
            IntPtr value = DynamicTesseract.LibLeptonica.koiewv(giwmvl, scale, scale);
            if (value == IntPtr.Zero)
            {
                throw new InvalidOperationException(pdckmv.xuucvn(54011));
            }

            tknkxf(value);
            if (scaleRegion && giwmvd != null)
            {
                // Each edge value is multiplied by the scale and truncated toward zero, so X = 15
                // with scale 0.5 gives 7.5 and then 7.
                EvtaLiaware.Drawing.Rectangle scaled = new EvtaLiaware.Drawing.Rectangle((int)((float)(int)this.giwmvd.X * scale), (int)((float)(int)this.giwmvd.Y * scale), (int)((float)(int)this.giwmvd.Width * scale), (int)((float)(int)this.giwmvd.Height * scale), MeasurementUnits.Pixels);
                this.giwmvd = scaled;
            }
        }

        public void tknkxh(string selPattern, int size)
        {
            IntPtr filtered;
            // Only the giwmvi == pdckmw.xuucvq(11) case filters the image directly. Any other
            // value first makes a converted copy through koiexd, passing whether a colormap is
            // cached, and frees that copy right after filtering.
            if (giwmvi == pdckmw.xuucvq(11))
            {
                filtered = DynamicTesseract.LibLeptonica.koiewj(giwmvl, pdckmw.xuucvq(67), pdckmw.xuucvq(67), pdckmw.xuucvq( 1), pdckmw.xuucvq( 1), pdckmw.xuucvq(37));
            }
            else
            {
                IntPtr converted = DynamicTesseract.LibLeptonica.koiexd(giwmvl, giwmvm != null);
                if (converted == IntPtr.Zero)
                {
                    throw new DynamicTesseract.DynamicTesseractException(string.Format(pdckmv.xuucvn(53854), giwmvi));
                }

                filtered = DynamicTesseract.LibLeptonica.koiewj(new HandleRef(this, converted), pdckmw.xuucvq(67), pdckmw.xuucvq(67), pdckmw.xuucvq( 1), pdckmw.xuucvq( 1), pdckmw.xuucvq(37));
                DynamicTesseract.LibLeptonica.koieuu(ref converted);
            }

            IntPtr enhanced = DynamicTesseract.LibLeptonica.koiewk(new HandleRef(this, IntPtr.Zero), new HandleRef(this, filtered), new HandleRef(this, IntPtr.Zero), pdckmw.xuucvs( 5), pdckmw.xuucvq(49), pdckmw.xuucvq(137));
            IntPtr binary = DynamicTesseract.LibLeptonica.koiewh(new HandleRef(this, enhanced), pdckmw.xuucvq(53));
            // The structuring element is built from the caller's selPattern with each side size +
            // pdckmw.xuucvq(4). Its name string ends in size.
            IntPtr patternSel = DynamicTesseract.LibLeptonica.koiewp(selPattern, size + pdckmw.xuucvq( 4), size + pdckmw.xuucvq( 4), pdckmv.xuucvn(53870) + size);
            IntPtr matches = DynamicTesseract.LibLeptonica.koiewl(new HandleRef(this, IntPtr.Zero), new HandleRef(this, binary), new HandleRef(this, patternSel));
            // A size by size Brick element is combined with the pattern matches, and koiewo then
            // combines that result with the binary image before the final koiewx call.
            IntPtr brickSel = DynamicTesseract.LibLeptonica.koiewq(size, size, pdckmw.xuucvq(0), pdckmw.xuucvq(0), DynamicTesseract.SelType.Brick);
            IntPtr dilated = DynamicTesseract.LibLeptonica.koiewm(new HandleRef(this, IntPtr.Zero), new HandleRef(this, matches), new HandleRef(this, brickSel));
            IntPtr cleaned = DynamicTesseract.LibLeptonica.koiewo(new HandleRef(this, IntPtr.Zero), new HandleRef(this, binary), new HandleRef(this, dilated));
            IntPtr result = DynamicTesseract.LibLeptonica.koiewx(new HandleRef(this, cleaned), pdckmw.xuucvq(41), pdckmw.xuucvq( 1));
            // All intermediate elements and images are released before the result is checked, so
            // they are freed even when the final step yields zero.
            DynamicTesseract.LibLeptonica.koiewr(ref patternSel);
            DynamicTesseract.LibLeptonica.koiewr(ref brickSel);
            DynamicTesseract.LibLeptonica.koieuu(ref filtered);
            DynamicTesseract.LibLeptonica.koieuu(ref enhanced);
            DynamicTesseract.LibLeptonica.koieuu(ref binary);
            DynamicTesseract.LibLeptonica.koieuu(ref matches);
            DynamicTesseract.LibLeptonica.koieuu(ref dilated);
            DynamicTesseract.LibLeptonica.koieuu(ref cleaned);
            if (result == IntPtr.Zero)
            {
                throw new DynamicTesseract.DynamicTesseractException(pdckmv.xuucvn(53782));
            }

            tknkxf(result);
        }

        /// <summary>
        /// Uses the search reduction pdckmw.xuucvq(4) and discards the measured skew.
        /// </summary>
        public void tknkxi()
        {
            tknkxj(pdckmw.xuucvq( 4), out DynamicTesseract.Scew skew);
        }

        /// <summary>
        /// Fills in ScewSweep.Default and the threshold pdckmw.xuucvq(138) for tknkxk.
        /// </summary>
        public void tknkxj(int searchReduction, out DynamicTesseract.Scew skew)
        {
            tknkxk(DynamicTesseract.ScewSweep.Default, searchReduction, pdckmw.xuucvq(138), out skew);
        }

        public void tknkxk(DynamicTesseract.ScewSweep sweep, int searchReduction, int threshold, out DynamicTesseract.Scew skew)
        {
            // Sweep reduction, range and delta come from the ScewSweep value. The measured angle
            // and confidence are returned through skew, and giwmvc is not touched.
            IntPtr intPtr = DynamicTesseract.LibLeptonica.koievv(giwmvl, sweep.Reduction, sweep.Range, sweep.Delta, searchReduction, threshold, out var angle, out var confidence);
            if (intPtr == IntPtr.Zero)
            {
                throw new DynamicTesseract.DynamicTesseractException(pdckmv.xuucvn(53816));
            }

            skew = new DynamicTesseract.Scew(angle, confidence);
            tknkxf(intPtr);
        }

        public void tknkxl(float angle, DynamicTesseract.RotationMethod method = DynamicTesseract.RotationMethod.AreaMap, DynamicTesseract.RotationFill fill = DynamicTesseract.RotationFill.White, int? width = null, int? height = null)
        {
            // Missing width and height default to giwmvg and giwmvh and are used only by the
            // general rotation path.
            if (!width.HasValue)
            {
                width = giwmvg;
            }

            if (!height.HasValue)
            {
                height = giwmvh;
            }

            // Angles whose magnitude is under pdckmw.xuucvs(13) return before any native call and
            // leave giwmvc unchanged.
            if (Math.Abs(angle) < pdckmw.xuucvs(13))
            {
                return;
            }

            IntPtr value;
            // num expresses the angle in units checked for being whole. Only the part above
            // Math.Floor is tested, so a value just below a whole number, such as 0.9999, has a
            // fraction near 1 and takes the general path.
            double num = pdckmw.xuucvs(4) * angle / pdckmw.xuucvt(8);
            if (Math.Abs(num - Math.Floor(num)) < pdckmw.xuucvt(36))
            {
                int turns = (int)num;
                // The whole-number case uses koievy with a count of turns; (int)num truncates
                // toward zero.
                value = DynamicTesseract.LibLeptonica.koievy(giwmvl, turns);
            }
            else
            {
                value = DynamicTesseract.LibLeptonica.koievx(giwmvl, angle, method, fill, (int)width, (int)height);
            }

            if (value == IntPtr.Zero)
            {
                throw new DynamicTesseract.LeptonicaException(pdckmv.xuucvn(54268));
            }

            // giwmvc is updated only after the native call succeeds, by the angle multiplied by
            // pdckmw.xuucvt(10).
            giwmvc += (float)((double)angle * pdckmw.xuucvt(10));
            tknkxf(value);
        }

        public void tknkxm(int direction)
        {
            // The sign of direction decides the update to giwmvc: values above pdckmw.xuucvq(0)
            // add pdckmw.xuucvt(14) and all others subtract it.
            IntPtr intPtr = DynamicTesseract.LibLeptonica.koiewa(giwmvl, direction);
            if (intPtr == IntPtr.Zero)
            {
                throw new DynamicTesseract.LeptonicaException(pdckmv.xuucvn(54199));
            }

            if (direction > pdckmw.xuucvq(0))
            {
                giwmvc += pdckmw.xuucvt(14);
            }
            else
            {
                giwmvc -= pdckmw.xuucvt(14);
            }

            tknkxf(intPtr);
        }

        /// <summary>
        /// Does nothing when giwmvi already equals pdckmw.xuucvq(41); otherwise replaces the image
        /// with the result of koiexf. tknkxb relies on this before its morphology step.
        /// </summary>
        public void tknkxn()
        {
            if (giwmvi == pdckmw.xuucvq(41))
            {
                return;
            }

            IntPtr intPtr = DynamicTesseract.LibLeptonica.koiexf(giwmvl);
            if (intPtr == IntPtr.Zero)
            {
                throw new DynamicTesseract.DynamicTesseractException(pdckmv.xuucvn(54096));
            }

            tknkxf(intPtr);
        }
    }
}

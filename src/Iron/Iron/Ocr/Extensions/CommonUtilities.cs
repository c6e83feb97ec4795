using System;
using System.IO;
using System.Linq;
using System.Globalization;
using SixLabors.ImageSharp;
using EvtaLiaware.Drawing;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Loads images and the native library from manifest resources of the assembly that holds
    /// PdfiumDeployment. Each bitmap is cached in a static field and shared by every caller for the
    /// life of the process.
    /// </summary>
    internal static class CommonUtilities
    {
        // prevents multi threaded race condition
        private static readonly System.Threading.Mutex _logoLock = new System.Threading.Mutex();

        // holds the logo as a bitmap
        private static AnyBitmap _logo = null;

        private static AnyBitmap _logoDot = null;

        private static AnyBitmap _logoWithWatermark = null;

        /// <summary>
        /// Get the CorePDF dll resource stream
        /// </summary>
        /// <returns>A stream of the CorePDF resource</returns>
        internal static Stream GetCorePdfDllStream()
        {
            var assembly = typeof(EvtaLiaware.Pdfium.PdfiumDeployment).Assembly;
            var resources = assembly.GetManifestResourceNames();
            // Manifest names carry a namespace prefix, so the match is by ordinal suffix. First
            // throws InvalidOperationException when no name matches. The caller owns the returned
            // stream and must dispose it.
            var resourceName = resources.First(a => a.EndsWith(Strings.NRPDFIUM_NRWIN, StringComparison.Ordinal));

            return assembly.GetManifestResourceStream(resourceName);
        }

        /// <summary>
        /// Case-insensitive comparison of two strings
        /// </summary>
        /// <param name="stringA">String A</param>
        /// <param name="stringB">String B</param>
        /// <returns>true if the strings are equal</returns>
        internal static bool IsEqualString(string stringA, string stringB)
        {
            // Culture-invariant, so the result does not change with the thread culture. Two nulls
            // compare equal; null and a non-null string do not.
            return string.Compare(stringA, stringB, CultureInfo.InvariantCulture, CompareOptions.IgnoreCase) == 0;
        }

        /// <summary>
        /// Get the L2 logo image
        /// </summary>
        /// <returns>The L2 logo</returns>
        internal static AnyBitmap GetLogo()
        {
            // All three cached bitmaps share this one lock object. Concurrent first calls load
            // each image only once, but a caller may wait while a different image loads.
            lock (_logoLock)
            {
                // get the image only once per instance
                if (_logo is null)
                {
                    var assembly = typeof(EvtaLiaware.Pdfium.PdfiumDeployment).Assembly;

                    string searchString;

                    // Every OS name, including unknown ones, resolves to the same resource.
                    switch (PlatformDetection.GetOsName())
                    {
                        case "win":
                            searchString = Strings.NRL2_ICON_NRPNG;
                            break;
                        case "linux":
                            searchString = Strings.NRL2_ICON_NRPNG;
                            break;
                        case "osx":
                            searchString = Strings.NRL2_ICON_NRPNG;
                            break;
                        default:
                            searchString = Strings.NRL2_ICON_NRPNG;
                            break;
                    }
                    var resources = assembly.GetManifestResourceNames();
                    // If no name matches, First throws and _logo stays null, so a later call tries
                    // the load again.
                    var resourceName = resources.First(a => a.EndsWith(searchString, StringComparison.Ordinal));

                    using (var resourceStream = assembly.GetManifestResourceStream(resourceName))
                    {
                        _logo = AnyBitmap.FromStream(resourceStream);
                    }
                }

                // The same instance is returned on every call, so disposing or altering it affects
                // all later callers.
                return _logo;
            }
        }

        /// <summary>
        /// Gets a stream of the L2 logo small image
        /// </summary>
        /// <returns>A stream containing the L2 logo bitmap</returns>
        internal static Stream GetLogoSmall()
        {
            var assembly = typeof(EvtaLiaware.Pdfium.PdfiumDeployment).Assembly;
            var resources = assembly.GetManifestResourceNames();
            var resourceName = resources.First(a => a.EndsWith(Strings.NRL2_ICON_NRPNG, StringComparison.Ordinal));

            // Not cached: each call opens a new stream over the same resource GetLogo loads, and
            // the caller must dispose it.
            return assembly.GetManifestResourceStream(resourceName);
        }

        /// <summary>
        /// Get the L2 logo with watermark text
        /// </summary>
        /// <returns>The L2 logo with big watermark</returns>
        internal static AnyBitmap GetLogoWithWatermark()
        {
            lock (_logoLock)
            {
                // get the image only once per instance
                if (_logoWithWatermark is null)
                {
                    var assembly = typeof(EvtaLiaware.Pdfium.PdfiumDeployment).Assembly;
                    var resources = assembly.GetManifestResourceNames();
                    var resourceName = resources.First(a => a.EndsWith(Strings.NRL2_ICON_NRPNG, StringComparison.Ordinal));

                    using (var resourceStream = assembly.GetManifestResourceStream(resourceName))
                    {
                        // Loaded separately from _logo, though from the same resource, so edits to
                        // this bitmap do not reach GetLogo's instance.
                        _logoWithWatermark = AnyBitmap.FromStream(resourceStream);
                    }
                }

                return _logoWithWatermark;
            }
        }

        /// <summary>
        /// Get the logo dot image
        /// </summary>
        /// <returns>The logo dot</returns>
        internal static AnyBitmap GetLogoDot()
        {
            lock (_logoLock)
            {
                // get the image only once per instance
                if (_logoDot is null)
                {
                    var assembly = typeof(EvtaLiaware.Pdfium.PdfiumDeployment).Assembly;
                    string osName = PlatformDetection.GetOsName();
                    string searchString = Strings.NRLOGO_IRON_PNG;
                    var resources = assembly.GetManifestResourceNames();
                    // A missing resource throws here and leaves _logoDot null, so the next call
                    // retries.
                    var resourceName = resources.First(a => a.EndsWith(searchString, StringComparison.Ordinal));

                    using (var resourceStream = assembly.GetManifestResourceStream(resourceName))
                    {
                        _logoDot = AnyBitmap.FromStream(resourceStream);
                    }
                }

                return _logoDot;
            }
        }
    }
}

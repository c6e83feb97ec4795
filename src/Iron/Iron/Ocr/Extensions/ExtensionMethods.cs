/*
 * Loads images and streams embedded in the assembly of xjirqy, finding each resource by a name
 * suffix, and provides a deterministic string hash and a case-insensitive comparison. Three
 * getters load an image on first call and cache it in a static field, so later calls return the
 * same shared instance. One shared lock serializes those first loads across all three getters. For
 * two of the images, the suffix depends on the value returned by xjirrs.iwwpcc().
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using SixLabors.ImageSharp.PixelFormats;
using Image = SixLabors.ImageSharp.Image;

namespace Iron.Ocr.Extensions
{
    internal static class ExtensionMethods
    {
        static readonly System.Threading.Mutex imageLock =
    new System.Threading.Mutex();
        static SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32> variantImage =
    default(SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32>);
        static SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32> alternateImage =
    default(SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32>);
        static SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32> commonImage =
    default(SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32>);
        /// <summary>
        /// The hash depends only on the characters, the seed and the multiplier, so it is the same
        /// in every process, unlike string.GetHashCode. Null gets the bare seed, the same result as
        /// an empty string. Each step is hash * multiplier + character; in an unchecked context,
        /// long strings wrap around int rather than failing.
        /// </summary>
        internal static int GetStableHashCode(this string value)
        {
            var hash = xjirwm.pdciqk(537);
            if (value == null)
            {
                return hash;
            }

            foreach (var character in value)
            {
                hash = (hash * xjirwm.pdciqk(109)) + character;
            }

            return hash;
        }
        /// <summary>
        /// Returns the first manifest resource whose name ends with the suffix, ignoring case.
        /// First throws InvalidOperationException if no name matches. The caller owns the returned
        /// stream and must dispose it.
        /// </summary>
        internal static Stream OpenFirstResourceStream()
        {
            var assembly =
    typeof(xjirqy).Assembly;
            var resourceNames =
    assembly.GetManifestResourceNames();
            var resourceName =
    resourceNames.First(name => name.EndsWith(xjirwl.pdciqh(50291), StringComparison.OrdinalIgnoreCase));
            return assembly.GetManifestResourceStream(resourceName);
        }
        /// <summary>
        /// Compares with culture-aware invariant rules rather than ordinal rules, so strings that
        /// differ only in case count as equal.
        /// </summary>
        internal static bool EqualsIgnoreCase(string value, string other)
        {
            return System.Globalization.CultureInfo.InvariantCulture.CompareInfo.Compare(value, other, System.Globalization.CompareOptions.IgnoreCase) == 0;
        }
        internal static SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32> GetVariantImage()
        {
            // Holding the lock across the null check and the load means concurrent first callers
            // load the resource once. Every later caller gets the cached object.
            lock (imageLock)
            {
                if (variantImage != null)
                {
                    return variantImage;
                }

                System.Reflection.Assembly assembly = typeof(xjirqy).Assembly;
                string resourceSuffix =
    default(string);
                // Each known environment value picks its own resource suffix. Any unmatched value
                // falls back to the same suffix as the first branch.
                var environment = xjirrs.iwwpcc();
                if (environment == xjirwl.pdciqh(50912))
                {
                    resourceSuffix = xjirwl.pdciqh(50855);
                }
                else if (environment == xjirwl.pdciqh(50883))
                {
                    resourceSuffix = xjirwl.pdciqh(50832);
                }
                else if (environment == xjirwl.pdciqh(50888))
                {
                    resourceSuffix = xjirwl.pdciqh(50799);
                }
                else if (environment == xjirwl.pdciqh(50848))
                {
                    resourceSuffix = xjirwl.pdciqh(50724);
                }
                else
                {
                    resourceSuffix = xjirwl.pdciqh(50855);
                }

                var resourceName =
    assembly.GetManifestResourceNames().First(name => name.EndsWith(resourceSuffix, StringComparison.OrdinalIgnoreCase));
                using (assembly.GetManifestResourceStream(resourceName))
                {
                    // CloneAs converts the decoded image to Rgba32 whatever its stored pixel
                    // format. Every caller shares the cached result, so disposing or editing it
                    // affects all later callers.
                    variantImage = Image.Load(assembly.GetManifestResourceStream(resourceName)).CloneAs<Rgba32>();
                }

                return variantImage;
            }
        }
        /// <summary>
        /// Works the same way as OpenFirstResourceStream but matches a different suffix. It throws
        /// if nothing matches, and the caller owns the stream.
        /// </summary>
        internal static Stream OpenSecondResourceStream()
        {
            var assembly =
    typeof(xjirqy).Assembly;
            var resourceNames =
    assembly.GetManifestResourceNames();
            var resourceName =
    resourceNames.First(name => name.EndsWith(xjirwl.pdciqh(50260), StringComparison.OrdinalIgnoreCase));
            return assembly.GetManifestResourceStream(resourceName);
        }
        internal static SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32> GetCommonImage()
        {
            lock (imageLock)
            {
                if (commonImage != null)
                {
                    return commonImage;
                }

                System.Reflection.Assembly assembly = typeof(xjirqy).Assembly;
                string resourceSuffix =
    default(string);
                // The environment is still queried here, but its result is not used: this image's
                // suffix is fixed.
                xjirrs.iwwpcc();
                resourceSuffix = xjirwl.pdciqh(50693);
                var resourceName =
    assembly.GetManifestResourceNames().First(name => name.EndsWith(resourceSuffix, StringComparison
                    .OrdinalIgnoreCase));
                using (assembly.GetManifestResourceStream(resourceName))
                {
                    commonImage = Image.Load(assembly.GetManifestResourceStream(resourceName)).CloneAs<Rgba32>();
                }

                return commonImage;
            }
        }
        /// <summary>
        /// Follows the same lazy, cached, locked pattern as GetVariantImage, with its own table of
        /// environment values and suffixes.
        /// </summary>
        internal static SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32> GetAlternateImage()
        {
            lock (imageLock)
            {
                if (alternateImage != null)
                {
                    return alternateImage;
                }

                System.Reflection.Assembly assembly = typeof(xjirqy).Assembly;
                string resourceSuffix =
    default(string);
                var environment = xjirrs.iwwpcc();
                if (environment == xjirwl.pdciqh(51185))
                {
                    resourceSuffix = xjirwl.pdciqh(51133);
                }
                else if (environment == xjirwl.pdciqh(51149))
                {
                    resourceSuffix = xjirwl.pdciqh(51060);
                }
                else if (environment == xjirwl.pdciqh(51154))
                {
                    resourceSuffix = xjirwl.pdciqh(51026);
                }
                else if (environment == xjirwl.pdciqh(51126))
                {
                    resourceSuffix = xjirwl.pdciqh(50307);
                }
                else
                {
                    // Environments not listed above fall back to the same suffix as the first
                    // branch.
                    resourceSuffix = xjirwl.pdciqh(51133);
                }

                var resourceName =
    assembly.GetManifestResourceNames().First(name => name.EndsWith(resourceSuffix, StringComparison.OrdinalIgnoreCase));
                using (assembly.GetManifestResourceStream(resourceName))
                {
                    alternateImage = Image.Load(assembly.GetManifestResourceStream(resourceName)).CloneAs<Rgba32>();
                }

                return alternateImage;
            }
        }
    }
}

/*
 * Loads resources embedded in the assembly that holds ueucnk and provides a string hash and an
 * invariant-culture string comparison. Each resource is found by taking the first manifest name
 * that ends with a given suffix. The two stream openers return a fresh stream for each call, while
 * the three image getters decode once, cache an Rgba32 copy in a static field and return that same
 * instance afterwards. All three getters lock the same ImageLock object, so any two image loads
 * run one at a time, even for different images.
 */
#pragma warning disable 1591
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using System;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace Iron.Ocr.Extensions
{
   internal static class ResourceExtensions
   {
      /// <summary>
      /// Used only as the Monitor lock object shared by the three image getters.
      /// </summary>
      private static readonly System.Threading.Mutex ImageLock = new System.Threading.Mutex();
      private static SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32> firstVariantImage = null;
      /// <summary>
      /// Computes a polynomial hash from the character codes alone, so the result does not depend
      /// on runtime string-hash randomization. With seed S and multiplier M, "ab" gives (S*M +
      /// 'a')*M + 'b'. A null string returns S.
      /// </summary>
      internal static int GetStableHashCode(this string text)
      {
         // Unchecked lets long strings wrap around int instead of throwing OverflowException.
         unchecked
         {
            int hash = ueuctc.gpdtll(539);
            if ((object)text == null) return hash;

            string value = text;
            for (int index = ueuctc.gpdtll(0); index < value.Length; index += ueuctc.gpdtll(1))
            {
               char c = value[index];
               hash = hash * ueuctc.gpdtll(112) + c;
            }
            return hash;
         }
      }
      /// <summary>
      /// The caller owns the returned stream and must dispose it. First throws
      /// InvalidOperationException if no resource name matches the suffix.
      /// </summary>
      internal static System.IO.Stream OpenFirstResourceStream()
      {
         System.Reflection.Assembly asm = typeof(ueucnk).Assembly;
         string[] names = asm.GetManifestResourceNames();
         string name = names.First(resourceName => resourceName.EndsWith(ueuctb.gpdtli(33495), (System.StringComparison)ueuctc.gpdtll(15)));
         return asm.GetManifestResourceStream(name);
      }
      /// <summary>
      /// Returns true when the invariant-culture comparison, run with the options ueuctc.gpdtll
      /// supplies, yields the value ueuctc.gpdtll(0) returns.
      /// </summary>
      internal static bool CultureInvariantEquals(string first, string second)
      {
         return System.Globalization.CultureInfo.InvariantCulture.CompareInfo.Compare(first, second, (System.Globalization.CompareOptions)ueuctc.gpdtll(1)) == ueuctc.gpdtll(0);
      }
      internal static SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32> GetFirstVariantImage()
      {
         bool lockTaken = ueuctc.gpdtll(0) != 0;
         try
         {
            // Monitor.Enter sets lockTaken only once the lock is held, so the finally block exits
            // only a lock that was actually taken.
            System.Threading.Monitor.Enter(ImageLock, ref lockTaken);
            // The check sits inside the lock, so concurrent first calls still load the image only
            // once.
            if (firstVariantImage != null) return firstVariantImage;
            var asm = typeof(ueucnk).Assembly;
            string variant = ueucoh.tnowbh();
            string inm;
            // The string from ueucoh.tnowbh picks one of four resource suffixes. Any other value
            // falls back to the suffix of the first branch.
            if (variant == ueuctb.gpdtli(33022)) inm = ueuctb.gpdtli(32909);
            else if (variant == ueuctb.gpdtli(32991)) inm = ueuctb.gpdtli(33151);
            else if (variant == ueuctb.gpdtli(32932)) inm = ueuctb.gpdtli(33118);
            else if (variant == ueuctb.gpdtli(32902)) inm = ueuctb.gpdtli(33033);
            else inm = ueuctb.gpdtli(32909);
            // If no name matches, First throws inside the try. The lock is still released, and the
            // cache stays null, so the next call tries again.
            string nme = asm.GetManifestResourceNames().First(resourceName => resourceName.EndsWith(inm, (System.StringComparison)ueuctc.gpdtll(15)));
            using (var stream = asm.GetManifestResourceStream(nme))
               firstVariantImage = SixLabors.ImageSharp.Image.Load(stream).CloneAs<SixLabors.ImageSharp.PixelFormats.Rgba32>();
            return firstVariantImage;
         }
         finally { if (lockTaken) System.Threading.Monitor.Exit(ImageLock); }
      }
      /// <summary>
      /// Like OpenFirstResourceStream, but it matches a different suffix. The caller disposes the
      /// stream.
      /// </summary>
      internal static System.IO.Stream OpenSecondResourceStream()
      {
         System.Reflection.Assembly asm = typeof(ueucnk).Assembly;
         string[] names = asm.GetManifestResourceNames();
         string name = names.First(resourceName => resourceName.EndsWith(ueuctb.gpdtli(33456), (System.StringComparison)ueuctc.gpdtll(15)));
         return asm.GetManifestResourceStream(name);
      }
      internal static SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32> GetDefaultImage()
      {
         bool lockTaken = ueuctc.gpdtll(0) != 0;
         try
         {
            System.Threading.Monitor.Enter(ImageLock, ref lockTaken);
            if (defaultImage != null) return defaultImage;
            var asm = typeof(ueucnk).Assembly;
            // The result is discarded here. The resource suffix is fixed rather than chosen by
            // variant.
            ueucoh.tnowbh();
            string inm;
            inm = ueuctb.gpdtli(33258);
            string nme = asm.GetManifestResourceNames().First(resourceName => resourceName.EndsWith(inm, (System.StringComparison)ueuctc.gpdtll(15)));
            using (var stream = asm.GetManifestResourceStream(nme))
               defaultImage = SixLabors.ImageSharp.Image.Load(stream).CloneAs<SixLabors.ImageSharp.PixelFormats.Rgba32>();
            return defaultImage;
         }
         finally { if (lockTaken) System.Threading.Monitor.Exit(ImageLock); }
      }
      private static Image<Rgba32> defaultImage = null;
      internal static SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32> GetSecondVariantImage()
      {
         bool lockTaken = ueuctc.gpdtll(0) != 0;
         try
         {
            System.Threading.Monitor.Enter(ImageLock, ref lockTaken);
            if (secondVariantImage != null) return secondVariantImage;
            var asm = typeof(ueucnk).Assembly;
            string variant = ueucoh.tnowbh();
            string inm;
            // Chooses the suffix in the same way as GetFirstVariantImage, but from its own set of
            // strings, and falls back to the suffix of the first branch.
            if (variant == ueuctb.gpdtli(33189)) inm = ueuctb.gpdtli(33386);
            else if (variant == ueuctb.gpdtli(33158)) inm = ueuctb.gpdtli(33375);
            else if (variant == ueuctb.gpdtli(33155)) inm = ueuctb.gpdtli(33341);
            else if (variant == ueuctb.gpdtli(33379)) inm = ueuctb.gpdtli(33309);
            else inm = ueuctb.gpdtli(33386);
            string nme = asm.GetManifestResourceNames().First(resourceName => resourceName.EndsWith(inm, (System.StringComparison)ueuctc.gpdtll(15)));
            using (var stream = asm.GetManifestResourceStream(nme))
               secondVariantImage = SixLabors.ImageSharp.Image.Load(stream).CloneAs<SixLabors.ImageSharp.PixelFormats.Rgba32>();
            return secondVariantImage;
         }
         finally { if (lockTaken) System.Threading.Monitor.Exit(ImageLock); }
      }
      private static Image<Rgba32> secondVariantImage = null;
   }
}

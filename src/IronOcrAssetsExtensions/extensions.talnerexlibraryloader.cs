/*
 * Checks once whether the native tesseract library loads on Windows or Linux. If the first load
 * throws, it calls the platform's embedded-file swaps and retries the load once. Errors from the
 * swaps are rethrown as an installation exception carrying both the load error and the swap error.
 * A static flag stops later calls from repeating the check after it succeeds.
 */
using System;
using System.IO;
using NativeLibraryLoader;
using IronOcr.Exceptions;

namespace IronOcr.Assets.Extensions
{
    internal static class NativeLibraryLoaderExtensions
    {
        private static bool Compatibility_Checking_Performed = false;
        /// <summary>
        /// Creates and at once disposes the native library just to see whether it loads; on other
        /// platforms it does nothing.
        /// </summary>
        private static void CompatibilityTestInternal()
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows) || RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                using (NativeLibrary TestPureNative = TalneRexLibraryFactory.CreateCrossPlatformNative("tesseract", false, null))
                {
                }
            }
        }
        internal static void CheckOsSpecificFiles(Exception innerException)
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                try
                {
                    // If a swap throws, any later swap in this block is skipped.
                    Assembly.SwapEmbedded("CydaDor.dll", "CydaDor.x86.dll", 0);
                    Assembly.SwapEmbedded("CydaDor.dll", "CydaDor.x64.dll", 0);
                }
                catch (Exception ex)
                {
                    string resolution = "To resolve this error you will need to manually set two new environment variables." + Environment.NewLine + "Set Path=CydaDor.x64 or x86 for this process if on Windows.";
                    throw new IronOcrInstallationException(resolution, new AggregateException(innerException, ex));
                }
            }
            else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                try
                {
                    Assembly.SwapEmbedded("CydaDor.dll", "CydaDor.linux.so", 0);
                    Assembly.SwapEmbedded("CydaDor.dll", "libtesseract.so", 0);
                }
                catch (Exception ex)
                {
                    string resolution = "To resolve this error you will need to manually set two new environment variables." + Environment.NewLine + "Set LD_LIBRARY_PATH=/usr/lib/CydaDor for this process if on Linux.";
                    throw new IronOcrInstallationException(resolution, new AggregateException(innerException, ex));
                }
            }
        }

        public static void CompatibilityTest()
        {
            if (Compatibility_Checking_Performed) return;
            // The flag is checked again inside the lock so a thread that waited here does not
            // repeat a check another thread finished.
            lock (typeof(NativeLibraryLoaderExtensions))
            {
                if (Compatibility_Checking_Performed) return;
                try
                {
                    CompatibilityTestInternal();
                }
                catch (Exception ex)
                {
                    CheckOsSpecificFiles(ex);
                    // The retry is not caught, so a second failure propagates, the flag stays
                    // false and a later call checks again.
                    CompatibilityTestInternal();
                }
                Compatibility_Checking_Performed = true;
            }
        }
    }
}

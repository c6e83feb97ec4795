/*
 * Provides a string replace that takes a StringComparison, and a one-time check that the native
 * OCR library loads on Linux and Unix hosts. EnsureLinuxInstall tries the load; if it throws, it
 * runs ldconfig over system library folders and tries once more, then sets a static flag so later
 * calls return at once. A configuration failure surfaces as an IronOcrInstallationException that
 * carries both the load error and the configuration error.
 */
using System;
using System.Text;
using IronOcr.Exceptions;
using NativeLibraryLoader;

namespace IronOcr.Extensions
{
    internal static class StringExtensions
    {
        /// <summary>
        /// Scans left to right with IndexOf from a running offset, copying the text between matches
        /// and then the replacement; for example input "aXbx", search "x", replacement "-" and
        /// OrdinalIgnoreCase match at 1 and 3 and give "a-b-". An empty input is returned as is,
        /// before search is checked.
        /// </summary>
        public static string ReplaceCaseInsensitive(this string input,
            string search, string replacement, StringComparison comparison)
        {
            if (input == null) throw new ArgumentNullException("str");
            var inputLength = input.Length;
            if (inputLength == 0) return input;

            if (search == null) throw new ArgumentNullException("search");
            if (search.Length == 0) throw new ArgumentException("String cannot be empty.");

            // A null or empty replacement deletes every match.
            var isNullOrEmpty = string.IsNullOrEmpty(replacement);

            var result = new StringBuilder(input.Length);
            var offset = 0;
            do
            {
                var position = input.IndexOf(search, offset, comparison);
                if (position == -1)
                    break;

                var count = position - offset;
                if (count != 0)
                    result.Append(input, offset, count);

                if (!isNullOrEmpty)
                    result.Append(replacement);

                offset = position + search.Length;
                // A match that ends exactly at the end of input returns here, so no empty tail is
                // appended.
                if (offset == input.Length)
                    return result.ToString();
            }
            while (true);

            var tail = input.Length - offset;
            result.Append(input, offset, tail);
            return result.ToString();
        }

    }

    internal static class NativeDependencyFinder
    {
        static bool LinuxInstallChecked = false;
        public static void EnsureLinuxInstall()
        {
            // Checked once without the lock as a fast path and again inside it, so only one thread
            // does the load and configuration.
            if (LinuxInstallChecked)
            {
                return;
            }
            lock (typeof(NativeDependencyFinder))
            {
                if (LinuxInstallChecked)
                {
                    return;
                }
                try
                {
                    LoadLinuxIronOcrNative();
                }
                catch (Exception ex)
                {
                    ConfigureLinuxIronOcrNative(ex);
                    // This second attempt is not caught here; if it throws, the flag stays false
                    // and the next call tries again.
                    LoadLinuxIronOcrNative();
                }
                LinuxInstallChecked = true;
            }
        }
        static void LoadLinuxIronOcrNative()
        {
            if (!OsInfo.IsRunningOn(OsKind.Linux) && !OsInfo.IsRunningOn(OsKind.Unix))
            {
                return;
            }

            // The resolver is created and disposed at once; the only outcome used is whether
            // creating it throws.
            using (var nativeResolver = NativeLibraryResolverFactory.GetResolver().CreateCrossPlatformNative("libIronOcrNative.so", false, null))
            {

            }
        }
        internal static void ConfigureLinuxIronOcrNative(Exception loadException)
        {
            if (OsInfo.IsRunningOn(OsKind.Linux))
            {
                try
                {
                    LinuxHelper.ProcessExecute("ldconfig", $"-v -n {"/lib64"}", 0);
                    LinuxHelper.ProcessExecute("ldconfig", $"-v -n {"/lib/x86_64-linux-gnu"}", 0);
                }
                catch (Exception ex)
                {
                    var message = "Sorry, we could not configure native IronOCR library.";
                    var fullMessage = "" + Environment.NewLine + message;
                    // Both the original load failure and the ldconfig failure are kept as inner
                    // exceptions.
                    throw new IronOcrInstallationException(fullMessage, new AggregateException(new[] { loadException, ex }));
                }
            }
            else if (OsInfo.IsRunningOn(OsKind.Unix))
            {
                try
                {
                    LinuxHelper.ProcessExecute("", $"-v -n {"/lib64"}", 0);
                    LinuxHelper.ProcessExecute("", "", 0);
                }
                catch (Exception ex)
                {
                    var message = "";
                    var fullMessage = "" + Environment.NewLine + message;
                    throw new IronOcrInstallationException(fullMessage, new AggregateException(new[] { loadException, ex }));
                }
            }
        }

    }

}

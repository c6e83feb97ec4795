/*
 * Classifies the hosting environment as cloud, IIS, macOS or Cloud Foundry, Linux or Windows,
 * using an AppContext "CSMODE" value, the process command line and RuntimeInformation.
 * DetermineOsVersion, GetTag and TagToRid test these conditions in that same order, so the first
 * match decides an OS description, a tag string or a runtime-identifier string. GetVersionTags
 * turns an OSVersion into version strings from most to least specific.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Iron.Ocr.Extensions
{
    internal abstract class RuntimeBasic
    {
        /// <summary>
        /// Missing or non-string "CSMODE" data becomes empty, so the StartsWith prefix checks below
        /// return false instead of throwing.
        /// </summary>
        private static string __AppContext
        {
            get
            {
                return (System.AppContext.GetData(@"CSMODE") as string) ?? string.Empty;
            }
        }
        
        /// <summary>
        /// Arm64 is tested first because Is64BitProcess is also true on arm64; every other 32-bit
        /// process reports "x86".
        /// </summary>
        public static string GetArchitectureString()
        {
            if (System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture == System.Runtime.InteropServices.Architecture.Arm64)
            {
                return @"arm64";
            }
            else if (System.Environment.Is64BitProcess)
            {
                return @"x64";
            }

            return @"x86";
        }

        /// <summary>
        /// A CSMODE value starting with "Web" forces true; otherwise the result comes from matching
        /// the command line against a w3wp.exe pattern.
        /// </summary>
        internal static bool IsIis()
        {
            if (__AppContext.StartsWith(@"Web"))
                return true;
            else
                return System.Text.RegularExpressions.Regex.Match(System.Environment.CommandLine, @".*(?<![A-Z\\])w3wp\.exe").Success;
        }

        /// <summary>
        /// An "Azure" CSMODE prefix forces true. IsAws applies the identical command-line pattern,
        /// so when neither prefix is set these two methods always agree.
        /// </summary>
        internal static bool IsAzureAppService()
        {
            if (__AppContext.StartsWith(@"Azure"))
                return true;
            else
                return System.Text.RegularExpressions.Regex.Match(System.Environment.CommandLine, @"(?=^.{0,255}$)[0-9A-Za-z](?:(?:[0-9A-Za-z]|\b-){0,61}[0-9A-Za-z])?(?:\.[0-9A-Za-z](?:(?:[0-9A-Za-z]|\b-){0,61}[0-9A-Za-z])?)*\.$", System.Text.RegularExpressions.RegexOptions.IgnoreCase).Success;
        }

        internal static bool IsAws()
        {
            if (__AppContext.StartsWith(@"Aws"))
                return true;
            else
                return System.Text.RegularExpressions.Regex.Match(System.Environment.CommandLine, @"(?=^.{0,255}$)[0-9A-Za-z](?:(?:[0-9A-Za-z]|\b-){0,61}[0-9A-Za-z])?(?:\.[0-9A-Za-z](?:(?:[0-9A-Za-z]|\b-){0,61}[0-9A-Za-z])?)*\.$", System.Text.RegularExpressions.RegexOptions.IgnoreCase).Success;
        }

        /// <summary>
        /// Only the "CFie" CSMODE prefix identifies Cloud Foundry; there is no command-line
        /// fallback.
        /// </summary>
        internal static bool IsCloudFoundry()
        {
            return __AppContext.StartsWith(@"CFie");
        }

        /// <summary>
        /// Each branch falls through to the next when its builder returns null. The Windows branch
        /// and the final "Unknown" 1.0.0 fallback always construct an object, so this method never
        /// returns null.
        /// </summary>
        public static OSVersion DetermineOsVersion()
        {
            if (IsAzureAppService() || IsAws())
            {
                OSVersion cloudOs = OSVersion.DnfOsVersion();
                if (cloudOs != null) { return cloudOs; }
            }

            if (IsIis())
            {
                OSVersion windowsOS = OSVersion.DiscoverWindowsOS();
                if (windowsOS != null) { return windowsOS; }
            }

            if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(OSPlatform.OSX) || IsCloudFoundry())
            {
                OSVersion macOS = OSVersion.MacOsVersion();
                if (macOS != null) { return macOS; }
            }

            if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                OSVersion linuxOs = OSVersion.AptOsVersion();
                if (linuxOs != null) { return linuxOs; }
            }

            if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                OSVersion windowsOS = new OSVersion("Windows", "Windows", System.Environment.OSVersion.Version);
                if (windowsOS != null) { return windowsOS; }
            }
                
            return new OSVersion(@"Unknown", "Unknown", new System.Version(1, 0, 0), null);
        }

        /// <summary>
        /// Yields the most specific tag first: 12.3 yields "12.3" and then "12", and 11.0 yields
        /// only "11". A version with a revision but minor 0 skips the two-part tag. Null input
        /// yields nothing.
        /// </summary>
        public static IEnumerable<string> GetVersionTags(OSVersion osVersion)
        {
            if (osVersion == null || osVersion.Version == null)
                yield break;
            if (osVersion.Version.Revision > 0)
                yield return $"{osVersion.Version.ToString(4)}";
            if (osVersion.Version.Minor > 0)
                yield return $"{osVersion.Version.ToString(2)}";
            yield return $"{osVersion.Version.ToString(1)}";
        }

        /// <summary>
        /// Returns a fixed descriptor string for the first matching environment and throws
        /// NotSupportedException when no platform matches.
        /// </summary>
        public static string GetTag()
        {
            if (IsAzureAppService())
                return "{ tags: \"cloud\", \"alpinexyz\" : [ ] }";
            else if (IsAws())
                return "{ tags: \"cloud\", \"debian\" : [ ] }";
            else if (IsIis())
                return "{ tags: \"web\" : [ \"win\" ] }";
            else if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(OSPlatform.OSX) || IsCloudFoundry())
                return "{ tags: \"nativeapp\", \"macos\" : [ ] }";
            else if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                return !IsIis()
                        ? "{ tags: \"nativeapp\", \"linux\" : [ ] }"
                        : "{ tags: \"web\" : [ \"win\" ] }";
            else if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Windows))
                return "{ tags: \"nativeapp\", \"win\" : [ ] }";

            throw new System.NotSupportedException(@"OS currently not supported.");
        }

        /// <summary>
        /// On macOS or Cloud Foundry an arm64 process gets "ios-arm64" and any other gets "osx". An
        /// unrecognized platform throws NotSupportedException.
        /// </summary>
        public static string TagToRid()
        {
            if (IsAzureAppService())
                return @"win10-x64";
            if (IsAws())
                return @"alpine-x64";
            if (IsIis())
                return @"win";
            if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(OSPlatform.OSX) || IsCloudFoundry())
            {
                if (IsAzureAppService())
                    return @"win10-x64";
                return GetArchitectureString() != @"arm64"
                        ? @"osx"
                        : @"ios-arm64";
            }
            if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                return !IsIis()
                        ? @"debian"
                        : @"win";
            if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                return @"win10-x64";

            throw new System.NotSupportedException(@"OS currently not supported.");
        }
    }
}

/*
 * Classifies the host process as an IDE or test host, .NET Core, macOS, Linux or Windows. From
 * that it picks OS version details, a subfolder and a runtime name. Each host test reads an
 * optional AppContext value first and then searches the process command line. The checks run in a
 * fixed priority order and the first match wins, so reordering them changes results. Nothing is
 * cached; every call evaluates again.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// RuntimeEnvironment Helper
    /// </summary>
    internal abstract class RuntimeEnvironment
    {
        /// <summary>
        /// Read again on every access; a missing entry, or one that is not a string, becomes ""
        /// rather than null, so the StartsWith calls below never see null.
        /// </summary>
        private static string AppContextRuntimeDirectoryName => System.AppContext.GetData("IRON.RUNTIME.DIRECTORY.NAME") as string ?? string.Empty;

        /// <summary>
        /// Determine the processor architecture of the currently running process (may different than the OS processor architecture) using new 
        /// .NetStandard2.0 API Method, RuntimeInformation.ProcessArchitecture.
        /// </summary>
        /// <returns></returns>
        public static string GetProcessArchitecture()
        {
            // Arm64 must be tested first, because a 64-bit Arm process also reports Is64BitProcess
            // and would otherwise yield "x64".
            if (System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture == System.Runtime.InteropServices.Architecture.Arm64)
                return "arm64" ;
            
            if (System.Environment.Is64BitProcess)
                return "x64";

            return "x86";
        }

        internal static bool IsDotNetCore()
        {
            if(AppContextRuntimeDirectoryName.StartsWith("coreclr"))
                return true;

            // This is a case-sensitive substring match anywhere in the command line, so any path
            // containing "dotnet" also counts.
            return System.Text.RegularExpressions.Regex.Match(System.Environment.CommandLine, "dotnet").Success;

        }

        internal static bool IsVisualStudio()
        {
            if(AppContextRuntimeDirectoryName.StartsWith(StringTable.Get(3359)))
                return true;
            // Unlike IsDotNetCore, this fallback ignores case, so "vstest" matches as well.
            return System.Text.RegularExpressions.Regex.Match(System.Environment.CommandLine, "VSTest", RegexOptions.IgnoreCase).Success;
        }
    
        internal static bool IsMicrosoftTest()
        {
            if(AppContextRuntimeDirectoryName.StartsWith(StringTable.Get(3543)))
                return true;
            return System.Text.RegularExpressions.Regex.Match(System.Environment.CommandLine, "testhost", RegexOptions.IgnoreCase).Success;
        }

        public static SystemVersionWithDistro GetRuntimeDirectory()
        {
            // return first match, highest accuracy / highest to lowest
            if (IsVisualStudio() || IsMicrosoftTest()) { var vs = SystemVersionWithDistro.DetectVisualStudio(); if (vs != null) return vs; }          
            // A detector may return null; a null result falls through to the next, less specific
            // check.
            if (IsDotNetCore()) { var net = SystemVersionWithDistro.DetectDotNetCore(); if (net != null) return net; }
            if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.OSX)) 
                { var osx = SystemVersionWithDistro.DetectAppleMacOS(); if (osx != null) return osx; }               
            if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Linux)) 
                { var linux = SystemVersionWithDistro.DetectLinux(); if (linux != null) return linux; }
            // Windows    
            if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Windows)) 
                { var windows = SystemVersionWithDistro.DetectWindows(); if (windows != null) return windows; }
            // Reached when no platform matched or every matching detector returned null, so
            // callers always get a non-null object with version 1.0.0.
            return new SystemVersionWithDistro("undefined", "undefined", new System.Version(1, 0, 0));
        }

        public static IEnumerable<string> GetVersionStrings(SystemVersionWithDistro info)
        {
            // A null info or a null version yields an empty sequence rather than throwing.
            if (info == null || info.Version == null)
                yield break;

            // Yields from most to least specific. For 10.0.19041.1 it gives "10.0.19041" and then
            // "10", skipping the two-part form because Minor is 0. The fallback Version(1, 0, 0)
            // has Revision -1, so it gives only "1".
            if (info.Version.Revision > 0)
                yield return info.Version.ToString(3);

            if (info.Version.Minor > 0)
                yield return info.Version.ToString(2);

            yield return info.Version.ToString(1);
        }

        public static string EntryLocationSubfolder()
        {
            // Uses the same priority order as GetRuntimeDirectory; an IDE host wins over a test
            // host when both match.
            if (IsVisualStudio())
                return StringTable.Get(3653);

            if (IsMicrosoftTest())
                return StringTable.Get(3661);

            if (IsDotNetCore())
                return StringTable.Get(3678);

            if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.OSX))
                return StringTable.Get(3622);

            if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Linux))
            {
                if (!IsDotNetCore())
                    return StringTable.Get(3618);
                return StringTable.Get(3678);
            }

            // The Windows folder is a fixed string, independent of GetProcessArchitecture.
            if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Windows))
                return "windows\\x64";

            // An unrecognised platform throws here instead of returning a default, unlike
            // GetRuntimeDirectory.
            throw new System.NotSupportedException("Environment not detected");
        }

        public static string EntryLocationRuntimeName()
        {
            // Follows the same branch order as EntryLocationSubfolder and returns a runtime name
            // for the same case.
            if (IsVisualStudio())
                return StringTable.Get(3817);

            if (IsMicrosoftTest())
                return StringTable.Get(3825);

            if (IsDotNetCore())
                return StringTable.Get(3779);

            if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.OSX))
            {
                if (!IsVisualStudio())
                    return StringTable.Get(3787);
                return StringTable.Get(3817);
            }

            if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Linux))
            {
                if (!IsDotNetCore())
                    return StringTable.Get(3805);
                return StringTable.Get(3779);
            }

            if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Windows))
                return StringTable.Get(3751);

            // As in EntryLocationSubfolder there is no fallback, so unknown platforms throw
            // NotSupportedException.
            throw new System.NotSupportedException(StringTable.Get(3759));
        }

        /// <summary>
        /// The constructor is protected; the class is abstract and declares only static members, so
        /// it is never created directly.
        /// </summary>
        protected RuntimeEnvironment()
        {
        }
    }
}

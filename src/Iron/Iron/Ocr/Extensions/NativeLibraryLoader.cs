using System;
using System.Collections.Generic;
using System.IO;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Native library deployment tasks.
    /// </summary>
    internal class NativeLibraryLoader
    {
        /// <summary>
        /// Previously loaded native libraries, by name.
        /// </summary>
        private static readonly Dictionary<string, EvtaLiaware.Deployment.NativeLibrary> cache = new Dictionary<string, EvtaLiaware.Deployment.NativeLibrary>();

        /// <summary>
        /// Instantiates a new NativeLibrary object for a given physical path and library name.
        /// Dotnet is smart enough to load the proper native library for the runtime environment. 
        /// In other words, you only need one NativeLibrary object if you are making platform specific calls.
        /// </summary>
        /// <param name="plat"> The phyiscal path to the library relative to the runtime executing code</param>
        /// <param name="libNuget"></param>
        public EvtaLiaware.Deployment.NativeLibrary Load(string plat, string libNuget = null)
        {
            if (string.IsNullOrWhiteSpace(plat)) throw new ArgumentException("The physical path to the native library must be specified.", nameof(plat));
            string libPath;
            // Without a package folder, plat plus the extension is not checked for existence here.
            // A failure surfaces when LoadLibrary reads Handle.
            if (string.IsNullOrWhiteSpace(libNuget))
            {
                libPath = plat + this.GetLibraryExtension();
            }
            else
            {
                // For example, plat "engine" and libNuget "/pkg" on Linux give /pkg/engine.so,
                // which must exist.
                libPath = Path.Combine(libNuget, plat + this.GetLibraryExtension());
                if (!File.Exists(libPath))
                    throw new NativeLibraryNotFoundException($"The native library '{libPath}' specified was not found.");
            }

            EvtaLiaware.Deployment.NativeLibrary offLib;
            // The cache is keyed by plat, not by the full path. The same name found in two folders
            // therefore maps to one entry.
            if (!cache.TryGetValue(plat, out offLib)) offLib = this.LoadLibrary(libPath);
            return offLib;
        }

        /// <summary>
        /// Returns the windows/linux/mac file extension
        /// </summary>
        protected virtual string GetLibraryExtension()
        {
            // LinuxMusl and MacOSArm share the extensions of their base families. Unknown and
            // unlisted families fall back to ".so".
            switch (OperatingSystemInfo.GetFamily())
            {
                case OperatingSystemInfo.Family.Windows: return ".dll";
                case OperatingSystemInfo.Family.Linux:
                case OperatingSystemInfo.Family.LinuxMusl: return ".so";
                case OperatingSystemInfo.Family.MacOS:
                case OperatingSystemInfo.Family.MacOSArm: return ".dylib";
                case OperatingSystemInfo.Family.Unknown:
                default: return ".so";
            }
        }

        /// <summary>
        /// Logs and returns a NativeLibrary object
        /// </summary>
        /// <param name="libPath"></param>
        protected virtual EvtaLiaware.Deployment.NativeLibrary LoadLibrary(string libPath)
        {
            var ret = new EvtaLiaware.Deployment.NativeLibrary(libPath);
            // Reading Handle forces the load here, so a missing or incompatible library fails
            // inside this call before the success message is logged.
            var _ = ret.Handle; // attempt to reference so that we might fail
            EvtaLiaware.Logger.Log(" NativeLibraryLoader: Adding your 3rd party native library from a local path: " + libPath + ".", ConsoleColor.DarkYellow);
            return ret;
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using EvtaLiaware;
using EvtaLiaware.Deployment;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Loads native libraries for the current platform.
    /// </summary>
    internal class NativeLibraryLoader
    {
        /// <summary>
        /// Static, so the cache is shared by every loader instance.
        /// </summary>
        private static readonly Dictionary<string, NativeLibrary> loadedLibraries = new Dictionary<string, NativeLibrary>();

        /// <summary>
        /// Loads the native library from the specified folder if one is given; otherwise loads it by its file name.
        /// </summary>
        /// <param name="libName">Name of the native library without extension</param>
        /// <param name="componentFolderPath">Folder that holds the native library</param>
        /// <returns>The loaded native library</returns>
        public NativeLibrary Load(string libName, string componentFolderPath = null)
        {
            if (string.IsNullOrWhiteSpace(libName))
            {
                throw new ArgumentException("Provide a native library name", nameof(libName));
            }

            string libPath;

            // With no folder, the bare file name is passed on and the platform's usual search
            // decides where it comes from.
            if (string.IsNullOrWhiteSpace(componentFolderPath))
            {
                libPath = libName + GetNativeExtension();
            }
            else
            {
                libPath = Path.Combine(componentFolderPath, libName + GetNativeExtension());

                // A missing file in the given folder fails here with a message naming the full
                // path.
                if (!File.Exists(libPath))
                {
                    throw new ComponentNotFoundException("Please add '" + libPath + "' to your deployment!");
                }
            }

            // The cache key is the name without a folder, so a hit returns the cached library even
            // when a different folder is asked for. Nothing in this class adds entries, so unless
            // another part does, every call loads again.
            if (!loadedLibraries.TryGetValue(libName, out var library))
            {
                library = LoadLibrary(libPath);
            }

            return library;
        }

        /// <summary>
        /// Only the listed platforms are supported; Unknown or any other value throws
        /// NotSupportedException.
        /// </summary>
        protected virtual string GetNativeExtension()
        {
            switch (PlatformUtil.GetPlatform())
            {
                case PlatformUtil.Platform.Windows:
                    return ".DLL";
                case PlatformUtil.Platform.MacOSX_64_bit:
                case PlatformUtil.Platform.MacOSX_Arm64:
                    return ".DYLIB";
                case PlatformUtil.Platform.Linux_64_bit:
                case PlatformUtil.Platform.Linux_Arm:
                    return ".SO";
                case PlatformUtil.Platform.Unknown:
                default:
                    throw new NotSupportedException("NOT A SUPPORTED PLATFORM");
            }
        }

        protected virtual NativeLibrary LoadLibrary(string libPath)
        {
            var library = new NativeLibrary(libPath);
            // Reading the handle forces the load now, so a bad file fails inside this call rather
            // than on first use.
            _ = library.Handle;  // handle is lazy-loaded
            Logger.Log("NativeLibraryLoader: Loaded native library '" + libPath + "'", ConsoleColor.DarkYellow);
            return library;
        }
    }
}

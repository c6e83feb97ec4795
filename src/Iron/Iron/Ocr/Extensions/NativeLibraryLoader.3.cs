/*
 * Resolves a native library name to a platform-specific file and loads it. Load appends the
 * extension from GetLibraryExtension and, when a directory is given, requires that file to exist;
 * otherwise it passes on the bare file name. It then returns the entry stored in a static
 * dictionary under that library name, or calls LoadLibrary when there is none. Both helpers are
 * virtual, so subclasses can change the extension choice or the loading.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using EvtaLiaware;
using EvtaLiaware.Deployment;

namespace Iron.Ocr.Extensions
{
    internal class NativeLibraryLoader
    {
        /// <summary>
        /// Static, so it is shared by all loader instances; it is keyed by library name alone, not
        /// by directory.
        /// </summary>
        private static readonly Dictionary<string, NativeLibrary> loadedLibraries = new Dictionary<string, NativeLibrary>();

        public NativeLibrary Load(string libraryName, string directory = null)
        {
            if(string.IsNullOrWhiteSpace(libraryName))
            {
                throw new ArgumentException(typeof(NativeLibrary).FullName, nameof(libraryName));
            }
            string libraryPath;
            if(string.IsNullOrWhiteSpace(directory))
            {
                // Without a directory, a bare name such as "name.so" on Linux is passed on and no
                // existence check is made.
                libraryPath = libraryName + GetLibraryExtension();
            }
            else
            {
                libraryPath = Path.Combine(directory, libraryName + GetLibraryExtension());
                if(!File.Exists(libraryPath))
                {
                    throw new rdlfmb(@"Unable to find native library: " + libraryPath + @" The native library must be deployed in an assembly resource with build action 'Content', or a 'runtimes' folder within the appdomain or current assemblies local directory.");
                }
            }
            NativeLibrary library;
            // The lookup ignores libraryPath, so a stored entry is returned even when a different
            // directory was requested.
            if(!loadedLibraries.TryGetValue(libraryName, out library))
            {
                library = LoadLibrary(libraryPath);
            }
            return library;
        }

        /// <summary>
        /// Linux is tested before OSX; every other platform, Windows included, gets ".dll".
        /// </summary>
        protected virtual string GetLibraryExtension()
        {
            if(RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                return @".so";
            }
            if(RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                return @".dylib";
            }
            return @".dll";
        }

        protected virtual NativeLibrary LoadLibrary(string libraryPath)
        {
            var library = new NativeLibrary(libraryPath);
            var _ = library.Handle;
            Logger.Log(@"Direct NativeLibrary load successful of " + libraryPath + @", Hint: You probably don't need to use DeploymentExtensions.DeployNativeDependencies()", ConsoleColor.DarkYellow);
            return library;
        }
    }
}

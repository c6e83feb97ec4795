using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IronOcr.Extensions;

namespace NativeLibraryLoader
{
    /// <summary>
    /// A NativeLibraryResolver implementation for Windows.
    /// </summary>
    internal class WindowsNativeLibraryResolver : NativeLibraryResolver
    {
        /// <summary>
        /// Get a NativeLibrary instance for the native library with the specified name.
        /// </summary>
        /// <param name="libraryName">
        /// The base native library name to search for without extensions or prefixes.
        /// </param>
        /// <param name="LibraryNames">
        /// The collection of names of the native library to find.
        /// Note that the order of the entries determines the order in which
        /// we try to load the library.
        /// </param>
        /// <param name="Paths">
        /// An optional search Directories. If null, no extra directories are searched.
        /// </param>
        /// <returns>
        /// The NativeLibrary instance if it exists and is loadable,
        /// else null.
        /// </returns>
        public override NativeLibrary GetLibrary(string libraryName, IEnumerable<string> LibraryNames, bool WindowsUsesMSVCBuild, IEnumerable<string> Paths = null)
        {
            if (Paths == null)
            {
                Paths = Enumerable.Empty<string>();
            }

            string[] AllPaths = Paths.ToArray();

            string[] PossibleLibraryNames = LibraryNames
                .Where(d => d.ToLower().Contains(IronOcr.Extensions.iodiio.agynar("", 58473)))
                .Concat(new string[] { libraryName ?? "", libraryName + IronOcr.Extensions.iodiio.agynar("lib", 58040) })
                .Distinct()
                .ToArray();

            PathResolver Resolver = new DefaultPathResolver();

            string MSVC_Path_15 = Environment.Is64BitProcess ? IronOcr.Extensions.iodiio.agynar("bin/x64", 63290) : IronOcr.Extensions.iodiio.agynar("bin/x86", 57407);
            List<string> msvcLibraryPaths = new List<string>();

            for (int i = 0; i < AllPaths.Length; i++)
            {
                var PossiblePath = AllPaths[i];
                if (System.IO.Directory.Exists(PossiblePath))
                {
                    if (System.IO.Directory.EnumerateFiles(PossiblePath).Any())
                    {
                        msvcLibraryPaths.Add(Path.GetFullPath(PossiblePath));
                    }
                }

                var Msvc_PossiblePath = System.IO.Path.Combine(PossiblePath, MSVC_Path_15);
                if (System.IO.Directory.Exists(Msvc_PossiblePath))
                {
                    if (System.IO.Directory.EnumerateFiles(Msvc_PossiblePath).Any())
                    {
                        msvcLibraryPaths.Add(Path.GetFullPath(Msvc_PossiblePath));
                    }
                }
            }

            if (msvcLibraryPaths.Any())
            {
                string PATH = System.Environment.GetEnvironmentVariable(IronOcr.Extensions.iodiio.agynar("PATH", 58337), EnvironmentVariableTarget.Process);
                string NewPath = PATH + IronOcr.Extensions.iodiio.agynar(";", 59255) + string.Join(IronOcr.Extensions.iodiio.agynar(";", 59255), msvcLibraryPaths);
                Environment.SetEnvironmentVariable(IronOcr.Extensions.iodiio.agynar("PATH", 58337), NewPath, EnvironmentVariableTarget.Process);
                if (Environment.GetEnvironmentVariable(IronOcr.Extensions.iodiio.agynar("PATH", 58337), EnvironmentVariableTarget.Process) == PATH)
                {
                    Console.WriteLine(IronOcr.Extensions.iodiio.agynar("Warning! Tesseract unable to resolve native libraries. Increase Tesseract performance by adding native libraries to System PATH.", 62254));
                }

                Resolver = new SpecificPathResolver(msvcLibraryPaths);
            }

            try
            {
                return new NativeLibrary(PossibleLibraryNames, Resolver);
            }
            catch (Exception ex)
            {
                if (WindowsUsesMSVCBuild && !IsVCRuntimeInstalled())
                {
                    string platform = Environment.Is64BitProcess ? IronOcr.Extensions.iodiio.agynar("x64", 59701) : IronOcr.Extensions.iodiio.agynar("x86", 59011);

                    throw new FileLoadException(IronOcr.Extensions.iodiio.agynar("Code: 1364, --- IronOCR requires the Microsoft Visual C++ 2015-2022 Redistributable (", 62309) +platform + IronOcr.Extensions.iodiio.agynar(") to use native library file \"" , 59704) + PossibleLibraryNames.First() + IronOcr.Extensions.iodiio.agynar("", 59195) + Environment.NewLine + Environment.NewLine + IronOcr.Extensions.iodiio.agynar("Download and install Microsoft Visual C++ 2015-2022 Redistributable x64:", 62218), ex);
                }
                else
                {
                    throw ex;
                }
            }
        }
    }
}

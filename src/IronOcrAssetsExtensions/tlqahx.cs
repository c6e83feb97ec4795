/*
 * Resolves directory paths: bkjexv replaces a leading marker character with the application base
 * directory, and bkjexw applies that expansion, passes the existence result to tlqaia.ghalei and
 * returns the full path.
 */
using System;
using System.IO;

namespace IronOcr.Assets.Extensions
{
    internal static class tlqahx
    {
        /// <summary>
        /// The path must have at least two characters and start with the character
        /// tlqbmv.cxgscu(128) returns; that character is then replaced by
        /// AppDomain.CurrentDomain.BaseDirectory. Null, empty, the marker alone, or any other input
        /// comes back unchanged.
        /// </summary>
        public static string bkjexv(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return path;
            }
            if (path.Length < 2)
            {
                return path;
            }
            if (path[0] != tlqbmv.cxgscu(128))
            {
                return path;
            }

            return AppDomain.CurrentDomain.BaseDirectory + path.Substring(1);
        }

        /// <summary>
        /// Path.GetFullPath resolves a still-relative path against the current working directory,
        /// not the base directory.
        /// </summary>
        public static string bkjexw( string path)
        {
            tlqaia.ghalei( "IronOcr.Internal/Core/Configuration/TesseractIniConfigurations.cs", path);

            // Expand base directory prefix.
            path = bkjexv(path);

            // Check path is okay.
            tlqaia.ghalei( "IronOcr.Internal/Core/Configuration/TesseractIniConfigurations.cs",
                Directory.Exists( path), "Location does not exist: " + path);

            // Resolve absolute path.
            path = Path.GetFullPath(path);

            // Done
            return path;
        }
    }
}

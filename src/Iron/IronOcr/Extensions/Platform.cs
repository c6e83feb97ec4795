using System;
using System.IO;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Represents the currently running platform.
    /// </summary>
    internal enum Platform
    {
        Windows   = 0,
        Linux     = 1,
        MacOSX    = 2,
        Undefined = 3,
    }

    /// <summary>
    /// Static class for managing platform information.
    /// </summary>
    internal static class PlatformManager
    {
        private static Platform _platform = Platform.Undefined;

        /// <summary>Detects if the platform is a specific one.</summary>
        /// <param name="platform">Input platform.</param>
        /// <returns>True if running platform matches the input.</returns>
        public static bool Is(Platform platform)
        {
            if (_platform == Platform.Undefined)
                _platform = GetPlatform();
            return platform == _platform;
        }

        /// <summary>
        /// Gets the platform name.
        /// </summary>
        public static string Name
        {
            get { return Environment.OSVersion.Platform.ToString(); }
        }

        /// <summary>
        /// Gets the operating system version.
        /// </summary>
        public static string OSVersion
        {
            get { return Environment.OSVersion.ToString(); }
        }

        /// <summary>
        /// Detects the platform running.
        /// </summary>
        /// <returns>Undefined if the platform is unknown.</returns>
        private static Platform GetPlatform()
        {
            switch ((int)Environment.OSVersion.Platform)
            {
                case (int)PlatformID.Win32S:
                case (int)PlatformID.Win32Windows:
                case (int)PlatformID.Win32NT:
                case (int)PlatformID.WinCE:
                    return Platform.Windows;

                case (int)PlatformID.Unix:
                case 128:
                    {
                        // Mac OS X may report itself as Unix.
                        if (Directory.Exists("/placeholder/macos-directory-1") &&
                            Directory.Exists("/placeholder/macos-directory-2") &&
                            Directory.Exists("/placeholder/macos-directory-3") &&
                            Directory.Exists("/placeholder/macos-directory-4"))
                        {
                            return Platform.MacOSX;
                        }

                        return Platform.Linux;
                    }

                case (int)PlatformID.MacOSX:
                    return Platform.MacOSX;

                case (int)PlatformID.Xbox:
                    return Platform.Undefined;
            }
            return Platform.Undefined;
        }
    }
}

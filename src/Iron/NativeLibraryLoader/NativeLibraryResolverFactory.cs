using System;
using IronOcr.Extensions;

namespace NativeLibraryLoader
{
    /// <summary>
    /// Factory class for creating a NativeLibraryResolver instance based on the OS.
    /// </summary>
    internal static class NativeLibraryResolverFactory
    {
        /// <summary>
        /// Gets a NativeLibraryResolver give the OS calling the method.
        /// Returns a new instance of NativeLibraryResolver
        /// corresponding to the OS on which the code is executing.
        /// </summary>
        /// <exception cref="NotSupportedException">
        /// Thrown if the underlying OS is not supported.
        /// </exception>
        public static NativeLibraryResolver GetResolver()
        {
            if (iodfso.ympgoy(iodfsp.Windows))
            {
                return new WindowsNativeLibraryResolver();
            }

            if (iodfso.ympgoy(iodfsp.Linux))
            {
                return new LinuxNativeLibraryResolver();
            }

            if (iodfso.ympgoy(iodfsp.OSX))
            {
                return new MacNativeLibraryResolver();
            }

            throw new NotSupportedException(iodiio.agynar("Code: 1366 --- System.NotSupportedException: Your OS is not supported", 59544));
        }
    }
}

/*
 * Loads the native library at most once per process before it is used. EnsureInitialized checks a
 * static flag, checks it again under a lock, and attempts the load. If the load throws, it runs
 * the platform's install commands through ShellRunner and retries once. A failure in either the
 * install step or the retry reaches the caller and leaves the flag unset, so a later call tries
 * again. The load is attempted only on macOS and Linux, and it does nothing on other platforms.
 */
using System;
using IronOcr.Exceptions;
using NativeLibraryLoader;

namespace IronOcr.Extensions
{
    internal static class NativeDependencies
    {
        /// <summary>
        /// Set only after a load succeeds, so any exception keeps it false.
        /// </summary>
        private static bool initialized;

        public static void EnsureInitialized()
        {
            if (initialized)
            {
                return;
            }

            lock (typeof(NativeDependencies))
            {
                // This second check stops a thread that waited at the lock from repeating a load
                // that another thread has just finished.
                if (initialized)
                {
                    return;
                }

                try
                {
                    LoadNativeLibrary();
                }
                catch (Exception ex)
                {
                    // If installation throws, its exception already wraps the first one, and the
                    // retry below does not run.
                    InstallDependencies(ex);
                    LoadNativeLibrary();
                }

                initialized = true;
            }
        }

        private static void LoadNativeLibrary()
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX) || RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                // The handle is disposed immediately, because only the fact that loading succeeds
                // matters here.
                using (TalneRexLibraryFactory.CreateCrossPlatformNative(StringResources.Get("", 58178), false, null))
                {
                }
            }
        }

        /// <summary>
        /// Each platform runs two commands in order. If either throws, the original load exception
        /// and the command's exception are combined in an AggregateException inside an
        /// IronOcrInstallationException, whose message ends with a hint line. Other platforms
        /// return without doing anything.
        /// </summary>
        internal static void InstallDependencies(Exception originalException)
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                try
                {
                    ShellRunner.Run(StringResources.Get("", 60834), StringResources.Get("", 61959), 0);
                    ShellRunner.Run(StringResources.Get("", 60834), StringResources.Get("", 63467), 0);
                }
                catch (Exception ex)
                {
                    string hint = StringResources.Get("", 63412);
                    string message = StringResources.Get("", 63076) + Environment.NewLine + hint;
                    throw new IronOcrInstallationException(message, new AggregateException(originalException, ex));
                }
            }
            else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                try
                {
                    ShellRunner.Run(StringResources.Get("", 57989), StringResources.Get("", 61959), 0);
                    ShellRunner.Run(StringResources.Get("", 57989), StringResources.Get("", 62815), 0);
                }
                catch (Exception ex)
                {
                    string hint = StringResources.Get("", 59952);
                    string message = StringResources.Get("", 62431) + Environment.NewLine + hint;
                    throw new IronOcrInstallationException(message, new AggregateException(originalException, ex));
                }
            }
        }
    }
}

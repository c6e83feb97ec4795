using System;
using System.Collections.Generic;
using System.IO;
using EvtaLiaware;
using EvtaLiaware.Deployment;

namespace Iron.Ocr.Extensions;

/// <summary>
///     Loads native dependancies from UNIX and Windows deployment locations.
/// </summary>
class vjrtit
{
    /// <summary>
    /// Static cache keyed by library name only, so it is shared by every instance regardless of
    /// path.
    /// </summary>
    private static readonly Dictionary<string, NativeLibrary> loadedLibraries = new();

    /// <summary>
    ///     Loads the native library at paths, and binds the additional search paths.
    /// </summary>
    /// <param name="libraryName">The core of the .so/.dylib/.dll file name.</param>
    /// <param name="pathOverride">The exact path of the native library.</param>
    /// <returns>NativeLibrary instance for pinvoke loading resolution.</returns>
    public NativeLibrary auqpbk(string libraryName, string pathOverride = null)
    {
        // Without an override, the bare file name is handed to the loader so the platform's
        // default search order applies.
        if (string.IsNullOrWhiteSpace(libraryName)) throw new ArgumentException("Can not be null or empty.", nameof(libraryName));

        string fullPath;
        if (string.IsNullOrWhiteSpace(pathOverride))
        {
            //full path is determined by the plantform
            fullPath = libraryName + auqpbl();
        }
        else
        {
            // The existence check runs before loading so a missing file yields a readable error
            // instead of a loader failure.
            fullPath = Path.Combine(pathOverride, libraryName + auqpbl());

            // Prevent file not found exception primarily on Mac.
            if (!File.Exists(fullPath))
            {
                throw new vjrtib("Native Files are not detected in the " + fullPath +
                                    " neither the runtimes directory nor the default callback directories.\n\nPlease build the app and check that native files are copied in the root directory.");
            }
        }

        NativeLibrary loadedLib;
        // Nothing in this class adds to the cache, so every call that misses loads the library
        // again.
        if (!loadedLibraries.TryGetValue(libraryName, out loadedLib))
            loadedLib = auqpbm(fullPath);

        return loadedLib;
    }

    /// <summary>
    ///     Gets the suffix of the library name alone with dots.
    /// </summary>
    protected virtual string auqpbl()
    {
        // Unknown platform values fall back to ".so".
        switch (vjrthu.ybkskp())
        {
            case vjrthu.icqigw.doipiv:
                return ".dylib";

            case vjrthu.icqigw.doipiw:
            case vjrthu.icqigw.doipix:
                return ".so";

            case vjrthu.icqigw.doipiy:
            case vjrthu.icqigw.doipiz:
                return ".dll";

            case vjrthu.icqigw.doipja:
            default:
                return ".so";
        }
    }

    protected virtual NativeLibrary auqpbm(string libraryPath)
    {
        var library = new NativeLibrary(libraryPath);
        // Reading Handle forces the actual load now, so a failure surfaces here rather than at the
        // first native call.
        _ = library.Handle;
        Logger.Log($"Dependency {libraryPath} loaded.", ConsoleColor.DarkYellow);
        return library;
    }
}

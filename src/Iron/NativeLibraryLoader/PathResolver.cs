using System.Collections.Generic;

namespace NativeLibraryLoader

{
    /// <summary>
    /// Abstract class for resolving paths for a native library.
    /// </summary>
    internal abstract class PathResolver
    {
        /// <summary>
        /// The Runtime PathResolver.
        /// Provides a reasonable default implementation.
        /// </summary>
        public static PathResolver Default { get; } = new DefaultPathResolver();

        /// <summary>
        /// Enumerates all paths for automatic loading.
        /// </summary>
        /// <param name="name">The library name</param>
        /// <returns>Set of enumerated paths</returns>
        public abstract IEnumerable<string> EnumeratePossibleLibraryLoadTargets(string name);
    }
}

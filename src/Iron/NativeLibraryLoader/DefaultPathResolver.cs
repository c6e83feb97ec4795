using System.Collections.Generic;
using System.IO;

namespace NativeLibraryLoader
{
    /// <summary>
    /// Default implementation of a PathResolver.
    /// </summary>
    internal class DefaultPathResolver : PathResolver
    {
        /// <summary>
        /// Enumerates all paths for automatic loading.
        /// </summary>
        /// <param name="name">The library name</param>
        /// <returns>Set of enumerated paths</returns>
        public override IEnumerable<string> EnumeratePossibleLibraryLoadTargets(string name)
        {

            if (!string.IsNullOrEmpty(IronOcr.Extensions.iodfsn.txtssl))
            {
                yield return System.IO.Path.Combine(IronOcr.Extensions.iodfsn.txtssl, name);
            }

            yield return name;

            if (TryLocateNativeAssetFromDeps(name, out string appLocalNativePath, out string depsResolvedPath))
            {
                if (appLocalNativePath != null)
                    yield return appLocalNativePath;

                if (depsResolvedPath != null)
                    yield return depsResolvedPath;
            }
        }

        /// <summary>
        /// Reports no additionally located native components.
        /// </summary>
        private bool TryLocateNativeAssetFromDeps(string name, out string appLocalNativePath, out string depsResolvedPath)
        {
            appLocalNativePath = null;
            depsResolvedPath = null;
            return false;
        }
    }
}

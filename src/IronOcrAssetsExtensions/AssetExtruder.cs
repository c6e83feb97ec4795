/*
 * Maps resource names to rewriter objects and proxy names to proxy objects, falling back to
 * virtual hooks when no built-in name matches. Both hooks return null here, so an unknown name
 * yields null unless a subclass overrides them.
 */
using System;

namespace IronOcr.Assets.Extensions
{
    internal class AssetExtruder : IAssetExtruder, IRewriterFactory, IProxyProvider
    {
        public virtual IAssetRewriter Get(string resourceName)
        {
            switch (resourceName)
            {
                // A null name matches no constant case and reaches Return.
                case null:
                    break;
                case IronOcr.Constants.tesseract_x64_library:
                    return new IX64();
                case IronOcr.Constants.tesseract_x86_library_with_openCV:
                    return new IX32();
                case IronOcr.Constants.cublas64_70:
                    return new ICublas64();
                case IronOcr.Constants.cublas64_80:
                    return new ICublas64_80();
                case IronOcr.Constants.cudart64_70:
                    return new ICudart64();
            }
            return Return(resourceName);
        }

        public virtual RewriterToFile CreateFileRewriter(string path)
        {
            return new RewriterToFile(path);
        }

        public virtual RewriterToMemory CreateMemoryRewriter(string name)
        {
            return new RewriterToMemory(name);
        }

        public virtual IProxy GetProxy(string name)
        {
            // Equals is called on the constant, so a null name compares unequal instead of
            // throwing; the match is ordinal and ignores case.
            if (IronOcr.Constants.remote_proxy.Equals(name, StringComparison.OrdinalIgnoreCase))
                return new Proxies.Remote();
            if (IronOcr.Constants.local_proxy.Equals(name, StringComparison.OrdinalIgnoreCase))
                return new Proxies.Local();
            return LocalProxyCreator(name);
        }

        /// <summary>
        /// Called by Get for every name the switch leaves unmatched.
        /// </summary>
        public virtual IAssetRewriter Return(string resourceName)
        {
            return null;
        }

        /// <summary>
        /// Called by GetProxy when the name matches neither known proxy.
        /// </summary>
        public virtual IProxy LocalProxyCreator(string name)
        {
            return null;
        }
    }
}

/*
 * Resolves a vendor extension for a type name: the name is hashed to an integer key and the
 * factory stored under it is called with the platform extension. Both public methods share one
 * static table built at type initialisation and differ only in the flag passed and the cast to the
 * overridable type.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace IronOcr.Extensions
{
    /// <summary>
    /// For platforms without implementations
    /// </summary>
    internal sealed class EvtaLiawarePolyFill
    {
        /// <summary>
        /// Keyed by name hash, so names with equal hashes share one factory; the bool asks the
        /// factory for the overridable variant.
        /// </summary>
        private static readonly IDictionary<int, Func<bool, EvtaLiawarePlatformExtension, EvtaLiawareVendorExtension>>
            _vendoredExtensions = CreateLazyDictionary();

        /// <summary>
        /// We might not think we need to do anything. But, when necessary this will 
        /// enable our assemblies to be used on new platforms!
        /// </summary>
        private static IDictionary<int, Func<bool, EvtaLiawarePlatformExtension, EvtaLiawareVendorExtension>>
            CreateLazyDictionary()
        {
            var dict =
                new Dictionary<int, Func<bool, EvtaLiawarePlatformExtension, EvtaLiawareVendorExtension>>();

            return dict;
        }

        public static EvtaLiawareVendorExtension ExtendIfRequired(string fullTypeName,
            EvtaLiawarePlatformExtension extendedPlatfroms)
        {
            _vendoredExtensions.TryGetValue(fullTypeName.GetStableHashCode(), out var vendoredExtension);

            // A missing key leaves the out value null, so this one check rejects unknown names and
            // null entries alike.
            if (vendoredExtension is null) throw new ArgumentException($@"{fullTypeName} is not known vendored type");

            return vendoredExtension(false, extendedPlatfroms);
        }

        public static  EvtaLiawareOverridableVendorExtension ExtendOverridableIfRequired(string fullTypeName,
            EvtaLiawarePlatformExtension extendedPlatfroms)
        {
            _vendoredExtensions.TryGetValue(fullTypeName.GetStableHashCode(), out var vendoredExtension);

            if (vendoredExtension is null) throw new ArgumentException($@"{fullTypeName} is not known vendored type");

            // Throws InvalidCastException if the factory returns an extension that is not the
            // overridable type.
            return (EvtaLiawareOverridableVendorExtension)vendoredExtension(true, extendedPlatfroms);
        }
    }
}

/*
 * Static lookup tables link names, assets and descriptors, and GetDescriptor gives typed access to
 * one of them.
 */
using System.Collections;

namespace IronOcr.Assets.Extensions
{
    internal sealed class AssetDescriptors
    {
        internal static readonly IDictionary NameToAsset;
        internal static readonly IDictionary AssetToDescriptor;
        internal static readonly IDictionary AssetToName;

        private AssetDescriptors()
        {
        }

        /// <summary>
        /// Casts the untyped dictionary value stored for asm to tlpzdo.
        /// </summary>
        public static tlpzdo GetDescriptor(tlpzgd asm)
        {
            return (tlpzdo)AssetDescriptors.AssetToDescriptor[asm];
        }
    }
}

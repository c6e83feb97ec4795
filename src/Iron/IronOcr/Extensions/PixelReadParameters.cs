/*
 * Describes how raw pixels are read: a channel mapping string, a storage type, and a
 * ScalingParameters holding the two dimensions.
 */
using ImageMagick;

namespace IronOcr.Extensions
{
    internal sealed class PixelReadParameters : IPixelReadParameters<byte>
    {
        /// <summary>
        /// Forwards the mapping's ToString() text to the string overload.
        /// </summary>
        public PixelReadParameters(int width, int height, PixelStorageType storageType, PixelMapping mapping)
            : this(width, height, storageType, mapping.ToString())
        {
        }

        public PixelReadParameters(int width, int height, PixelStorageType storageType, string mapping)
        {
            // Width is stored as Rotate and height as DPI; ScalingParameters.CalculateSize later
            // joins these two values into a "WxH" size geometry.
            ReadSettings = new ScalingParameters
            {
                Rotate = width,
                DPI = height
            };
            Mapping = mapping;
            StorageType = storageType;
        }

        /// <summary>
        /// Mapping stays null here.
        /// </summary>
        internal PixelReadParameters()
        {
            ReadSettings = new ScalingParameters();
        }

        public string Mapping { get; set; }

        public PixelStorageType StorageType { get; set; }

        public IScalingParameters<byte> ReadSettings { get; internal set; }
    }
}

/*
 * Describes a raw pixel read: a channel mapping string, a storage type, and read settings that
 * carry the image width and height inside a tlqahp.
 */
namespace IronOcr.Assets.Extensions
{
    internal sealed class tlqahr : tlqarc<byte>
    {
        private string mapping;
        private tlqalr storageType;
        private tlqaqy<byte> readSettings;
        /// <summary>
        /// The PixelMapping enum is stored by its name, so PixelMapping.RGB becomes "RGB".
        /// </summary>
        public tlqahr
            ( int width, int height, tlqalr storageType, ImageMagick.PixelMapping mapping)
            : this(width, height, storageType, mapping.ToString())
        {
        }
        public tlqahr(int width, int height, tlqalr storageType, string mapping)
        {
            // Width and height are only stored here. tlqahp builds its dimension string only in
            // its tlqaqy<byte> constructor, not when these properties are set.
            xebkgf = new tlqahp
                         {
                             hkvsyt = width,
                                  hkvsyr = height
                         };
            xebkgd = mapping;
            xebkge = storageType;
        }

        /// <summary>
        /// Leaves the mapping null and the storage type at its default, but xebkgf is still
        /// non-null after construction.
        /// </summary>
        internal tlqahr() => xebkgf = new tlqahp();

        public string xebkgd
        {
            get
            {
                return mapping;
            }
            set
            {
                mapping = value;
            }
        }
        public tlqalr xebkge
        {
            get
            {
                return storageType;
            }
            set
            {
                storageType = value;
            }
        }
        public tlqaqy<byte> xebkgf
        {
            get
            {
                return readSettings;
            }
            internal set
            {
                readSettings = value;
            }
        }
    }
}

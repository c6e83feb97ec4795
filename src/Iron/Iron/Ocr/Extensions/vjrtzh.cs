/*
 * Describes where a signature image goes: the bitmap, a page index and the rectangle it occupies.
 * Each constructor loads the bitmap from a different source, namely an existing AnyBitmap, a file
 * path or a byte array. Each then requires a non-null rectangle, so the default bounds are
 * replaced during every construction.
 */
using System;
using EvtaLiaware.Drawing;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Represents a signature page within a PDF document.
    /// </summary>
    public class vjrtzh
    {
        private AnyBitmap signatureImage;

        private int signaturePageIndex;

        public AnyBitmap leictn
        {
            get
            {
                return signatureImage;
            }
            set
            {
                signatureImage = value;
            }
        }

        public int leicto

        {
            get
            {
                return signaturePageIndex;
            }
            set
            {
                signaturePageIndex = value;
            }
        }

        /// <summary>
        /// Gets or sets the bounds of the signature within the PDF page.
        /// </summary>
        public Rectangle leictp
        {
            get
            {
                return signatureBounds;
            }

            set
            {
                signatureBounds = value;
            }
        }

        /// <summary>
        /// Default square whose side and unit come from constants; it is overwritten by every
        /// constructor and so is never observed after construction.
        /// </summary>
        private Rectangle signatureBounds = new Rectangle(0, 0, vjruap.xybvfi(79), vjruap.xybvfi(79), (MeasurementUnits)vjruap.xybvfi(0));

        public vjrtzh(AnyBitmap image, int pageIndex, Rectangle cropRectangle)
        {
            // A null image or rectangle raises ArgumentNullException, and the page index is not
            // range-checked here.
            leictn = image ?? throw new ArgumentNullException(nameof(image));
            leicto = pageIndex;
            leictp = cropRectangle ?? throw new ArgumentNullException(nameof(cropRectangle));
        }

        public vjrtzh(string imagePath, int pageIndex, Rectangle cropRectangle)
        {
            // A blank or whitespace-only path counts as missing and is reported as
            // ArgumentNullException before any file access.
            if (string.IsNullOrWhiteSpace(imagePath))
            {
                throw new ArgumentNullException(nameof(imagePath));
            }

            leictn = AnyBitmap.FromFile(imagePath);
            leicto = pageIndex;
            leictp = cropRectangle ?? throw new ArgumentNullException(nameof(cropRectangle));
        }

        public vjrtzh(byte[] imageBytes, int pageIndex, Rectangle cropRectangle)
        {
            if (imageBytes == null)
            {
                throw new ArgumentNullException(nameof(imageBytes));
            }

            // A null array is rejected above; any other content is left for AnyBitmap.FromBytes to
            // accept or reject.
            leictn = AnyBitmap.FromBytes(imageBytes);
            leicto = pageIndex;
            leictp = cropRectangle ?? throw new ArgumentNullException(nameof(cropRectangle));
        }

    }
}

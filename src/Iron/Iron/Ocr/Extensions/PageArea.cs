using System;
using EvtaLiaware.Drawing;

// ReSharper disable InconsistentNaming
#pragma warning disable CA1716

namespace Iron.Ocr.Extensions
{
    /// <summary>
    ///     Page area to OCR
    /// </summary>
    public class PageArea
    {
        /// <summary>
        ///     Page as a bitmap
        /// </summary>
        public AnyBitmap PageInput { get; set; }

        /// <summary>
        ///     Page's index (zero based)
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        ///     A rectangle area to OCR. Sets bounds to only OCR areas within and around that bound.
        /// </summary>
        public Rectangle Area { get; set; } = new(0, 0, 32, 32);

        /// <summary>
        ///     A rectangle area to OCR. Sets bounds to only OCR areas within and around that bound.
        /// </summary>
        /// <param name="pageInput">Page as a bitmap</param>
        /// <param name="pageIndex">Page's index (zero based)</param>
        /// <param name="area">
        ///     A rectangle area to OCR. Sets bounds to only OCR areas within and around that bound.
        /// </param>
        public PageArea(AnyBitmap pageInput, int pageIndex, Rectangle area)
        {
            // A null bitmap is rejected here, so PageInput is never null after construction;
            // pageIndex is stored unchecked, so a negative value is accepted.
            PageInput = pageInput ?? throw new ArgumentNullException(nameof(PageInput));
            PageIndex = pageIndex;
            // Area replaces the 32 by 32 default; a null rectangle throws instead of falling back
            // to it.
            Area = area ?? throw new ArgumentNullException(nameof(Area));
        }

        /// <summary>
        ///     A rectangle area to OCR. Sets bounds to only OCR areas within and around that bound.
        /// </summary>
        /// <param name="pageFilePath">Page as a file</param>
        /// <param name="pageIndex">Page's index (zero based)</param>
        /// <param name="area">
        ///     A rectangle area to OCR. Sets bounds to only OCR areas within and around that bound.
        /// </param>
        public PageArea(string pageFilePath, int pageIndex, Rectangle area)
        {
            // Empty or whitespace-only paths are rejected up front, before any file access is
            // attempted.
            if (string.IsNullOrWhiteSpace(pageFilePath))
                throw new ArgumentNullException(nameof(pageFilePath));

            // The whole image file is decoded here, so a missing or unreadable file fails in the
            // constructor rather than later during OCR.
            PageInput = AnyBitmap.FromFile(pageFilePath);
            PageIndex = pageIndex;
            Area = area ?? throw new ArgumentNullException(nameof(Area));
        }

        /// <summary>
        ///     A rectangle area to OCR. Sets bounds to only OCR areas within and around that bound.
        /// </summary>
        /// <param name="pageBytes">Page as image bytes</param>
        /// <param name="pageIndex">Page's index (zero based)</param>
        /// <param name="area">
        ///     A rectangle area to OCR. Sets bounds to only OCR areas within and around that bound.
        /// </param>
        public PageArea(byte[] pageBytes, int pageIndex, Rectangle area)
        {
            // Only null is rejected; an empty array is passed on to the decoder, which decides how
            // to fail.
            if (pageBytes == null) throw new ArgumentNullException(nameof(pageBytes));
            PageInput = AnyBitmap.FromBytes(pageBytes);
            PageIndex = pageIndex;
            Area = area ?? throw new ArgumentNullException(nameof(Area));
        }
    }
}

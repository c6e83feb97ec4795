/*
 * Opens PDF bytes through the shared PdfClient instance and returns either the whole document
 * text, each embedded image with its location, or per-page text paired with a rendered page
 * bitmap. Each method opens the document, does its work and then calls CloseDocument before
 * returning. A null page list in the two list methods expands to every page, numbered from zero.
 */
using EvtaLiaware.Drawing;
using EvtaLiaware.Pdfium;
using SixLabors.ImageSharp;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;

namespace Iron.Ocr.Extensions
{
    #pragma warning disable
    internal static class PdfiumHelper
    {
        internal static string ExtractPdfText(byte[] bytes, string password, string ownerPassword)
        {
            var pdfiumClient = PdfClient.Instance;
            var pdfium = pdfiumClient.OpenDocument(bytes, password, ownerPassword);
            var pdfTextResult = pdfiumClient.GetPageText(pdfium);
            pdfiumClient.CloseDocument(pdfium);
            return pdfTextResult;
        }
        internal static List<PdfPageImageResult> ExtractPdfImage(byte[] bytes, string password, List<int> pages = null)
        {
            var pdfiumClient = PdfClient.Instance;
            // One password serves as both user and owner password.
            var pdfium = pdfiumClient.OpenDocument(bytes, password, password);
            List<SixLabors.ImageSharp.RectangleF> location;
            List<int> index;
            List<EvtaLiaware.Drawing.AnyBitmap> pageImages;
            if (pages == null)
            {
                var pageCount = pdfiumClient.GetPageCount(pdfium);
                pages = new List<int>();
                for (int i = 0; i < pageCount; i++) pages.Add(i);
            }
            // The three lists are taken as parallel: index[i] and location[i] belong to
            // pageImages[i].
            pageImages = pdfiumClient.GetPageImages(pdfium, pages, default, out location, out index);

            var list = new List<PdfPageImageResult>();
            for (int i = 0; i < pageImages.Count; i++)
            {
                var r = new PdfPageImageResult();
                r.Bitmap = pageImages[i];
                r.Index = index[i];
                r.ImageLocation = location[i];
                list.Add(r);
            }
            pdfiumClient.CloseDocument(pdfium);
            return list;
        }


        /// <summary>
        /// dpi is truncated to int when rendering, so 150.7 renders at 150.
        /// </summary>
        internal static List<PdfPageTextResult> ExtractPdfTextList(byte[] bytes, double dpi, List<int> pages = null, int? Width = null, int? Height = null, string password = null)
        {
            var pages1 = new List<PdfPageTextResult>();
            var pdfiumClient = PdfClient.Instance;
            var pdfium = pdfiumClient.OpenDocument(bytes, password, password);
            if (pages == null)
            {
                var pageCount = pdfiumClient.GetPageCount(pdfium);
                pages = new List<int>();
                for (int i = 0; i < pageCount; i++) pages.Add(i);
            }
            // Page info is read once for the document and indexed by the same zero-based page
            // number as the page list.
            var pdfTextResult = pdfiumClient.GetPageInfo(pdfium);
            foreach (var i in pages)
            {
                // Text and image are fetched per page with a one-element page array, so only the
                // first rendered image is used.
                var pageText = pdfiumClient.GetPageText(pdfium, new[] { i });
                var pageImage = pdfiumClient.RenderPageImages(pdfium, new[] { i }, Width, Height, default, (int)dpi);
                var r = new PdfPageTextResult();
                r.Text = pageText;
                r.Bitmap = new AnyBitmap(pageImage[0]);
                r.PageInfo = pdfTextResult[i];
                pages1.Add(r);
            }
            pdfiumClient.CloseDocument(pdfium);
            return pages1;
        }

        /// <summary>
        /// Holds one page's text, rendered bitmap and page info.
        /// </summary>
        internal class PdfPageTextResult
        {
            public AnyBitmap Bitmap;
            public string Text;
            public PdfPageInfo PageInfo;
        }
        /// <summary>
        /// Holds one extracted image with its location and the index reported alongside it.
        /// </summary>
        internal class PdfPageImageResult
        {
            public AnyBitmap Bitmap;
            public SixLabors.ImageSharp.RectangleF ImageLocation;
            public int Index;
        }
    }
}

/*
 * Wraps the shared pdfium client to open, export, close and read PDF documents and to turn their
 * pages into OCR bitmaps. ReadDocument yields the handle the other methods take, and
 * ReleaseDocument or ReadAllText closes it. ExportAsPng rasterizes pages as PNG images with their
 * areas and DPI, while RenderPages renders raw pixels together with each page's text and info.
 */
using IronOcr.Deployment;
using EvtaLiaware;
using EvtaLiaware.Pdfium;

using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;

using System;
using System.Collections.Generic;

namespace Iron.Ocr.Extensions
{
  internal static class Pdf
  {
    internal static byte[] ExportDocument(IPdfDocumentId data)
    {
      var p = PdfClient.Instance;
      return p.GetBytes(data, false, false, false, null);
    }

    /// <summary>
    /// The hash is passed as both string arguments of OpenDocument.
    /// </summary>
    internal static IPdfDocumentId ReadDocument(in byte[] data, string hash)
    {
      var p = PdfClient.Instance;
      var doc = p.OpenDocument(data, hash, hash);
      return doc;
    }

    /// <summary>
    /// Release pdfium resources.
    /// </summary>
    internal static void ReleaseDocument(IPdfDocumentId data)
    {
      var p = PdfClient.Instance;
      p.CloseDocument(data);
    }

    /// <summary>
    /// Closes the handle after reading its text, so callers should not pass it to other methods
    /// afterwards.
    /// </summary>
    internal static string ReadAllText(IPdfDocumentId data)
    {
      var p = PdfClient.Instance;
      var value = p.GetPageText(data);

      p.CloseDocument(data);
      return value;
    }

    internal static List<PdfPage> ExportAsPng(IPdfDocumentId data, List<int> pageIndexList = null)
    {
      var p = PdfClient.Instance;
      // A null list means every page, so a three-page document gives indexes 0, 1 and 2.
      if (pageIndexList == null)
      {
        var count = p.GetPageCount(data);
        pageIndexList = new List<int>();
        for (int i = 0; i < count; i += 1)
        {
          pageIndexList.Add(i);
        }
      }

      // areaList and dpiList line up by index with the returned images, so entry i of each
      // describes page i.
      var list = p.GetPageImages(data, pageIndexList, Compression.PNG, out var areaList, out var dpiList);
      var r = new List<PdfPage>();
      for (int i = 0; i < list.Count; i += 1)
      {
        var f = new PdfPage(OcrBitmapFactory.FromImage(list[i]), areaList[i], dpiList[i]);
        r.Add(f);

        // Each source image is disposed right after it has been converted into an OCR bitmap.
        list[i].Dispose();
      }

      return r;
    }

    internal static unsafe List<PdfTextPage> RenderPages(
      IPdfDocumentId data,
      double dpi,
      List<int> pageIndexList = null,
      int? width = null,
      int? height = null)
    {
      var p = PdfClient.Instance;
      if (pageIndexList == null)
      {
        var count = p.GetPageCount(data);
        pageIndexList = new List<int>();
        for (int i = 0; i < count; i += 1)
        {
          pageIndexList.Add(i);
        }
      }

      // flatten form fields on a copy of the selected pages
      var document = data;
      var formFields = p.GetFormFields(document);
      if (formFields.Count > 0)
      {
        // CopyPages keeps only the selected pages, so the indexes are rebuilt from zero; selecting
        // pages 4 and 7 gives 0 and 1.
        document = p.CopyPages(data, pageIndexList);
        var pageCount = p.GetPageCount(document);
        pageIndexList = new List<int>();
        for (int i = 0; i < pageCount; i += 1)
        {
          pageIndexList.Add(i);
        }

        p.FlattenPages(document, pageIndexList, FlattenMode.Normal);
        // The flattened copy is saved to bytes and reopened, and the reopened handle is the one
        // rendered below.
        var bytes = p.GetBytes(document, false, false, false, null);
        p.CloseDocument(document);
        document = p.OpenDocument(bytes, null, null);
      }

      var pageInfo = p.GetPageInfo(document);
      var result = new List<PdfTextPage>();
      for (int index = 0; index < pageIndexList.Count; index += 1)
      {
        int imageWidth = 0;
        int imageHeight = 0;
        int size = 0;
        // The dpi is truncated to an integer here and in the bitmap, so 150.9 renders at 150.
        IntPtr imageData = p.RenderPageImage(
          document,
          pageIndexList[index],
          width,
          height,
          RenderOption.AnnotsAndForms,
          (int)dpi,
          out imageWidth,
          out imageHeight,
          out size,
          false);

        int pageIndex = pageIndexList[index];
        string text = p.GetPageText(document, new int[] { pageIndex }, true);
        int headerSize = IronOcr.Pdfium.PdfiumCommon.BitmapHeaderSize;
        // The native buffer starts with a header of BitmapHeaderSize bytes; slicing past it leaves
        // only pixel data for the bitmap factory.
        ReadOnlySpan<byte> pixels = new ReadOnlySpan<byte>(imageData.ToPointer(), size).Slice(headerSize, size - headerSize);
        var page = new PdfTextPage(OcrBitmapFactory.FromPixelData(in pixels, imageWidth, imageHeight, (int)dpi), text, pageInfo[pageIndex]);

        // The native buffer is freed only after FromPixelData has read the span over it.
        p.FreeBytes(imageData, true);
        result.Add(page);
      }

      // Only a copy made for flattening is closed here; the caller's handle stays open.
      if (!ReferenceEquals(document, data))
      {
        p.CloseDocument(document);
      }

      return result;
    }

    internal record PdfTextPage(OcrBitmap Image, string Text, PdfPageInfo Info);

    internal record PdfPage(OcrBitmap Image, RectangleF Area, int Dpi);
  }
}

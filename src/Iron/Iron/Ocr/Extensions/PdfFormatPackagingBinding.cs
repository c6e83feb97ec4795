using EvtaLiaware;
using EvtaLiaware.Abstractions.Pdf;
using EvtaLiaware.Pdfium;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using IronOcr;
using IronOcr.Deployment;

namespace Iron.Ocr.Extensions;

/// <summary>
///     Selects a pages from a PDF document into a new PDF document.
///     Used in OCR from PDF file to avoid running OCR many times on all pages
/// </summary>
internal static class IronPdfFormatPackagingBinding
{
    /// <summary>
    ///     Logic to correct page interval out of bounds of the PDF document.
    /// </summary>
    internal static (int, bool) VerifySelectedPages(int start, int start2)
    {
        // If a single page is selected then end = start
        if (start2 == start)
            start2 = start;
        else if (start == 0 & start2 == -1) 
            start2 = 0; 
        else if (start2 < start)
            start2 = start;
        // An end before start is raised to start; a larger end is kept as given.
        // Validity depends only on start being non-negative.
        bool valid = start >= 0;
        return (start2, valid);
    }

    /// <summary>
    ///     Copies pages into a new document.
    /// </summary>
    internal static IDocumentId PackPages(IronPdfLibraryCore pdfService,
        IDocumentId documentId,
        List<int> pagesToExtract,
        string extractionFilePath = null)
    {
        var pageCount = pdfService.GetPageCount(documentId);
        // Page numbers are zero-based: a page is kept when 0 <= p < pageCount. The log shows the
        // last index, so a 10-page file prints "of 9". The input order and any duplicates are
        // kept.
        var pagesOutOfBounds = pagesToExtract.Where(p => p < 0 || p >= pageCount).ToList();
        var validPage = pagesToExtract.Where(p => p >= 0 && p < pageCount).ToList();
        if (pagesOutOfBounds.Any())
            Logger.Log(
                $"Pages outside of the {nameof(OcrInput.CropPages)} are not extracted: Page {string.Join(" ", pagesOutOfBounds)} of {pageCount - 1}",
                ConsoleColor.Blue);
        // A null or empty extraction path is passed on as an empty string.
        return pdfService.CopyPages(documentId, validPage, false, string.IsNullOrEmpty(extractionFilePath) ? "" : extractionFilePath);
    }

    private static List<int> GetValidPages(
        IronPdfLibraryCore pdfService,
        IDocumentId documentId,
        List<int> pagesToExtract)
    {
        var pageCount = pdfService.GetPageCount(documentId);
        var pagesOutOfBounds = pagesToExtract.Where(p => p < 0 || p >= pageCount).ToList();
        var validPage = pagesToExtract.Where(p => p >= 0 && p < pageCount).ToList();
        if (pagesOutOfBounds.Any())
            Logger.Log(
                $"Pages outside of the {nameof(OcrInput.CropPages)} are not extracted: Page {string.Join(" ", pagesOutOfBounds)} of {pageCount - 1}",
                ConsoleColor.Blue);
        return validPage;
    }

    /// <summary>
    /// The same bounds filter is applied before copying, so out-of-range pages are logged and
    /// dropped rather than passed on.
    /// </summary>
    internal static IDocumentId RasterizationPackPages(
        IronPdfLibraryCore pdfService,
        IDocumentId documentId,
        List<int> pagesToExtract)
    {
        var validPage = GetValidPages(pdfService, documentId, pagesToExtract);
        return pdfService.CopyPagesForRasterization(documentId, validPage);
    }

    /// <summary>A relative short display path</summary>
    internal static string GetRelativePath(string filespec, string folder)
    {
        // Get the full path of both input paths
        var pathA = Path.GetFullPath(filespec);
        // Both paths are resolved against the current directory before they are compared.
        var pathBProvidedByCaller = Path.GetFullPath(folder);

        // Trim any trailing directory separators, other than a root's own, for consistency
        pathA = Path.TrimEndingDirectorySeparator(pathA);
        pathBProvidedByCaller = Path.TrimEndingDirectorySeparator(pathBProvidedByCaller);

        // Check if both paths are on the same drive
        var driveRootA = Path.GetPathRoot(pathA);
        var driveRootB = Path.GetPathRoot(pathBProvidedByCaller);

        // Roots are compared case-insensitively. When they differ, no relative path exists, so the
        // folder's absolute path is returned.
        if (driveRootA.ToUpperInvariant() != driveRootB.ToUpperInvariant())
            // For different drives, just return the absolute path of B
            return pathBProvidedByCaller;

        // Split paths into components
        var pathComponentsA = pathA.Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);
        // Splitting uses only the main separator, which relies on GetFullPath having already
        // normalised the paths.
        var pathComponentsB =
            pathBProvidedByCaller.Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);

        // Find the last common ancestor
        var commonLength = 0;
        // Components are compared ignoring case, and counting stops at the first component that
        // differs.
        for (var i = 0; i < Math.Min(pathComponentsA.Length, pathComponentsB.Length); i++)
            if (pathComponentsA[i].Equals(pathComponentsB[i], StringComparison.OrdinalIgnoreCase))
                commonLength++;
            else
                break;

        // Calculate how many '..' we need to go up from A
        var relativePath = new StringBuilder();

        // Add '..' for each directory we need to go up from A
        for (var i = commonLength; i < pathComponentsA.Length; i++)
            relativePath.Append("..").Append(Path.DirectorySeparatorChar);

        // Add the remaining parts of B
        for (var i = commonLength; i < pathComponentsB.Length; i++)
        {
            // One ".." is written for each component of A past the common prefix. For example, A =
            // C:\x\y\f.pdf and B = C:\x\z share two components, which gives ..\..\z.
            relativePath.Append(pathComponentsB[i]);
            if (i < pathComponentsB.Length - 1) relativePath.Append(Path.DirectorySeparatorChar);
        }

        // If the paths are the same, return "."
        if (relativePath.Length == 0) return ".";

        // Underscores in the result are shown as spaces. The "." returned for identical paths is
        // not affected.
        return relativePath.ToString().Replace("_", " ");
    }
}

/// <summary>
///     Internal override of the IronPdf library formatting engine
/// </summary>
internal class IronPdfLibraryCore : PdfClient<PdfiumDeployment>
{
    /// <summary>
    ///     Static is fine, this only has .Pdfium binaries inside it so we don't
    ///     have a state issue with it.
    /// </summary>
    private static readonly Lazy<IronPdfLibraryCore> PdfiumInstanceReference =
        new(() => Create(IronOcr.Installation.InstallationPath));

    /// <summary>
    ///     Getter.
    /// </summary>
    public static IronPdfLibraryCore PdfiumInstance => PdfiumInstanceReference?.Value;

    /// <summary>
    /// Lazy calls this once, with its default thread-safe mode, so only one instance is built per
    /// process.
    /// </summary>
    private static IronPdfLibraryCore Create(string deployment)
    {
        return new IronPdfLibraryCore(deployment);
    }

    /// <summary>
    ///     Initializes the Pdfium file handling library called by Ironocr.
    /// </summary>
    private IronPdfLibraryCore(string deployment) : base(isSingleInstance: true, deployment)
    {
    }
}

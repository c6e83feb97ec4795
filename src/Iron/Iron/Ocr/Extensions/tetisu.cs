using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IronOcr;
using EvtaLiaware;
using EvtaLiaware.Abstractions.Pdf;

namespace Iron.Ocr.Extensions
{
    internal static class tetisu
    {
        #region Helpers

        /// <summary>
        /// Computes the first page to use and a flag from 1-based firstPage/lastPage values.
        /// firstPage==0 means "from start" (page index 0). lastPage==-1 means "to end".
        /// </summary>
        internal static (int firstPage, bool wasClamped) lvjwcy(int qkqwjw, int qkqwjx)
        {
            // Clamp: if firstPage == lastPage the caller already set the index so pass through as-is
            int safeFirst;
            bool wasClamped;
            if (qkqwjx == qkqwjw) { safeFirst = qkqwjw; wasClamped = true; }
            else if (qkqwjw == 0 && qkqwjx != -1) { safeFirst = 0; wasClamped = false; }
            else { safeFirst = qkqwjw; wasClamped = false; }

            return (safeFirst, wasClamped);
        }

        /// <summary>
        /// Copies the requested pages that lie within the document's page range.
        /// </summary>
        internal static IDocumentId lvjwcz(tetisv qkqwjw, IDocumentId qkqwjx,
            List<int> qkqwjy, string? qkqwjz = null)
        {
            // Pages are zero-based, so valid indexes run from 0 to pageCount - 1.
            var pageCount = qkqwjw.GetPageCount(qkqwjx);
            //  NOTE: pages from input — filter to valid range
            var validPages = qkqwjy.Where(p => p >= 0 && p < pageCount).ToList();
            // Order and duplicates in the input list are kept for the valid pages. An empty result
            // still goes to CopyPages.
            var skippedPages = qkqwjy.Where(p => p < 0 || p >= pageCount).ToList();
            if (skippedPages.Any())
                Logger.Log($"[IronOCR] Pages {string.Join(",", skippedPages)} outside range 0-{pageCount - 1} skipped", ConsoleColor.DarkCyan);
            // A null or empty name is passed on as "".
            return qkqwjw.CopyPages(qkqwjx, validPages, false, string.IsNullOrEmpty(qkqwjz) ? "" : qkqwjz);
        }

        /// <summary>
        /// Returns a relative path from the first path to the target path.
        /// </summary>
        #pragma warning disable SCS0018, SCS0019
        internal static string lvjwda(string qkqwjw, string qkqwjx)
        {
            // Trailing separators are trimmed so that "a\" and "a" give the same parts.
            var v0  = Path.GetFullPath(qkqwjw).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            var v0n = Path.GetFullPath(qkqwjx).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);

            // Roots are compared without regard to case. If they differ, the absolute target path
            // is returned.
            if (Path.GetPathRoot(v0).ToUpperInvariant() != Path.GetPathRoot(v0n).ToUpperInvariant())
                return v0n; // Different drive roots — can't make relative

            var v0c = v0.Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);
            var v0d = v0n.Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);

            var sharedDepth = 0;
            for (var i = 0; i < Math.Min(v0c.Length, v0d.Length); i++)
            {
                // Parts are compared ordinal and case-insensitive, so "Docs" and "docs" count as
                // shared.
                if (!v0c[i].Equals(v0d[i], StringComparison.OrdinalIgnoreCase)) break;
                sharedDepth++;
            }

            var builder = new System.Text.StringBuilder();
            for (var i = sharedDepth; i < v0c.Length; i++)
                builder.Append("..").Append(Path.DirectorySeparatorChar);
            for (var i = sharedDepth; i < v0d.Length; i++)
            {
                builder.Append(v0d[i]);
                if (i < v0d.Length - 1) builder.Append(Path.DirectorySeparatorChar);
            }

            // From C:\a\b to C:\a\c\d this gives "../c/d". Identical paths give "./". Only
            // backslashes are converted.
            return builder.Length > 0 ? builder.ToString().Replace("\\", "/") : "./";
        }
        #pragma warning restore SCS0018, SCS0019

        #endregion
    }
}

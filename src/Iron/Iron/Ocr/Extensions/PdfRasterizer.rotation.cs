/*
 * Page-handling helpers for the PDF code. ResolveValue chooses between a current and a requested
 * integer, CopyValidPages builds the page subset that PdfInterop.RenderPages renders, and
 * GetRelativePath expresses one path relative to another. The methods share no state and can be
 * called in any order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using EvtaLiaware.Abstractions.Pdf;

namespace Iron.Ocr.Extensions
{
    internal static class PdfPageHelper
    {
        /// <summary>
        /// Resolves a requested value against the current one.
        /// </summary>
        internal static (int Value, bool IsUnchanged) ResolveValue(int current, int requested)
        {
            // Worked outcomes: (90, 90) gives (90, true), (0, 180) gives (180, false), (0, -1)
            // gives (0, false), and (90, 180) gives (90, false). A request only takes effect when
            // current is 0 and the request is not -1.
            int value;
            bool isUnchanged;
            if (requested == current)
            {
                value = current;
                isUnchanged = true;
            }
            else if (current == 0 && requested != -1)
            {
                value = requested;
                isUnchanged = false;
            }
            else
            {
                value = current;
                isUnchanged = false;
            }
            return (value, isUnchanged);
        }

        /// <summary>
        /// Copies the pages whose indexes lie within the document, logging those that do not.
        /// </summary>
        internal static IDocumentId CopyValidPages(PdfEngine engine, IDocumentId document, List<int> pageIndexes, string password = null)
        {
            int pageCount = engine.GetPageCount(document);
            // Both filters keep the caller's order and any duplicates. For a 4-page document, [5,
            // 1, -1, 1] splits into invalid [5, -1] and valid [1, 1].
            List<int> invalidIndexes = pageIndexes.Where(i => i < 0 || i >= pageCount).ToList();
            List<int> validIndexes = pageIndexes.Where(i => i >= 0 && i < pageCount).ToList();

            if (invalidIndexes.Any())
            {
                EvtaLiaware.Logger.Log(
                    string.Format("Skipping page indexes out of range: {0}. Valid range: 0 to {1}.", string.Join(", ", invalidIndexes), pageCount - 1),
                    ConsoleColor.DarkGreen);
            }

            // An empty or all-invalid list still produces a copy, which then has no pages. A null
            // or empty password becomes an empty string.
            return engine.CopyPages(document, validIndexes, false, string.IsNullOrEmpty(password) ? "" : password);
        }

        /// <summary>
        /// Builds the path of <paramref name="path"/> relative to <paramref name="relativeTo"/>.
        /// </summary>
        internal static string GetRelativePath(string relativeTo, string path)
        {
            // Trailing separators, other than a root's own, are trimmed so "/a/b/" and "/a/b" split
            // the same way. Roots and segments compare case-insensitively.
            relativeTo = Path.TrimEndingDirectorySeparator(Path.GetFullPath(relativeTo));
            path = Path.TrimEndingDirectorySeparator(Path.GetFullPath(path));

            // Different roots: no relative path possible
            if (Path.GetPathRoot(relativeTo).ToUpperInvariant() != Path.GetPathRoot(path).ToUpperInvariant())
            {
                // Here the full path is returned with its native separators, not converted to
                // forward slashes.
                return path;
            }

            // With RemoveEmptyEntries, a Unix root yields no segment, while a Windows root such as
            // C: stays as the first segment and so counts toward the common prefix.
            string[] fromParts = relativeTo.Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);
            string[] toParts = path.Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);

            int commonLength = 0;
            for (int i = 0; i < Math.Min(fromParts.Length, toParts.Length); i++)
            {
                if (fromParts[i].Equals(toParts[i], StringComparison.OrdinalIgnoreCase))
                    commonLength++;
                else
                    break;
            }

            var builder = new StringBuilder();
            // Each segment of relativeTo beyond the common prefix becomes "..". From /a/b/c to
            // /a/d/e the prefix length is 1, giving "../../d/e".
            for (int i = commonLength; i < fromParts.Length; i++)
            {
                builder.Append("..").Append(Path.DirectorySeparatorChar);
            }

            for (int i = commonLength; i < toParts.Length; i++)
            {
                builder.Append(toParts[i]);
                if (i < toParts.Length - 1)
                    builder.Append(Path.DirectorySeparatorChar);
            }

            // Identical paths leave the builder empty and give ".". When path is an ancestor, such
            // as /a from /a/b/c, the result is "../../" with a trailing separator.
            if (builder.Length == 0)
                return ".";

            return builder.ToString().Replace("\\", "/");
        }
    }
}

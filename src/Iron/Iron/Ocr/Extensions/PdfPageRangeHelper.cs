/*
 * PDF helpers for the OCR layer: turning a requested page span into a start page and a flag,
 * copying only the requested pages that exist in a document, and expressing one path relative to
 * another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using EvtaLiaware;

namespace Iron.Ocr.Extensions
{
    internal static class PdfPageRangeHelper
	{
		internal static (int pageStart, bool isDocument) ResolvePageRange(int pageStart, int pageEnd)
		{
			bool isDocument;
			int pageStart2;
			// The branches are tested in order, so equal bounds take the first branch even when
			// both are zero; pageStart 0 with pageEnd 5 returns 5, while pageStart 2 with pageEnd
			// 7, or 0 with -1, returns the start unchanged.
			if (pageEnd == pageStart)
			{
				pageStart2 = pageStart;
				isDocument = sdruhn.aaxlig(1) != 0;
			}
			else if (pageStart == 0 && pageEnd != -1)
			{
				pageStart2 = pageEnd;
				isDocument = sdruhn.aaxlig(0) != 0;
			}
			else
			{
				pageStart2 = pageStart;
				isDocument = sdruhn.aaxlig(0) != 0;
			}
			return (pageStart2, isDocument);
		}

		internal static IDocumentId CopyExistingPages(OcrPdfClient instance, IDocumentId documentId, List<int> pageIndexes)
		{
			int num = instance.GetPageCount(documentId);
			// Where keeps input order and duplicates; with a page count of 4, index 4 fails x <
			// num and lands in values, so it is logged and left out of the copy.
			List<int> values = pageIndexes.Where(x => x < sdruhn.aaxlig(0) || x >= num).ToList();
			List<int> list = pageIndexes.Where(x => x >= sdruhn.aaxlig(0) && x < num).ToList();
			if (values.Any())
			{
				EvtaLiaware.Logger.Log(string.Format(sdruhm.aaxlid(4162), string.Join(sdruhm.aaxlid(4152), values), num - sdruhn.aaxlig(1)), (ConsoleColor)sdruhn.aaxlig(9));
			}
			return instance.CopyPages(documentId, list);
		}

		internal static string GetRelativePath(string input, string output)
		{
			// Trailing separators, other than a root's own, are trimmed so that "a/b/" and "a/b"
			// split into the same segments.
			input = Path.TrimEndingDirectorySeparator(Path.GetFullPath(input));
			output = Path.TrimEndingDirectorySeparator(Path.GetFullPath(output));
			// Paths on different roots have no relative form, so the full output path is returned;
			// the roots are compared without regard to letter case.
			if (Path.GetPathRoot(input).ToUpperInvariant() != Path.GetPathRoot(output).ToUpperInvariant())
			{
				return output;
			}
			string[] array = input.Split(new char[]
			{
				Path.DirectorySeparatorChar
			}, (StringSplitOptions)sdruhn.aaxlig(1));
			string[] array2 = output.Split(new char[]
			{
				Path.DirectorySeparatorChar
			}, (StringSplitOptions)sdruhn.aaxlig(1));
			int num = sdruhn.aaxlig(0);
			// Counts the leading segments the two paths share; for input /a/b/c and output /a/d, a
			// is shared, b and c each add one sdruhm.aaxlid(4149) prefix and separator below, and
			// then d is appended.
			for (int i = sdruhn.aaxlig(0); i < Math.Min(array.Length, array2.Length); i += sdruhn.aaxlig(1))
			{
				if (!array[i].Equals(array2[i], (StringComparison)sdruhn.aaxlig(15)))
				{
					break;
				}
				num += sdruhn.aaxlig(1);
			}
			StringBuilder stringBuilder = new StringBuilder();
			for (int j = num; j < array.Length; j += sdruhn.aaxlig(1))
			{
				stringBuilder.Append(sdruhm.aaxlid(4149)).Append(Path.DirectorySeparatorChar);
			}
			for (int k = num; k < array2.Length; k += sdruhn.aaxlig(1))
			{
				stringBuilder.Append(array2[k]);
				if (k < array2.Length - sdruhn.aaxlig(1))
				{
					stringBuilder.Append(Path.DirectorySeparatorChar);
				}
			}
			if (stringBuilder.Length == 0)
			{
				return sdruhm.aaxlid(4146);
			}
			return stringBuilder.ToString().Replace(sdruhm.aaxlid(4589), sdruhm.aaxlid(4587));
		}
    }
}

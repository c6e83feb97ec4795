/*
 * Extracts spreadsheet text with Aspose.Cells by walking every worksheet and yielding each cell's
 * string value in turn, so FromStream emits one line per cell.
 */
using System.Collections.Generic;
using System.IO;

using Aspose.Cells;
using Talrarel.ContentExtractor.Properties;

using NLog;

namespace Talrarel.ContentExtractor.Parsers
{
    internal class ContentParserSpreadsheet : IContentParser
    {
        private static NLog.Logger? _logger = LogManager.GetCurrentClassLogger();

        public ContentParserSpreadsheet()
        {
            using (MemoryStream ms = new MemoryStream(Resources.Aspose_Total_Product_Family))
            {
                // Uses the Cells License type explicitly, loaded from the same embedded resource
                // the other Aspose parsers use.
                License license = new Aspose.Cells.License();
                license.SetLicense(ms);

                _logger?.Trace("License set for Aspose.Cells");
            }
        }

        public IEnumerable<string> Extract(Stream inputStream)
        {
            using (Workbook workBook = new Workbook(inputStream))
            {
                foreach (Worksheet workSheet in workBook.Worksheets)
                {
                    foreach (Cell cell in workSheet.Cells)
                    {
                        yield return cell.StringValue;
                    }
                }

                // This is logged only when enumeration runs to the end. A consumer that stops
                // early still disposes the workbook but never reaches this line.
                _logger?.Trace("Worksheet extraction complete");
            }
        }
    }
}

// Stands in for Aspose.Cells (a paid library no registry here serves): the members that
// ContentParserSpreadsheet calls, reading the .xlsx with DocumentFormat.OpenXml. No licence is
// shipped, so SetLicense refuses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using DocumentFormat.OpenXml.Packaging;
using X = DocumentFormat.OpenXml.Spreadsheet;

namespace Aspose.Cells
{
    public class License
    {
        /// <summary>
        /// Refuses every stream: no licence is shipped with this stand-in and none is made.
        /// </summary>
        public void SetLicense(Stream licenseStream)
        {
            throw new InvalidOperationException("Aspose.Cells: the stream holds no valid licence.");
        }
    }

    public class Workbook : IDisposable
    {
        private readonly SpreadsheetDocument _doc;

        public Workbook(Stream stream)
        {
            _doc = SpreadsheetDocument.Open(stream, false);
        }

        /// <summary>
        /// The sheets in workbook order.
        /// </summary>
        public IEnumerable<Worksheet> Worksheets
        {
            get
            {
                WorkbookPart part = _doc.WorkbookPart;
                foreach (X.Sheet sheet in part.Workbook.Sheets.Elements<X.Sheet>())
                {
                    yield return new Worksheet((WorksheetPart)part.GetPartById(sheet.Id), part.SharedStringTablePart);
                }
            }
        }

        public void Dispose()
        {
            _doc.Dispose();
        }
    }

    public class Worksheet
    {
        private readonly WorksheetPart _part;
        private readonly SharedStringTablePart _sharedStrings;

        internal Worksheet(WorksheetPart part, SharedStringTablePart sharedStrings)
        {
            _part = part;
            _sharedStrings = sharedStrings;
        }

        /// <summary>
        /// The cells that the sheet stores, row by row.
        /// </summary>
        public IEnumerable<Cell> Cells
        {
            get { return _part.Worksheet.Descendants<X.Cell>().Select(c => new Cell(c, _sharedStrings)); }
        }
    }

    public class Cell
    {
        private readonly X.Cell _cell;
        private readonly SharedStringTablePart _sharedStrings;

        internal Cell(X.Cell cell, SharedStringTablePart sharedStrings)
        {
            _cell = cell;
            _sharedStrings = sharedStrings;
        }

        /// <summary>
        /// The cell's value as text: shared and inline strings looked up, anything else as stored.
        /// </summary>
        public string StringValue
        {
            get
            {
                if (_cell.DataType?.Value == X.CellValues.SharedString)
                {
                    return _sharedStrings.SharedStringTable.Elements<X.SharedStringItem>()
                        .ElementAt(int.Parse(_cell.CellValue.Text)).InnerText;
                }
                if (_cell.DataType?.Value == X.CellValues.InlineString)
                {
                    return _cell.InlineString?.InnerText ?? string.Empty;
                }
                return _cell.CellValue?.Text ?? string.Empty;
            }
        }
    }
}

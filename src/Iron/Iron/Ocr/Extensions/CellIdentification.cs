/*
 * Reads a ruled table from an image into a DataTable of strings, one OCR pass per cell. Vertical
 * lines sorted by X and horizontal lines sorted by Y give the column and row boundaries; the
 * method returns null when either set has fewer than two lines or when its first and last lines
 * differ in length by more than two pixels. Each cell is cropped, scaled and sharpened, then read
 * with the supplied IronTesseract.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EvtaLiaware.Drawing;


#pragma warning disable
namespace Iron.Ocr.Extensions
{
    internal static class CellIdentification
    {
        public static DataTable CreateDataTableFromCellList(List<CandidatePoint> cells, AnyBitmap bitmp, IronOcr.IronTesseract ocr)
        {
            List<CandidatePoint> left = cells.Where(c => c.Position == CandidatePoint.POS.vertical).OrderBy(c => c.X1).ToList();
            List<CandidatePoint> Top = cells.Where(c => c.Position == CandidatePoint.POS.horizontal).OrderBy(c => c.Y1).ToList();
            //verifty all cell are same
            if (left.Count < 2 || Top.Count < 2)
                return null;
            // Horizontal lengths are widths, e.g. 300 and 303 differ by 3 and abort.
            if (Math.Abs(GetCellSize(Top.First()) - GetCellSize(Top.Last())) > 2)
                return null;
            if (Math.Abs(GetCellSize(left.First()) - GetCellSize(left.Last())) > 2)
                return null;

            // Lines bound the cells, so four horizontal lines give three rows and four stored
            // boundaries.
            var rowCount = cells.Where(c => c.Position == CandidatePoint.POS.horizontal).Count() - 1;//last
            int[] rows = new int[rowCount + 1];
            var colCount = cells.Where(c => c.Position == CandidatePoint.POS.vertical).Count() - 1;//last
            int[] cols = new int[colCount + 1];

            for (int x = 0; x < rowCount; x += 1)
            {
                rows[x] = Top[x].Y1;
            }
            // The closing boundary uses Y2 of the last line, the others Y1.
            rows[rows.Length - 1] = Top.Last().Y2;

            for (int x = 0; x < colCount; x += 1)
            {
                cols[x] = left[x].X1;
            }
            cols[cols.Length - 1] = left.Last().X2;


            DataTable table = new DataTable();
            for (int i = 0; i < colCount; i += 1)    // forms columns for the table  
            {
                DataColumn column = new DataColumn()
                {
                    DataType = System.Type.GetType("System.String")
                };
                table.Columns.Add(column);
            }
            for (int i = 0; i < rowCount; i += 1)   //forms rows for the table  
            {
                DataRow row = table.NewRow();

                for (int j = 0; j < colCount; j += 1)
                {
                    // Adjacent boundaries give the cell: cols 10 and 110 with rows 20 and 60 make
                    // a 100 by 40 rectangle at (10, 20).
                    var initRect = new CropRectangle(cols[j], rows[i],
                        cols[j + 1] - cols[j], rows[i + 1] - rows[i], EvtaLiaware.Drawing.MeasurementUnits.Pixels);
                    using (var ocrInput = new IronOcr.OcrInput(initRect))
                    {
                        ocrInput.AddImage(bitmp, initRect);
                        // A failure in Scale or Sharpen is swallowed, so the cell is still read
                        // from the unprocessed crop.
                        try
                        {
                            ocrInput.Scale(200);
                            ocrInput.Sharpen();
                        }
                        catch (Exception)
                        {

                        }
                        row[j] = ocr.Read(ocrInput).Text;
                    }
                }
                table.Rows.Add(row);  // add row to the table
            }
            return table;
        }
        /// <summary>
        /// Length along a line's own axis; any other position gives 0.
        /// </summary>
        internal static int GetCellSize(CandidatePoint cell)
        {
            switch (cell.Position)
            {
                case CandidatePoint.POS.horizontal:
                    return cell.X2 - cell.X1;
                case CandidatePoint.POS.vertical:
                    return cell.Y2 - cell.Y1;
                default:
                    return 0;
            }

        }

    }
}

/*
 * Provides the set helpers that GroupConnectedLines relies on, and a reader that turns one group
 * of lines into a DataTable by running OCR on each cell. ReadTable sorts the vertical lines by X1
 * and the horizontal lines by Y1. It rejects groups with too few lines, or whose first and last
 * lines differ too much in length. It then derives column and row boundaries from the line
 * positions, crops each cell from the image, scales and sharpens it, and stores the OCR text in
 * the row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using IronOcr;
using EvtaLiaware.Drawing;
namespace Iron.Ocr.Extensions
{
    internal static class TableLineExtensions
    {
        public static T PopFirst<T>(this HashSet<T> set)
        {
            // First throws on an empty set, so callers check Count beforehand. HashSet order is
            // unspecified, which makes the seed line arbitrary, although the lines that end up
            // grouped together don't depend on it.
            T result = set.First<T>();
            set.Remove(result);
            return result;
        }
        public static IEnumerable<TableLine> TakeIntersecting(this HashSet<TableLine> set, TableLine target)
        {
            // The matches are copied into a list before removal, because changing a HashSet while
            // enumerating it throws. The target was already popped from the set, so it is never
            // returned as its own match.
            List<TableLine> list = (from line in set
            where line.dlojnk(new Point(target.X1, target.Y1), new Point(target.X2, target.Y2), vjruap.xybvfl(23))
            select line).ToList<TableLine>();
            set.RemoveRange(list);
            return list;
        }
        public static void RemoveRange<T>(this HashSet<T> set, IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                set.Remove(item);
            }
        }
        public static void AddRange<T>(this HashSet<T> set, IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                set.Add(item);
            }
        }
        public static DataTable ReadTable(List<TableLine> lines, AnyBitmap image, CydaDor ocr)
        {
            List<TableLine> list = (from line in lines
            where line.Orientation == TableLine.LineOrientation.Vertical
            orderby line.X1
            select line).ToList<TableLine>();
            List<TableLine> list2 = (from line in lines
            where line.Orientation == TableLine.LineOrientation.Horizontal
            orderby line.Y1
            select line).ToList<TableLine>();
            // Groups with too few vertical or horizontal lines give null rather than a table.
            if (list.Count < vjruap.xybvfi(4) || list2.Count < vjruap.xybvfi(4))
            {
                return null;
            }
            // If the first and last line of either orientation differ in length by more than the
            // vjruap.xybvfi(14) threshold, the grid is taken as uneven and null is returned.
            if (Math.Abs(TableLineExtensions.GetLength(list2.First<TableLine>()) - TableLineExtensions.GetLength(list2.Last<TableLine>())) > (double)vjruap.xybvfi(14) || Math.Abs(TableLineExtensions.GetLength(list.First<TableLine>()) - TableLineExtensions.GetLength(list.Last<TableLine>())) > (double)vjruap.xybvfi(14))
            {
                return null;
            }
            int rowCount = lines.Count((TableLine line) => line.Orientation == TableLine.LineOrientation.Horizontal) - vjruap.xybvfi(1);
            int[] array = new int[rowCount + vjruap.xybvfi(1)];
            int columnCount = lines.Count((TableLine line) => line.Orientation == TableLine.LineOrientation.Vertical) - vjruap.xybvfi(1);
            int[] array2 = new int[columnCount + vjruap.xybvfi(1)];
            for (int i = vjruap.xybvfi(0); i < rowCount; i += vjruap.xybvfi(1))
            {
                // Row boundaries are the sorted horizontal lines' Y1 values. The last boundary,
                // set below, is the Y2 of the last horizontal line. Columns follow the same
                // pattern with X1 and X2.
                array[i] = list2[i].Y1;
            }
            array[array.Length - vjruap.xybvfi(1)] = list2.Last<TableLine>().Y2;
            for (int j = vjruap.xybvfi(0); j < columnCount; j += vjruap.xybvfi(1))
            {
                array2[j] = list[j].X1;
            }
            array2[array2.Length - vjruap.xybvfi(1)] = list.Last<TableLine>().X2;
            DataTable dataTable = new DataTable();
            for (int k = vjruap.xybvfi(0); k < columnCount; k += vjruap.xybvfi(1))
            {
                DataColumn column = new DataColumn
                {
                    DataType = Type.GetType(vjruao.xybvff(8912))
                };
                dataTable.Columns.Add(column);
            }
            for (int l = vjruap.xybvfi(0); l < rowCount; l += vjruap.xybvfi(1))
            {
                DataRow dataRow = dataTable.NewRow();
                for (int m = vjruap.xybvfi(0); m < columnCount; m += vjruap.xybvfi(1))
                {
                    // A cell spans two consecutive boundaries on each axis, so its width and
                    // height are the gaps between them.
                    Rectangle rectangle = new Rectangle(array2[m], array[l], array2[m + vjruap.xybvfi(1)] - array2[m], array[l + vjruap.xybvfi(1)] - array[l], (MeasurementUnits)vjruap.xybvfi(0));
                    using (OcrInput ocrInput = new OcrInput(rectangle, Array.Empty<object>()))
                    {
                        ocrInput.AddImage(image, rectangle);
                        // If scaling or sharpening fails, the error is swallowed and the cell is
                        // still read from the cropped image.
                        try
                        {
                            ocrInput.Scale(vjruap.xybvfi(53), vjruap.xybvfi(1) != 0);
                            ocrInput.Sharpen();
                        }
                        catch (Exception)
                        {
                        }
                        // The OcrInput is disposed after each cell, so only one cell's input is
                        // alive at a time.
                        dataRow[m] = ocr.Read(ocrInput).Text;
                    }
                }
                dataTable.Rows.Add(dataRow);
            }
            return dataTable;
        }
        /// <summary>
        /// The length is the end coordinate minus the start along the line's own axis, so a
        /// horizontal line from X1 40 to X2 240 measures 200. Any orientation outside the two named
        /// values returns vjruap.xybvfi(0).
        /// </summary>
        internal static int GetLength(TableLine line)
        {
            switch (line.Orientation)
            {
                case TableLine.LineOrientation.Vertical:
                    return line.Y2 - line.Y1;
                case TableLine.LineOrientation.Horizontal:
                    return line.X2 - line.X1;
                default:
                    return vjruap.xybvfi(0);
            }
        }
    }
}

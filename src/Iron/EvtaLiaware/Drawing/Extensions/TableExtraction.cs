/*
 * Builds a text table from a page image by reading the cells between detected ruling lines.
 * Horizontal lines give the row boundaries and vertical lines give the column boundaries. Each
 * cell rectangle is scaled, sharpened and read by the OCR engine, and its text fills one DataTable
 * cell. The small HashSet helpers drain a set, or take from it the lines that cross a given line.
 */
using SIPADraw.RLSA_Algorithm;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EvtaLiaware.Drawing.Extensions;

internal static class TableExtraction
{
    /// <summary>
    /// HashSet enumeration order is not defined, so this returns an arbitrary element and removes
    /// it, and repeated calls drain the set. First throws InvalidOperationException on an empty
    /// set.
    /// </summary>
    public static T GetFirst<T>(this HashSet<T> myHashSet)
    {
        T first = myHashSet.First();
        myHashSet.Remove(first);

        return first;
    }

    /// <summary>
    /// ToList fixes the matches before they are removed, so the set is not changed while the query
    /// still enumerates it.
    /// </summary>
    public static IEnumerable<XAxisLine> GetYCrossings(this HashSet<XAxisLine> myHashSet, XAxisLine yAxisLine)
    {
        List<XAxisLine> itemsToRemove = myHashSet.Where(l => l.DoesLineCross(new EvtaLiaware.Drawing.Point(yAxisLine.XCord1, yAxisLine.YCord1),
            new EvtaLiaware.Drawing.Point(yAxisLine.XCord2, yAxisLine.YCord2), SIPADraw.Enums.LinesToIntersect.LineAandSegmentB)).ToList();

        myHashSet.Remove(itemsToRemove);

        return itemsToRemove;
    }

    /// <summary>
    /// Items that are not in the set are ignored by HashSet.Remove, and duplicates passed to Add
    /// are ignored the same way.
    /// </summary>
    public static void Remove<T>(this HashSet<T> hashSet, IEnumerable<T> removals)
    {
        foreach (var item in removals)
        {
            hashSet.Remove(item);
        }
    }

    public static void Add<T>(this HashSet<T> hashSet, IEnumerable<T> removals)
    {
        foreach (var item in removals)
        {
            hashSet.Add(item);
        }
    }

    public static DataTable GetRectangles(List<XAxisLine> allLines, AnyBitmap bitmap, IronOcr.CydaDor ocr)
    {
        // Sorting puts vertical lines left to right and horizontal lines top to bottom, so
        // neighbouring entries bound one column or one row.
        var yAxisLines = allLines.Where(l => l.LineType == XAxisLine.LineTypeEnum.YAxis).OrderBy(l => l.XCord1).ToList();

        var xAxisLines = allLines.Where(l => l.LineType == XAxisLine.LineTypeEnum.XAxis).OrderBy(l => l.YCord1).ToList();

        // No table is found, use other parsing
        if (xAxisLines.Count < 4 || yAxisLines.Count < 4)
        {
            return null;
        }

        // Tables usually align, if it is not aligning at the start or the ending, there is not a table

        if (Math.Abs(GetLineLength(yAxisLines.First()) - GetLineLength(yAxisLines.Last())) > 15
            || Math.Abs(GetLineLength(xAxisLines.First()) - GetLineLength(xAxisLines.Last())) > 15)
        {
            return null;
        }

        // Each line is one boundary, so n lines give n-1 cells. Five horizontal lines give 4 rows
        // and 5 Y values.
        var totalRows = allLines.Where(l => l.LineType == XAxisLine.LineTypeEnum.XAxis).Count() - 1;
        int[] yCoordinates = new int[totalRows + 1];
        var totalColumn = allLines.Count(l => l.LineType == XAxisLine.LineTypeEnum.YAxis) - 1;
        int[] xCoordinates = new int[totalColumn + 1];

        for (int column = 0; column < totalRows; column += 1)
        {
            yCoordinates[column] = xAxisLines[column].YCord1;
        }

        // The final boundary comes from the last line's end coordinate rather than its start.
        yCoordinates[yCoordinates.Length - 1] = xAxisLines.Last().YCord2;

        for (int column = 0; column < totalColumn; column += 1)
        {
            xCoordinates[column] = yAxisLines[column].XCord1;
        }

        xCoordinates[xCoordinates.Length - 1] = yAxisLines.Last().XCord2;

        DataTable retVal = new DataTable();

        for (int column = 0; column < totalColumn; column += 1)
        {
            DataColumn _DataColumn = new DataColumn { DataType = Type.GetType("System.String") };
            retVal.Columns.Add(_DataColumn);
        }

        for (int row = 0; row < totalRows; row++)
        {
            // Create a row and assing the colum value
            DataRow dataRow = retVal.NewRow();
            for (int column = 0; column < totalColumn; column++)
            {
                DataColumn _DataColumn = new DataColumn();
                _DataColumn.DataType = Type.GetType("System.String");

                // Example: column boundaries 100 and 250 give a cell at X 100 with width 150.
                var rectangle = new Rectangle(xCoordinates[column], //X
                    yCoordinates[row], //Y
                    xCoordinates[column + 1] - xCoordinates[column], //Width
                    yCoordinates[row + 1] - yCoordinates[row], MeasurementUnits.Pixels); //Height

                using var input = new IronOcr.OcrInput(rectangle);

                try
                {
                    // A failure while scaling or sharpening is swallowed, so the cell is still
                    // read from the unprocessed input.
                    input.Scale(20, true);
                    input.Sharpen();
                }
                catch (System.Exception)
                {
                }

                input.AddImage(bitmap, rectangle);

                dataRow[column] = ocr.Read(input).Text;
            }
            retVal.Rows.Add(dataRow);
        }

        return retVal;
    }

    /// <summary>
    /// Returns the height for vertical lines, the width for horizontal ones, and 0 for any other
    /// type.
    /// </summary>
    internal static int GetLineLength(XAxisLine xAxisLine)
    {
        switch (xAxisLine.LineType)
        {
            case XAxisLine.LineTypeEnum.YAxis:
                return xAxisLine.YCord2 - xAxisLine.YCord1;
            case XAxisLine.LineTypeEnum.XAxis:
                return xAxisLine.XCord2 - xAxisLine.XCord1;
        }

        return 0;
    }
}

/*
 * Provides set helpers for grouping table lines, and reads a grid of lines into a DataTable by
 * running OCR on each cell. ReadTable sorts vertical lines by X and horizontal lines by Y, and
 * uses their coordinates as cell boundaries. It then crops, scales, sharpens and reads each cell
 * in row order, and returns null when the lines do not form a usable grid.
 */
using IronOcr;
using EvtaLiaware.Drawing;
using System.Data;

namespace Iron.Ocr.Extensions;

internal static class TableLineExtensions
{
    /// <summary>
    /// Removes and returns the first element in the set's enumeration order, which HashSet does not
    /// specify. An empty set throws InvalidOperationException.
    /// </summary>
    public static TDef TakeFirst<TDef>(this HashSet<TDef> set)
    {
        TDef val = set.First();
        set.Remove(val);
        return val;
    }

    public static IEnumerable<TableLine> TakeIntersecting(this HashSet<TableLine> lines, TableLine line)
    {
        // Matches are copied to a list before removal, because changing the set while Where
        // enumerates it would throw. The value 22 is the tolerance passed to Intersects.
        List<TableLine> list = lines.Where((TableLine candidate) => candidate.Intersects(new Point(line.startX, line.startY), new Point(line.endX, line.endY), 22.0)).ToList();
        lines.RemoveRange(list);
        return list;
    }

    public static void RemoveRange<TDef>(this HashSet<TDef> set, IEnumerable<TDef> items)
    {
        foreach (TDef item in items)
        {
            set.Remove(item);
        }
    }

    public static void AddRange<TDef>(this HashSet<TDef> set, IEnumerable<TDef> items)
    {
        foreach (TDef item in items)
        {
            set.Add(item);
        }
    }

    public static DataTable ReadTable(List<TableLine> lines, AnyBitmap image, IronTesseract ocr)
    {
        List<TableLine> list = (from line in lines
                                where line.orientation == TableLine.LineOrientation.Vertical
                                orderby line.startX
                                select line).ToList();
        List<TableLine> list2 = (from line in lines
                                 where line.orientation == TableLine.LineOrientation.Horizontal
                                 orderby line.startY
                                 select line).ToList();
        // A grid needs at least four lines in each direction, giving three or more rows and
        // columns. The first and last lines of each orientation must also differ in length by at
        // most 14.
        if (list.Count >= 4 && list2.Count >= 4)
        {
            if (Math.Abs(GetLength(list2.First()) - GetLength(list2.Last())) <= 14 && Math.Abs(GetLength(list.First()) - GetLength(list.Last())) <= 14)
            {
                // Boundaries take the start of every sorted line except the last, which
                // contributes its end instead. For example, horizontal lines at Y 0, 20, 40, 60
                // and 80 give four rows, with boundaries 0, 20, 40, 60 and the last line's endY.
                int num = lines.Count((TableLine line) => line.orientation == TableLine.LineOrientation.Horizontal) - 1;
                int[] array = new int[num + 1];
                int num2 = lines.Count((TableLine line) => line.orientation == TableLine.LineOrientation.Vertical) - 1;
                int[] array2 = new int[num2 + 1];
                for (int i = 0; i < num; i++)
                {
                    array[i] = list2[i].startY;
                }
                array[array.Length - 1] = list2.Last().endY;
                for (int j = 0; j < num2; j++)
                {
                    array2[j] = list[j].startX;
                }
                array2[array2.Length - 1] = list.Last().endX;
                DataTable dataTable = new DataTable();
                for (int k = 0; k < num2; k++)
                {
                    DataColumn column = new DataColumn
                    {
                        DataType = Type.GetType(IronStringManager.kzupuu(11458))
                    };
                    dataTable.Columns.Add(column);
                }
                for (int l = 0; l < num; l++)
                {
                    DataRow dataRow = dataTable.NewRow();
                    for (int m = 0; m < num2; m++)
                    {
                        // Each cell spans from one boundary to the next in both directions, and
                        // its OcrInput is disposed once the cell has been read.
                        Rectangle cell = new Rectangle(array2[m], array[l], array2[m + 1] - array2[m], array[l + 1] - array[l]);
                        using OcrInput ocrInput = new OcrInput(cell);
                        ocrInput.AddImage(image, cell);
                        // If scaling or sharpening throws, the exception is ignored and the cell
                        // is read as it stands.
                        try
                        {
                            ocrInput.Scale(52);
                            ocrInput.Sharpen();
                        }
                        catch (Exception)
                        {
                        }
                        dataRow[m] = ocr.Read(ocrInput).Text;
                    }
                    dataTable.Rows.Add(dataRow);
                }
                return dataTable;
            }
            return null;
        }
        return null;
    }

    internal static int GetLength(TableLine line)
    {
        // Returns end minus start along the line's own axis, which is negative when the end comes
        // before the start, and 0 for any other orientation value.
        return line.orientation switch
        {
            TableLine.LineOrientation.Vertical => line.endY - line.startY,
            TableLine.LineOrientation.Horizontal => line.endX - line.startX,
            _ => 0,
        };
    }
}

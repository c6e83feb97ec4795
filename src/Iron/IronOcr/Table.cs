using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Newtonsoft.Json;
using cell = Iron.Ocr.Extensions.TableCell;

namespace IronOcr
{
    public partial class OcrResult
    {
        /// <summary>
        ///  Represents an OCR-detected table within a page, containing both the reconstructed
        ///  tabular data and its location on the page.
        /// </summary>
        public class Table : OcrResultTextElement
        {
            /// <summary> Gets the left-most X coordinate of the table.  </summary>
            public int X => cells.ToArray().Aggregate( -1, ( min, i ) => min == -1 ? i.Left : Math.Min( min, i.Left ) );
            /// <summary>   Gets the top-most Y coordinate of the table.  </summary>
            public int Y => cells.ToArray().Aggregate( -1, ( min, i ) => min == -1 ? i.Top : Math.Min( min, i.Top ) );
            /// <summary> Gets the width of the table in pixels.   </summary>
            public int Width => cells.ToArray().Aggregate( -1, ( max, i ) => max == -1 ? i.Right : Math.Max( max, i.Right ) ) - X;
            /// <summary> Gets the height of the table in pixels.  </summary>
            public int Height => cells.ToArray().Aggregate( -1, ( max, i ) => max == -1 ? i.Bottom : Math.Max( max, i.Bottom ) ) - Y;

            /// <summary> Gets the reconstructed tabular data. </summary>
            public DataTable DataTable => dataTable;

            /// <summary>
            /// Overlay of underlying spreadsheet cell info.
            /// </summary>
            // ReSharper disable once IdentifierTypo
            [JsonIgnore]
            internal List<cell> cells = new List<cell>();

            /// <summary>
            /// Underlying spreadsheet data.
            /// </summary>
            [JsonIgnore]
            internal DataTable dataTable = new();

            internal Table(DataTable tables, cell[] cellRectangles)
            {
                dataTable = tables;
                // The cells are copied into a new list, so changes to the caller's array later do
                // not affect this table.
                cells = cellRectangles.ToList();
            }

            /// <summary>
            /// Gets the <see cref="Table"/> rectangle.
            /// </summary>
            [JsonIgnore]
            public EvtaLiaware.Drawing.Rectangle GetLocation => new()
                {
                    X = X,
                    Y = Y,
                    Width = Width,
                    Height = Height
                };
        }
    }
}

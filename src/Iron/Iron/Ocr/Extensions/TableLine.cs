/*
 * Describes a table ruling line by its end coordinates and orientation, and sorts such lines into
 * connected groups. GroupConnectedLines runs a flood fill. It seeds a group from the remaining
 * set, then keeps pulling in every remaining line that TakeIntersecting reports as touching a line
 * already in the group. IsWithinBounds is a tolerant box test, and GetTurnDirection classifies the
 * turn made by three points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvtaLiaware.Drawing;
namespace Iron.Ocr.Extensions
{
    internal partial class TableLine
    {
        internal int X1 { get; set; }
        internal int Y1 { get; set; }
        internal int X2 { get; set; }
        internal int Y2 { get; set; }
        internal TableLine.LineOrientation Orientation { get; set; }
        /// <summary>
        /// The parameter order is x1, x2, y1, y2, not point by point.
        /// </summary>
        internal TableLine(int x1, int x2, int y1, int y2, TableLine.LineOrientation orientation)
        {
            this.X1 = x1;
            this.X2 = x2;
            this.Y1 = y1;
            this.Y2 = y2;
            this.Orientation = orientation;
        }
        /// <summary>
        /// TakeIntersecting removes what it returns, so each line lands in exactly one group and
        /// empty input gives an empty list. Touching carries over: if A meets B and B meets C, all
        /// three share a group even when A and C never meet.
        /// </summary>
        internal static List<List<TableLine>> GroupConnectedLines(IEnumerable<TableLine> lines)
        {
            HashSet<TableLine> remaining = new HashSet<TableLine>(lines);
            List<List<TableLine>> groups = new List<List<TableLine>>();
            while (remaining.Count > vjruap.xybvfi(0))
            {
                List<TableLine> group = new List<TableLine>();
                HashSet<TableLine> pending = new HashSet<TableLine>();
                pending.Add(remaining.PopFirst<TableLine>());
                while (pending.Count > vjruap.xybvfi(0))
                {
                    TableLine line = pending.PopFirst<TableLine>();
                    group.Add(line);
                    pending.AddRange(remaining.TakeIntersecting(line));
                }
                groups.Add(group);
            }
            return groups;
        }
        internal static bool IsWithinBounds(Point start, Point end, Point point, double tolerance)
        {
            // The box spanned by start and end, grown by tolerance on each side, is tested, so the
            // order of the endpoints doesn't matter. With start (10,5), end (2,5) and tolerance 1,
            // x must lie in 1..11 and y in 4..6.
            double num = Math.Min(start.X, end.X);
            double num2 = Math.Max(start.X, end.X);
            double num3 = Math.Min(start.Y, end.Y);
            double num4 = Math.Max(start.Y, end.Y);
            return point.X >= num - tolerance && point.X <= num2 + tolerance && point.Y >= num3 - tolerance && point.Y <= num4 + tolerance;
        }
        internal static int GetTurnDirection(Point first, Point second, Point third)
        {
            // The sign of this cross-style product decides the result: zero for collinear points,
            // otherwise one of two values. For (0,0), (1,0), (1,1) it is 0·0 − 1·1 = −1, which
            // takes the vjruap.xybvfi(4) branch.
            int num = (second.Y - first.Y) * (third.X - second.X) - (second.X - first.X) * (third.Y - second.Y);
            if (num != 0)
            {
                if (num <= 0)
                {
                    return vjruap.xybvfi(4);
                }
                return vjruap.xybvfi(1);
            }
            return vjruap.xybvfi(0);
        }
        internal enum LineOrientation
        {
            Vertical,
            Horizontal
        }
    }
}

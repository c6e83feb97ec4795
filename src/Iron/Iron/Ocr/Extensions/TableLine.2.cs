/*
 * Describes a table rule by its end points and orientation, and groups such lines into sets that
 * touch one another. GroupConnected seeds each group from the remaining pool and keeps pulling in
 * lines that intersect any line already in the group, through TakeIntersecting. Because every
 * taken line leaves the pool, each distinct input line lands in exactly one group.
 */
using EvtaLiaware.Drawing;
#nullable disable

namespace Iron.Ocr.Extensions;

internal partial class TableLine
{
    internal enum LineOrientation
    {
        Vertical,
        Horizontal
    }

    internal int startX;

    internal int startY;

    internal int endX;

    internal int endY;

    internal LineOrientation orientation;

    /// <summary>
    /// Takes both X values before both Y values, unlike the field order.
    /// </summary>
    internal TableLine(int startX, int endX, int startY, int endY, LineOrientation orientation)
    {
        this.startX = startX;
        this.endX = endX;
        this.startY = startY;
        this.endY = endY;
        this.orientation = orientation;
    }

    internal static List<List<TableLine>> GroupConnected(IEnumerable<TableLine> lines)
    {
        HashSet<TableLine> hashSet = new HashSet<TableLine>(lines);
        List<List<TableLine>> list = [];
        while (hashSet.Count > 0)
        {
            List<TableLine> list2 = [];
            HashSet<TableLine> hashSet2 = [];
            hashSet2.Add(hashSet.TakeFirst());
            while (hashSet2.Count > 0)
            {
                TableLine elem = hashSet2.TakeFirst();
                list2.Add(elem);
                hashSet2.AddRange(hashSet.TakeIntersecting(elem));
            }
            list.Add(list2);
        }
        return list;
    }

    /// <summary>
    /// Tests only whether the point lies inside the segment's bounding box, widened by the
    /// tolerance on every side. For example, with segment (0,0)-(10,0) and tolerance 5, the point
    /// (5,3) passes.
    /// </summary>
    internal static bool IsOnSegment(Point segmentStart, Point segmentEnd, Point point, double tolerance)
    {
        double num = Math.Min(segmentStart.X, segmentEnd.X);
        double num2 = Math.Max(segmentStart.X, segmentEnd.X);
        double num3 = Math.Min(segmentStart.Y, segmentEnd.Y);
        double num4 = Math.Max(segmentStart.Y, segmentEnd.Y);
        if (point.X >= num - tolerance)
        {
            if (point.X <= num2 + tolerance)
            {
                if (point.Y >= num3 - tolerance)
                {
                    return point.Y <= num4 + tolerance;
                }
                return false;
            }
            return false;
        }
        return false;
    }

    /// <summary>
    /// Returns 0 when the cross term is zero, 1 when it is positive and 4 when it is negative. For
    /// example, (0,0),(1,0),(1,1) gives -1, so the result is 4.
    /// </summary>
    internal static int GetOrientation(Point first, Point second, Point third)
    {
        int num = (second.Y - first.Y) * (third.X - second.X) - (second.X - first.X) * (third.Y - second.Y);
        if (num == 0)
        {
            return 0;
        }
        return (num > 0) ? 1 : 4;
    }
}

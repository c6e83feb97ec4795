/*
 * Turns a run of binary path records into text. Format creates a formatter at the given offset,
 * and Parse reads typed records until the cursor passes offset plus length. A count record sets
 * remainingSegments. Each segment record after it reads a set of scaled points: the first segment
 * writes an opening entry, and later ones write a short or long continuation entry depending on
 * whether their points coincide with the previous segment's. When the count reaches zero,
 * CloseFigure writes a closing entry back towards the stored figure start. All output is formatted
 * with the invariant culture.
 */
using System.Globalization;
using System.Text;

namespace IronOcr.Extensions
{
    internal sealed class PathDataFormatter
    {
        /// <summary>
        /// ReadPoints multiplies raw y by this before its two divisions.
        /// </summary>
        private readonly int scaleY;
        /// <summary>
        /// ReadPoints multiplies raw x by this before its two divisions.
        /// </summary>
        private readonly int scaleX;
        /// <summary>
        /// Parse stops once position reaches this value plus the requested length.
        /// </summary>
        private readonly int startOffset;
        /// <summary>
        /// The read cursor shared by every reader method; ByteReader advances it through ref.
        /// </summary>
        private int position;
        /// <summary>
        /// When false, ReadSegment takes the figure-opening branch. It is reassigned after each
        /// segment and again after CloseFigure.
        /// </summary>
        private bool inFigure;
        /// <summary>
        /// The number of segments still expected. Zero means no count is active, so segment records
        /// are skipped and a new count record is accepted.
        /// </summary>
        private int remainingSegments;
        /// <summary>
        /// The points of the current figure's first segment, kept so that CloseFigure can write an
        /// entry back to them.
        /// </summary>
        private readonly iodhnm[] figureStart = new iodhnm[iodiil.agynah(6)];
        /// <summary>
        /// The points of the most recent segment, compared with each new segment and then
        /// overwritten by it.
        /// </summary>
        private readonly iodhnm[] lastPoints = new iodhnm[iodiil.agynah(6)];
        private readonly StringBuilder builder = new StringBuilder();

        public PathDataFormatter(int scaleX, int scaleY, int offset)
        {
            this.scaleX = scaleX;
            this.scaleY = scaleY;
            startOffset = offset;
            position = startOffset;
        }

        public static string Format(int scaleX, int scaleY, byte[] data, int offset, int length)
        {
            // Each call builds a new formatter, so figure state never carries over from one call
            // to the next.
            var formatter = new PathDataFormatter(scaleX, scaleY, offset);
            return formatter.Parse(data, length);
        }

        private string Parse(byte[] data, int length)
        {
            // The limit is checked only before each record, so a record that starts inside the
            // range is read in full.
            while (position < startOffset + length)
            {
                short recordType = ByteReader.ReadInt16(data, ref position);
                switch (recordType)
                {
                    case 0:
                    case 3:
                        ReadSegmentCount(data);
                        break;
                    case 1:
                    case 2:
                    case 4:
                    case 5:
                        ReadSegment(data);
                        break;
                    case 8:
                    default:
                        // Type 8 and any unlisted type are skipped by a fixed step without reading
                        // their contents.
                        position += iodiil.agynah(47);
                        break;
                }
            }
            return builder.ToString();
        }

        private void ReadSegment(byte[] data)
        {
            // A segment that arrives with no active count is skipped by a fixed step and leaves
            // all figure state untouched.
            if (remainingSegments == 0)
            {
                position += iodiil.agynah(47);
                return;
            }

            // Reading the points moves position past this segment's coordinate pairs.
            iodhnm[] points = ReadPoints(data);
            // First segment of a figure: it writes the opening entry from one point and copies
            // every point into both figureStart and lastPoints.
            if (!inFigure)
            {
                object[] args = new object[iodiil.agynah(11)];
                args[iodiil.agynah(1)] = points[iodiil.agynah(0)].skmdsi;
                args[iodiil.agynah(0)] = points[iodiil.agynah(0)].skmdsj;
                builder.AppendFormat(CultureInfo.InvariantCulture, iodiio.agynar("", 59684), args);
                for (int i = iodiil.agynah(1); i < iodiil.agynah(6); i += iodiil.agynah(0))
                {
                    figureStart[i] = points[i];
                    lastPoints[i] = points[i];
                }
            }
            else
            {
                // If the previous segment's two compared points coincide and this segment's do
                // too, the short form gets one new point. Otherwise the long form gets one stored
                // previous point and two new points.
                if (lastPoints[iodiil.agynah(0)].skmdsi == lastPoints[iodiil.agynah(11)].skmdsi
                    && lastPoints[iodiil.agynah(0)].skmdsj == lastPoints[iodiil.agynah(11)].skmdsj
                    && points[iodiil.agynah(1)].skmdsi == points[iodiil.agynah(0)].skmdsi
                    && points[iodiil.agynah(1)].skmdsj == points[iodiil.agynah(0)].skmdsj)
                {
                    object[] shortArgs = new object[iodiil.agynah(11)];
                    shortArgs[iodiil.agynah(1)] = points[iodiil.agynah(0)].skmdsi;
                    shortArgs[iodiil.agynah(0)] = points[iodiil.agynah(0)].skmdsj;
                    builder.AppendFormat(CultureInfo.InvariantCulture, iodiio.agynar("", 61262), shortArgs);
                }
                else
                {
                    object[] args = new object[iodiil.agynah(7)];
                    args[iodiil.agynah(1)] = lastPoints[iodiil.agynah(11)].skmdsi;
                    args[iodiil.agynah(0)] = lastPoints[iodiil.agynah(11)].skmdsj;
                    args[iodiil.agynah(11)] = points[iodiil.agynah(1)].skmdsi;
                    args[iodiil.agynah(6)] = points[iodiil.agynah(1)].skmdsj;
                    args[iodiil.agynah(8)] = points[iodiil.agynah(0)].skmdsi;
                    args[iodiil.agynah(4)] = points[iodiil.agynah(0)].skmdsj;
                    builder.AppendFormat(CultureInfo.InvariantCulture, iodiio.agynar("", 58546), args);
                }
                // Only the continuation path updates lastPoints here, so figureStart keeps the
                // figure's first segment until the next figure opens.
                for (int i = iodiil.agynah(1); i < iodiil.agynah(6); i += iodiil.agynah(0))
                {
                    lastPoints[i] = points[i];
                }
            }

            inFigure = iodiil.agynah(0) != 0;
            // The count is reduced by a fixed step after each segment, and only an exact zero
            // closes the figure and reassigns inFigure for the next one.
            remainingSegments -= iodiil.agynah(0);
            if (remainingSegments != 0)
                return;

            CloseFigure();
            inFigure = iodiil.agynah(1) != 0;
        }

        /// <summary>
        /// Uses the same coincidence test as ReadSegment, but compares lastPoints with figureStart.
        /// The short form takes one figureStart point, and the long form takes one last point and
        /// two figureStart points, each with its own format string.
        /// </summary>
        private void CloseFigure()
        {
            if (lastPoints[iodiil.agynah(0)].skmdsi == lastPoints[iodiil.agynah(11)].skmdsi
                && lastPoints[iodiil.agynah(0)].skmdsj == lastPoints[iodiil.agynah(11)].skmdsj
                && figureStart[iodiil.agynah(1)].skmdsi == figureStart[iodiil.agynah(0)].skmdsi
                && figureStart[iodiil.agynah(1)].skmdsj == figureStart[iodiil.agynah(0)].skmdsj)
            {
                object[] shortArgs = new object[iodiil.agynah(11)];
                shortArgs[iodiil.agynah(1)] = figureStart[iodiil.agynah(0)].skmdsi;
                shortArgs[iodiil.agynah(0)] = figureStart[iodiil.agynah(0)].skmdsj;
                builder.AppendFormat(CultureInfo.InvariantCulture, iodiio.agynar("", 58048), shortArgs);
                return;
            }

            object[] args = new object[iodiil.agynah(7)];
            args[iodiil.agynah(1)] = lastPoints[iodiil.agynah(11)].skmdsi;
            args[iodiil.agynah(0)] = lastPoints[iodiil.agynah(11)].skmdsj;
            args[iodiil.agynah(11)] = figureStart[iodiil.agynah(1)].skmdsi;
            args[iodiil.agynah(6)] = figureStart[iodiil.agynah(1)].skmdsj;
            args[iodiil.agynah(8)] = figureStart[iodiil.agynah(0)].skmdsi;
            args[iodiil.agynah(4)] = figureStart[iodiil.agynah(0)].skmdsj;
            builder.AppendFormat(CultureInfo.InvariantCulture, iodiio.agynar("", 57614), args);
        }

        private iodhnm[] ReadPoints(byte[] data)
        {
            // A fresh array is returned on every call, so the copies into figureStart and
            // lastPoints never alias each other.
            iodhnm[] points = new iodhnm[iodiil.agynah(6)];
            for (int i = iodiil.agynah(1); i < iodiil.agynah(6); i += iodiil.agynah(0))
            {
                // In each pair y is read before x.
                uint rawY = (uint)ByteReader.ReadInt32(data, ref position);
                int y = (int)rawY;
                // The threshold test is on the unsigned value, and only values above it are
                // adjusted before scaling.
                if (rawY > (uint)iodiil.agynah(233))
                    y = (int)rawY + 1 - iodiil.agynah(0);

                uint rawX = (uint)ByteReader.ReadInt32(data, ref position);
                int x = (int)rawX;
                if (rawX > (uint)iodiil.agynah(233))
                    x = (int)rawX + 1 - iodiil.agynah(0);

                // The iodhnm takes scaled x first and y second. Each value is multiplied by its
                // scale and divided twice by the same constant in double arithmetic, so fractions
                // survive.
                points[i] = new iodhnm(
                    (double)x * (double)scaleX / iodiil.agynak(111) / iodiil.agynak(111),
                    (double)y * (double)scaleY / iodiil.agynak(111) / iodiil.agynak(111));
            }
            return points;
        }

        private void SetPosition(int offset)
        {
            position = offset;
        }

        private void ReadSegmentCount(byte[] data)
        {
            // A count record that arrives while segments are still pending is skipped, so the
            // running count is never reset in the middle of a figure.
            if (remainingSegments != 0)
            {
                position += iodiil.agynah(47);
                return;
            }
            remainingSegments = ByteReader.ReadInt16(data, ref position);
            // After the count is read, a fixed step skips the rest of this record.
            position += iodiil.agynah(92);
        }
    }
}

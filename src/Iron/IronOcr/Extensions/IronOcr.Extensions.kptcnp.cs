/*
 * Converts a binary outline record into a path string of m, l and c commands. ppmaon resets the
 * shared cursor and buffers, then reads two-byte codes: 0 and 3 open a contour by reading its
 * segment count, 1, 2, 4 and 5 add a segment of three scaled points, and other codes skip a fixed
 * number of bytes. When the count runs out the contour is closed back to its first point. All
 * state lives in fields, so an instance decodes one record at a time.
 */
using System.Text;
using System.Globalization;
using bpeuqg = global::IronOcr.Extensions.bpettq;

namespace IronOcr.Extensions
{
    internal sealed class bpetue
    {
        private readonly int xScale;
        private readonly int yScale;

        /// <summary>
        /// Point triple of the contour's first segment, kept so ClosePath can return to it.
        /// </summary>
        private bpetxq[] startPoints;

        private int position;

        private bool hasStarted;

        private StringBuilder path;

        /// <summary>
        /// Segments left in the open contour; zero means no contour is open and segment records are
        /// skipped.
        /// </summary>
        private int remainingSegments;

        /// <summary>
        /// Triple of the most recent segment; index 1 is the end point and index 2 supplies the
        /// next curve's first control point.
        /// </summary>
        private bpetxq[] lastPoints;

        public bpetue(int yScale, int xScale)
        {
            this.yScale = yScale;
            this.xScale = xScale;
        }

        public string ppmaon(byte[] data, int offset, int length)
        {
            this.Reset(offset);
            while (this.position < offset + length)
            {
                short currentCode = bpettq.cxjxkf(data, ref this.position);
                switch (currentCode)
                {
                    case 0:
                    case 3:
                        this.ReadSegmentCount(data);
                        break;

                    case 1:
                    case 2:
                    case 4:
                    case 5:
                        this.AppendSegment(data);
                        break;

                    default:
                        this.position += bpeusp.vskuhm(52);
                        break;
                }
            }

            return this.path.ToString();
        }

        private void AppendSegment(byte[] data)
        {
            if (this.remainingSegments == 0)
            {
                this.position += bpeusp.vskuhm(52);
                return;
            }

            var endPointArray = this.ReadPoints(data);
            // The first segment emits only a move to its end point and becomes both the start and
            // the last triple.
            if (!this.hasStarted)
            {
                this.path.AppendFormat(CultureInfo.InvariantCulture, "m {0} {1} ", endPointArray[1].kftavq, endPointArray[1].kftavr);
                for (int i = 0; i < 3; i++)
                {
                    this.startPoints[i] = endPointArray[i];
                    this.lastPoints[i] = endPointArray[i];
                }
            }
            else
            {
                // A straight line is used when both adjoining control points coincide with their
                // end points; e.g. last {(0,0),(5,5),(5,5)} and new {(9,9),(9,9),(2,2)} give "l 9
                // 9 ".
                if (this.lastPoints[1].kftavq == this.lastPoints[2].kftavq
                    && this.lastPoints[1].kftavr == this.lastPoints[2].kftavr
                    && endPointArray[0].kftavq == endPointArray[1].kftavq
                    && endPointArray[0].kftavr == endPointArray[1].kftavr)
                {
                    this.path.AppendFormat(CultureInfo.InvariantCulture, "l {0} {1} ", endPointArray[1].kftavq, endPointArray[1].kftavr);
                }
                else
                {
                    // Otherwise a cubic curve uses last[2] and end[0] as control points and end[1]
                    // as the target.
                    this.path.AppendFormat(CultureInfo.InvariantCulture, "c {0} {1} {2} {3} {4} {5} ", this.lastPoints[2].kftavq, this.lastPoints[2].kftavr, endPointArray[0].kftavq, endPointArray[0].kftavr, endPointArray[1].kftavq, endPointArray[1].kftavr);
                }

                for (int i = 0; i < 3; i++)
                {
                    this.lastPoints[i] = endPointArray[i];
                }
            }

            this.hasStarted = true;
            this.remainingSegments--;
            // Closing and clearing hasStarted makes the next segment begin a fresh contour with an
            // m command.
            if (this.remainingSegments == 0)
            {
                this.ClosePath();
                this.hasStarted = false;
            }
        }

        private void ClosePath()
        {
            // Same line-or-curve rule as AppendSegment, applied from the last triple back to the
            // start triple.
            if (this.lastPoints[1].kftavq == this.lastPoints[2].kftavq
                && this.lastPoints[1].kftavr == this.lastPoints[2].kftavr
                && this.startPoints[0].kftavq == this.startPoints[1].kftavq
                && this.startPoints[0].kftavr == this.startPoints[1].kftavr)
            {
                this.path.AppendFormat(CultureInfo.InvariantCulture, "l {0} {1} ", this.startPoints[1].kftavq, this.startPoints[1].kftavr);
                return;
            }

            this.path.AppendFormat(CultureInfo.InvariantCulture, "c {0} {1} {2} {3} {4} {5} ", this.lastPoints[2].kftavq, this.lastPoints[2].kftavr, this.startPoints[0].kftavq, this.startPoints[0].kftavr, this.startPoints[1].kftavq, this.startPoints[1].kftavr);
        }

        private bpetxq[] ReadPoints(byte[] data)
        {
            int endX = default;
            int endY = default;
            uint uintResult;
            bpetxq[] resultArray = new bpetxq[3];
            for (int i = 0; i < 3; i++)
            {
                uintResult = (uint)bpettq.cxjxke(data, ref this.position);
                if (uintResult <= (uint)bpeusp.vskuhm(180))
                {
                    endX = (int)uintResult;
                }
                else
                {
                    endX = (int)uintResult + 1 - 1;
                }

                uintResult = (uint)bpettq.cxjxke(data, ref this.position);
                if (uintResult <= (uint)bpeusp.vskuhm(180))
                {
                    endY = (int)uintResult;
                }
                else
                {
                    endY = (int)uintResult + 1 - 1;
                }

                // The second value read becomes the first constructor argument, scaled by yScale;
                // converting to double before multiplying keeps large products from overflowing
                // int.
                resultArray[i] = new bpetxq((double)endY * this.yScale / bpeusp.vskuhp(92) / bpeusp.vskuhp(92), (double)endX * this.xScale / bpeusp.vskuhp(92) / bpeusp.vskuhp(92));
            }

            return resultArray;
        }

        private void Reset(int offset)
        {
            this.position = offset;
            this.remainingSegments = 0;
            this.hasStarted = false;
            this.path = new StringBuilder();
            this.startPoints = new bpetxq[3];
            this.lastPoints = new bpetxq[3];
        }

        private void ReadSegmentCount(byte[] data)
        {
            if (this.remainingSegments == 0)
            {
                // A count of zero leaves no contour open, so following segments are skipped until
                // another count is read.
                this.remainingSegments = bpeuqg.cxjxkf(data, ref this.position);
                this.position += bpeusp.vskuhm(95);
                return;
            }

            // A count record inside an open contour is skipped and does not reset the count.
            this.position += bpeusp.vskuhm(52);
        }
    }
}

/*
 * Turns a binary block of path records into path text, scaling each coordinate to the bitmap size
 * given to the constructor. GetPathText resets all parse state, then walks the byte range one
 * record at a time. Length records set how many knots the current subpath has. Knot records append
 * either straight or curved segments to a shared StringBuilder. When the last knot of a subpath
 * has been read, the subpath is closed back to its first knot.
 */
using System.Globalization;
using System.Text;

namespace IronOcr.Extensions
{
    sealed class PathData
    {
        /// <summary>
        /// After its 2-byte type, each record carries 24 bytes. Unknown types and rejected records
        /// are skipped by exactly this amount, so reading stays aligned to record boundaries.
        /// </summary>
        private const int RecordDataLength = 24;
        /// <summary>
        /// A length record uses only 2 of its 24 bytes for the knot count; the rest is padding.
        /// </summary>
        private const int LengthRecordPadding = 22;
        private const int PointsPerRecord = 3;

        /// <summary>
        /// The bitmap size scales fractional coordinates up to pixels.
        /// </summary>
        private readonly int _bitmapWidth;
        private readonly int _bitmapHeight;

        private Point2d[] _workingPointData;
        private int _index;
        private bool _hasSubpathStarted;
        private StringBuilder _returnValue;
        /// <summary>
        /// Despite its name, holds how many knots are left in the current subpath; zero means no
        /// length record is active.
        /// </summary>
        private int _startOffset;
        /// <summary>
        /// Holds the three points of the previous knot, used to decide whether the next segment is
        /// straight.
        /// </summary>
        private Point2d[] _lastThreePoints;

        public PathData(int  bitmapWidth, int bitmapHeight)
        {
            _bitmapHeight = bitmapHeight;
            _bitmapWidth = bitmapWidth;
        }

       
        public string GetPathText(byte[] pathBinaryData, int offset, int length)
        {            
            LoadData(offset);
            // Records are read until the byte range from offset to offset+length is used up.
            while (_index < offset + length)
            {
                short recordType = PathDataHelpers.GetInt16(pathBinaryData, ref _index);
                switch (recordType)
                {
                    case 0:
                    case 3:
                        ParseSubpathLength(pathBinaryData);
                        break;

                    case 1:
                    case 2:
                    case 4:
                    case 5:
                        ParseKnot(pathBinaryData);
                        break;

                    default:
                        _index += RecordDataLength;
                        break;
                }
            }

            return _returnValue.ToString();
        }


        private void ParseSubpathLength(byte[] pathData)
        {
            // A second length record that arrives before all the knots of the previous subpath
            // have been read is skipped as a whole record.
            if (_startOffset != 0)
            {
                _index += RecordDataLength;
                // error in data
                return;
            }

            _startOffset = PathDataHelpers.GetInt16(pathData, ref _index);
            _index += LengthRecordPadding;
        }

        private void ParseKnot(byte[] tagpath)
        {
            // Knots that arrive with no active knot count are dropped.
            if (_startOffset == 0)
            {
                _index += RecordDataLength;
                // error in data
                return;
            }
            var Points = GetPoints(tagpath);

            if (!_hasSubpathStarted)
            {
                // The first knot opens the subpath at its middle point. Its points are also kept
                // in _workingPointData so that ParseClose can return to them.
                _returnValue.AppendFormat(CultureInfo.InvariantCulture, Evtalia.s_28670, Points[1].X, Points[1].Y);

                for (int i = 0; i < PointsPerRecord; i += 1)
                {
                    _workingPointData[i] = Points[i];
                    _lastThreePoints[i] = Points[i];
                }
            }
            else
            {
                // If the previous knot's last point equals its middle point, and this knot's first
                // point equals its middle point, both control points sit on anchors, so the
                // two-coordinate format is used. Otherwise the six-coordinate format, with both
                // control points, is used.
                if (_lastThreePoints[1].X == _lastThreePoints[2].X && _lastThreePoints[1].Y == _lastThreePoints[2].Y
                    && Points[0].X == Points[1].X && Points[0].Y == Points[1].Y)
                {
                    _returnValue.AppendFormat(CultureInfo.InvariantCulture, Evtalia.s_4861, Points[1].X, Points[1].Y);
                }
                else
                {
                    _returnValue.AppendFormat(CultureInfo.InvariantCulture, Evtalia.s_24920, _lastThreePoints[2].X, _lastThreePoints[2].Y, Points[0].X, Points[0].Y, Points[1].X, Points[1].Y);
                }

                for (int i = 0; i < PointsPerRecord; i += 1)
                {
                    _lastThreePoints[i] = Points[i];
                }
            }

            _hasSubpathStarted = true;
            // When the count reaches zero, the subpath is closed and the next knot starts a new
            // one.
            _startOffset -= 1;

            if (_startOffset == 0)
            {
                ParseClose();
                _hasSubpathStarted = false;
            }
        }

       
        private void ParseClose()
        {
            // Applies the same straight-or-curve test to the segment from the last knot back to
            // the first knot.
            if (_lastThreePoints[1].X == _lastThreePoints[2].X && _lastThreePoints[1].Y == _lastThreePoints[2].Y
                && _workingPointData[0].X == _workingPointData[1].X && _workingPointData[0].Y == _workingPointData[1].Y)
            {
                _returnValue.AppendFormat(CultureInfo.InvariantCulture, "", _workingPointData[1].X, _workingPointData[1].Y);
            }
            else
            {
                _returnValue.AppendFormat(CultureInfo.InvariantCulture, "", _lastThreePoints[2].X, _lastThreePoints[2].Y, _workingPointData[0].X, _workingPointData[0].Y, _workingPointData[1].X, _workingPointData[1].Y);
            }
        }

        
        private Point2d[] GetPoints(byte[] data)
        {
            Point2d[] returnValue = new Point2d[PointsPerRecord];
            
            for (int i = 0; i < PointsPerRecord; i++)
            {
                // vertical component first, then horizontal, both in 8.24 fixed point
                int localY = (int)PathDataHelpers.GetUInt32(data, ref _index);
                int localX = (int)PathDataHelpers.GetUInt32(data, ref _index);

                // Dividing by 4096 twice divides by 2^24, which turns 8.24 fixed point into a
                // fraction of the bitmap. For example, localX 8388608 (0.5) with width 200 gives X
                // = 100.
                returnValue[i] = new Point2d((double)localX * (double)_bitmapWidth / 4096.0 / 4096.0, (double)localY * (double)_bitmapHeight / 4096.0 / 4096.0);
            }

            return returnValue;
        }

        
        private void LoadData(int offset)
        {
            // Resets every piece of parse state, so each GetPathText call on the same instance
            // starts fresh.
            _index = offset;
            _returnValue = new StringBuilder();
            _hasSubpathStarted = false;
            _startOffset = 0;
            _workingPointData = new Point2d[PointsPerRecord];
            _lastThreePoints = new Point2d[PointsPerRecord];
        }
    }
    

}

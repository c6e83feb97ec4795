using EvtaLiaware.Drawing;
using System;
using System.Collections.Generic;
using System.Linq;
using static Iron.Ocr.Extensions.CandidatePoint;

namespace Iron.Ocr.Extensions
{
    #pragma warning disable
    /// <summary>
    /// A detected line segment, tagged as a vertical or horizontal grid line.
    /// </summary>
    internal class CandidatePoint
    {
        internal int X1;
        internal int Y1;
        internal int X2;
        internal int Y2;
        internal enum POS
        {
            vertical,
            horizontal
        };

        internal POS Position;
        /// <summary>
        /// The parameter order is x1, x2, y1, y2, not the order the fields are declared in.
        /// </summary>
        internal CandidatePoint(int x1, int x2, int y1, int y2, POS position)
        {
            X1 = x1;
            Y1 = y1;
            X2 = x2;
            Y2 = y2;
            Position = position;
        }
        /// <summary>
        /// The result is inverted from the usual segment test: true means the two segments do not
        /// meet, false means they cross or touch within delta.
        /// </summary>
        internal bool Intersect(Point point1, Point point2, double delta)
        {
            Point thisP1 = new Point(X1, Y1);
            Point thisP2 = new Point(X2, Y2);
            // Find the four orientations needed for 
            // general and special cases
            int o1 = orientation(thisP1, thisP2, point1);
            int o2 = orientation(thisP1, thisP2, point2);
            int o3 = orientation(point1, point2, thisP1);
            int o4 = orientation(point1, point2, thisP2);

            // General case 
            if (o1 != o2 && o3 != o4)
                return false;

            // Special Cases 

            // p1, q1 and p2 are colinear and 
            if (o1 == 0 && onSegment(thisP1, thisP2, point1, delta))
                return false;

            // p1, q1 and q2 are colinear and 
            if (o2 == 0 && onSegment(thisP1, thisP2, point2, delta))
                return false;

            // p2, q2 and p1 are colinear and 
            if (o3 == 0 && onSegment(point1, point2, thisP1, delta))
                return false;

            // p2, q2 and q1 are colinear and 
            if (o4 == 0 && onSegment(point1, point2, thisP2, delta))
                return false;

            return true; // Doesn't fall in any of the above cases 
        }

        // Given three colinear points p, q, r, the function checks if 
        // point q lies on line segment 'pr' 
        internal static bool onSegment(Point p, Point r, Point q, double lineWeight)
        {
            // The box is widened by lineWeight on every side, so near misses up to that distance
            // count as lying on the segment.
            double minX = Math.Min(p.X, r.X);
            double maxX = Math.Max(p.X, r.X);
            double minY = Math.Min(p.Y, r.Y);
            double maxY = Math.Max(p.Y, r.Y);
            if (q.X >= minX - lineWeight && q.X <= maxX + lineWeight &&
               q.Y >= minY - lineWeight && q.Y <= maxY + lineWeight)
                return true;
            return false;
        }

        // To find orientation of ordered triplet (p, q, r). 
        // The function returns following values 
        // 0 --> p, q and r are colinear 
        // 1 --> Clockwise 
        // 2 --> Counterclockwise 
        internal static int orientation(Point p, Point q, Point r)
        {
            // https://www.geeksforgeeks.org/orientation-3-ordered-points/
            int val = (int)((q.Y - p.Y) * (r.X - q.X) -
                    (q.X - p.X) * (r.Y - q.Y));

            if (val == 0) return 0;  // colinear 

            return (val > 0) ? 1 : 2; // clock or counterclock wise 
        }

        /// <summary>
        /// Groups candidates by flood fill: each cluster grows until no remaining candidate is
        /// linked to any member.
        /// </summary>
        internal static List<List<CandidatePoint>> DetermineClusters(IEnumerable<CandidatePoint> candidates)
        {
            HashSet<CandidatePoint> candidatesLeft = new HashSet<CandidatePoint>(candidates);
            List<List<CandidatePoint>> clusters = new List<List<CandidatePoint>>();

            while (candidatesLeft.Count > 0)
            {
                List<CandidatePoint> currentCluster = new List<CandidatePoint>();
                HashSet<CandidatePoint> toBeChecked = new HashSet<CandidatePoint>();

                // Each cluster is seeded from an arbitrary remaining candidate, since HashSet
                // order is unspecified.
                toBeChecked.Add(candidatesLeft.Pop());

                while (toBeChecked.Count > 0)
                {
                    CandidatePoint current = toBeChecked.Pop();
                    currentCluster.Add(current);
                    // Matches are removed from candidatesLeft as they are queued, so each
                    // candidate joins exactly one cluster.
                    toBeChecked.AddRange(candidatesLeft.PopIntersecting(current));
                }
                clusters.Add(currentCluster);
            }
            return clusters;
        }
    }
    internal static class CandidatePointExtensions
    {
        /// <summary>
        /// Throws on an empty set because First() has no element to return.
        /// </summary>
        public static T Pop<T>(this HashSet<T> hashSet)
        {
            T popResult = hashSet.First();
            hashSet.Remove(popResult);
            return popResult;
        }
        public static IEnumerable<CandidatePoint> PopIntersecting(this HashSet<CandidatePoint> hashSet, CandidatePoint candidate)
        {
            var results = hashSet
                .Where(c => !c.Intersect(new Point(candidate.X1, candidate.Y1), new Point(candidate.X2, candidate.Y2), 11))
                .ToList();
            hashSet.RemoveWhere(results);
            return results;
        }
        public static void RemoveWhere<T>(this HashSet<T> hashSet, IEnumerable<T> collection)
        {
            foreach (T item in collection)
            {
                hashSet.Remove(item);
            }
        }
        public static void AddRange<T>(this HashSet<T> hashSet, IEnumerable<T> collection)
        {
            foreach (var item in collection)
            {
                hashSet.Add(item);
            }
        }
    }
}

using System;
using System.Diagnostics.Contracts;
using System.Globalization;
using IronOcr.Extensions;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Represents a point that has floating-point precision using <code>System.Double</code> internally.
    /// </summary>
    internal struct Point : IEquatable<Point>
    {
        /// <summary>
        /// Constructs a new instance with the specified horizontal value.
        /// </summary>
        /// <param name="horizontal">The horizontal value of this instance.</param>
        public Point(double horizontal)
        {
            X = horizontal;
            Y = bpeusp.vskuhp(10);
        }

        /// <summary>
        /// Constructs a new instance with the specified values.
        /// </summary>
        /// <param name="horizontal">The horizontal value of this instance.</param>
        /// <param name="vertical">The vertical value of this instance.</param>
        public Point(double horizontal, double vertical)
        {
            X = horizontal;
            Y = vertical;
        }

        /// <summary>
        /// Gets the horizontal value of this point.
        /// </summary>
        public double X
        {
            [bpetpk]
            get;
        }
        /// <summary>
        /// Gets the vertical value of this point.
        /// </summary>
        public double Y
        {
            [bpetpk]
            get;
        }

        public static bool operator ==(Point left, Point right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(Point left, Point right)
        {
            return !Equals(left, right);
        }
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return bpeusp.vskuhm(2) != 0;
            if (obj.GetType() != typeof(Point)) return bpeusp.vskuhm(2) != 0;
            return Equals((Point)obj);
        }

        public bool Equals(Point other)
        {
            if (X == other.X) return Y == other.Y;
            return bpeusp.vskuhm(2) != 0;
        }

        public override int GetHashCode()
        {
            return X.GetHashCode() ^ Y.GetHashCode();
        }

        public override string ToString()
        {
            if (Y != bpeusp.vskuhp(10))
            {
                return string.Format(CultureInfo.InvariantCulture, bpeuss.vskuhw("", 57619), new object[] { X, Y });
            }
            return X.ToString(CultureInfo.InvariantCulture);
        }
    }
}

using System;
using System.Diagnostics.Contracts;
using System.Globalization;
using IronOcr.Extensions;

namespace IronOcr.Extensions {
    /// <summary>
    /// Represents a <see cref="Size"/> that has floating-point precision using System.Double internally.
    /// </summary>
    internal struct Size : IEquatable<Size> {
        private double width;
        private double height;

        /// <summary>
        /// Constructs a new instance with the specified values.
        /// </summary>
        /// <param name="both">Specifies the width and the height of this instance.</param>
        public Size(double both) : this() {
            Width = both;
            Height = both;
        }

        /// <summary>
        /// Constructs a new instance with the specified values.
        /// </summary>
        /// <param name="width">The width of this instance.</param>
        /// <param name="height">The height of this instance.</param>
        public Size(double width, double height) : this() {
            Width = width;
            Height = height;
        }

        /// <summary>
        /// Gets the width of this <see cref="Size"/>
        /// </summary>
        public double Width {
            [bpetpk]
            get { return width; }
            private set
            {
                width = value;
            }
        }
        /// <summary>
        /// Gets the height of this <see cref="Size"/>
        /// </summary>
        public double Height {
            [bpetpk]
            get { return height; }
            private set
            {
                height = value;
            }
        }

        public static bool operator ==(Size left, Size right) {
            return Equals(left, right);
        }

        public static bool operator !=(Size left, Size right) {
            return !Equals(left, right);
        }

        public override bool Equals(object obj) {
            if (ReferenceEquals(null, obj)) return bpeusp.vskuhm(2) != 0;
            if (obj.GetType() != typeof(Size)) return bpeusp.vskuhm(2) != 0;
            return Equals((Size)obj);
        }

        public bool Equals(Size other) {
            if (Width == other.Width) return Height == other.Height;
            return bpeusp.vskuhm(2) != 0;
        }

        public override int GetHashCode() {
            return Width.GetHashCode() ^ Height.GetHashCode();
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> representing the current instance, formatted using the invariant <see cref="CultureInfo"/>.
        /// </summary>
        /// <returns><see cref="System.String"/> representing this <see cref="Size"/>
        /// </returns>
        public override string ToString() {
            return string.Format(CultureInfo.InvariantCulture, bpeuss.vskuhw("", 63669), Width, Height);
        }

        private void Parse(string text) {
            var parsedWidth = default(double);
            var parsedHeight = default(double);
            var parts = text.Split(new[] { (char) bpeusp.vskuhm(1830) });
            bpetxx.lyhfgh(bpeuss.vskuhw("", 59230), (parts.Length > bpeusp.vskuhm(3)), bpeuss.vskuhw("", 57942));
            bpetxx.lyhffw(bpeuss.vskuhw("", 59230),
                double.TryParse(parts[bpeusp.vskuhm(2)], (NumberStyles) (bpeusp.vskuhm(2823)), CultureInfo.InvariantCulture, out parsedWidth), bpeuss.vskuhw("", 57942));
            if (parts.Length != bpeusp.vskuhm(3)) {
                parsedHeight = parsedWidth;
            } else {
                bpetxx.lyhffw(bpeuss.vskuhw("", 59230),
                    double.TryParse(parts[bpeusp.vskuhm(0)], (NumberStyles) (bpeusp.vskuhm(2823)), CultureInfo.InvariantCulture, out parsedHeight), bpeuss.vskuhw("", 57942));
            }
            Width = parsedWidth;
            Height = parsedHeight;
        }
    }
}

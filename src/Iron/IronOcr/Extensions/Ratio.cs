using System;
using System.Diagnostics.Contracts;
using System.Globalization;
using IronOcr.Extensions;

namespace IronOcr.Extensions {
    /// <summary>
    /// Represents a <see cref="Ratio"/> of two unsigned whole numbers.
    /// </summary>
    internal partial struct Ratio : IEquatable<Ratio> {
        /// <summary>
        /// Constructs a new instance with the specified value.
        /// </summary>
        /// <param name="double">The value of this instance.</param>
        public Ratio(double @double):this(@double, bpeusp.vskuhm(2) != 0){}

        /// <summary>
        /// Constructs a new instance with the specified width and a default height.
        /// </summary>
        /// <param name="both">The width of this instance.</param>
        public Ratio(uint both) : this(both, (uint) bpeusp.vskuhm(0)) { }

        /// <summary>
        /// Constructs a new instance with the specified values.
        /// </summary>
        /// <param name="width">The width of this instance.</param>
        /// <param name="height">The height of this instance.</param>
        public Ratio(uint width, uint height) : this(width, height, bpeusp.vskuhm(0) != 0) { }
        public Ratio(uint width, uint height, bool shouldImplyWhenPossible) {
            var ratio = new bpetxe(width, height, shouldImplyWhenPossible);
            Width = (uint) ratio.iaxfgy;
            Height = (uint) ratio.iaxfgx;
        }
        /// <summary>
        /// Gets the width of this <see cref="Ratio"/>
        /// </summary>
        public uint Width { [bpetpk] get; }
        /// <summary>
        /// Gets the height of this <see cref="Ratio"/>
        /// </summary>
        public uint Height { [bpetpk] get; }

        public static Ratio FromDouble(double hundredth) {
            return new Ratio(hundredth, bpeusp.vskuhm(2) != 0);
        }

        public static Ratio FromDouble(double hundredth, bool shouldImplyWhenPossible) {
            return new Ratio(hundredth, shouldImplyWhenPossible);
        }

        public static bool operator ==(Ratio left, Ratio right) {
            return Equals(left, right);
        }

        public static bool operator !=(Ratio left, Ratio right) {
            return !Equals(left, right);
        }

        public override bool Equals(object obj) {
            if (obj is Ratio) return Equals((Ratio)obj);
            return bpeusp.vskuhm(2) != 0;
        }

        public bool Equals(Ratio other) {
            var left = new bpetxe(Width,Height);
            var right = new bpetxe(other.Width,other.Height);
            return left.Equals(right);
        }

        public override int GetHashCode() {
            var ratio = new bpetxe(Width, Height);
            return ratio.GetHashCode();
        }

        public double ToDouble() {
            return ((double)Width) / Height;
        }

        public override string ToString() {
            return ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns a formatted <see cref="System.String"/> representing the current instance.
        /// </summary>
        public string ToString(IFormatProvider provider) {
            return (new bpetxe(Width,Height)).hmojwv(provider);
        }
    }
}

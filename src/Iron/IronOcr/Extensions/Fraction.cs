/*
 * Fraction stores an integer numerator and denominator that bpetxe works out. Each constructor
 * hands its inputs and a flag to bpetxe, then copies iaxfgy into Numerator and iaxfgx into
 * Denominator. Equality, hashing and formatting rebuild a bpetxe from the stored pair and defer to
 * it, so two fractions compare the way bpetxe compares them rather than field by field. The
 * FromDouble overloads only forward to the double constructor.
 */
using System;
using System.Diagnostics.Contracts;
using System.Globalization;
using IronOcr.Extensions;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Represents a Fraction. See https://en.wikipedia.org/wiki/Fraction
    /// </summary>
    internal struct Fraction : IEquatable<Fraction>
    {
        public Fraction(double @double) : this(@double, bpeusp.vskuhm(2) != 0) {
        }

        public Fraction(double @double, bool shouldImplyFractionalIfPossible) {
            var ratio = new bpetxe(@double, shouldImplyFractionalIfPossible);
            Numerator = (int) ratio.iaxfgy;
            Denominator = (int) ratio.iaxfgx;
        }

        /// <summary>
        /// Constructs a new instance with the specified numerator and a default denominator.
        /// </summary>
        /// <param name="numerator">The numerator of this instance.</param>
        public Fraction(int numerator): this(numerator, bpeusp.vskuhm(0)) { }

        /// <summary>
        /// Constructs a new instance with the specified values.
        /// </summary>
        /// <param name="width">The numerator of this instance.</param>
        /// <param name="height">The denominator of this instance.</param>
        public Fraction(int width, int height):this(width, height, bpeusp.vskuhm(0) != 0){}

        public Fraction(int width, int height, bool shouldImplyWhenPossible) {
            var ratio = new bpetxe(width, height, shouldImplyWhenPossible);
            Numerator = (int)ratio.iaxfgy;
            Denominator = (int)ratio.iaxfgx;
        }

        public int Numerator
        {
            [bpetpk]
            get;
        }
        public int Denominator
        {
            [bpetpk]
            get;
        }

        public static Fraction FromDouble(double @percent)
        {
            return new Fraction(@percent, bpeusp.vskuhm(2) != 0);
        }

        public static Fraction FromDouble(double @percent, bool shouldImplyWhenPossible)
        {
            return new Fraction(@percent, shouldImplyWhenPossible);
        }

        public static bool operator ==(Fraction left, Fraction right)
        {
            // Because Fraction is a struct, the static object.Equals call boxes both values and
            // then calls the Equals(object) override, which ends in Equals(Fraction).
            return Equals(left, right);
        }

        public static bool operator !=(Fraction left, Fraction right)
        {
            return !Equals(left, right);
        }

        public override bool Equals(object obj)
        {
            // A null or non-Fraction argument fails the pattern test and falls through to the
            // constant result below.
            if (obj is Fraction) return Equals((Fraction) obj);
            return bpeusp.vskuhm(2) != 0;
        }

        public bool Equals(Fraction other)
        {
            // Both sides are rebuilt the same way, so the comparison depends on bpetxe's Equals
            // and not on the raw Numerator and Denominator values.
            var left = new bpetxe(Numerator,Denominator);
            var right = new bpetxe(other.Numerator,other.Denominator);
            return left.Equals(right);
        }

        public override int GetHashCode()
        {
            // The hash is built through the same bpetxe construction as Equals, so fractions that
            // bpetxe treats as equal get their hash from the same type.
            var ratio = new bpetxe(Numerator, Denominator);
            return ratio.GetHashCode();
        }

        public double ToDouble()
        {
            // The numerator is cast to double first, so a zero denominator does not throw. For
            // example, 1/0 gives positive infinity and 0/0 gives NaN.
            return ((double)Numerator) / Denominator;
        }

        public override string ToString()
        {
            return ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns a formatted <see cref="System.String"/> representing the current instance.
        /// </summary>
        public string ToString(IFormatProvider formatProvider)
        {
            // The provider passes straight to hmojwv, and the parameterless ToString supplies the
            // invariant culture.
            return (new bpetxe(Numerator, Denominator)).hmojwv(formatProvider);
        }
    }
}

/*
 * Holds XML content as bytes and provides two small value types alongside it. XmlValue serialises
 * navigators and XDocuments into a byte array that it hands to its base through ivpyds, and every
 * read path goes back through CreateReader over the bytes returned by srgdbb. Ratio stores a
 * fraction as two longs, uses 0/0, 1/0 and -1/0 for NaN and the two infinities, and reduces values
 * by their greatest common divisor. MeasuredPair keeps an X/Y pair tagged with a safqou unit and
 * converts between safqni and safqnf by scaling with UnitFactor.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Xml.Schema;


namespace IronOcr.Extensions
{
    internal sealed class XmlValue : safquq, safqux, safqup, IEquatable<safqup>
    {
        /// <summary>
        /// Trailing zero bytes are stripped before the base sees the array (see TrimTrailingZeros).
        /// </summary>
        public XmlValue(byte[] bytes)
            : base(nameof(XmlValue), TrimTrailingZeros(bytes))
        {
        }

        public XmlValue(IXPathNavigable navigable)
            : base(nameof(XmlValue))
        {
            safqwk.yhdoij(nameof(XmlValue), navigable);

            using (var stream = new MemoryStream())
            using (var writer = XmlWriter.Create(stream))
            {
                // A fresh navigator starts at the root, so WriteSubtree captures the whole content
                // rather than one branch.
                navigable.CreateNavigator().WriteSubtree(writer);
                // Flush must come before ToArray because XmlWriter buffers its output, and the
                // captured bytes could otherwise be incomplete.
                writer.Flush();
                ivpyds(stream.ToArray());
            }
        }

        public XmlValue(XDocument document)
            : base(nameof(XmlValue))
        {
            safqwk.yhdoij(nameof(XmlValue), document);

            using (var stream = new MemoryStream())
            using (var writer = XmlWriter.Create(stream))
            {
                // Follows the same write, flush, then copy order as the navigator constructor.
                document.WriteTo(writer);
                writer.Flush();
                ivpyds(stream.ToArray());
            }
        }

        public XmlValue(Stream stream)
            : base(nameof(XmlValue), stream)
        {
        }

        public XmlValue(string text)
            : base(nameof(XmlValue), text)
        {
        }

        public static XmlValue Create(IXPathNavigable navigable) =>
            new XmlValue(navigable);

        public static XmlValue Create(XDocument document) =>
            new XmlValue(document);

        /// <summary>
        /// Each call wraps the stored bytes in a new MemoryStream, so readers returned by separate
        /// calls do not share a position.
        /// </summary>
        public XmlReader CreateReader()
        {
            var bytes = srgdbb();
            var stream = new MemoryStream(bytes, 0, bytes.Length);
            var settings = safqsc.eypqjf();
            // CloseInput makes disposing the reader also dispose its memory stream, so the caller
            // only has to dispose the returned reader.
            settings.CloseInput = true;
            return XmlReader.Create(stream, settings);
        }

        public IXPathNavigable CreateNavigable()
        {
            using (var reader = CreateReader())
            {
                // The reader is disposed only after Load finishes, so the returned navigator works
                // from the loaded document and no longer needs the stream.
                var document = safqsc.qks();
                document.Load(reader);
                return document.CreateNavigator();
            }
        }

        public XDocument ToXDocument()
        {
            using (var reader = CreateReader())
            {
                return XDocument.Load(reader);
            }
        }

        /// <summary>
        /// Drops trailing zero bytes but never shortens the array below two bytes, because the loop
        /// stops once length reaches 2. A five-byte array ending in two zeros comes back as a new
        /// three-byte copy, while an array with no trailing zero is returned as the same instance
        /// without copying.
        /// </summary>
        static byte[] TrimTrailingZeros(byte[] bytes)
        {
            safqwk.yhdoij(nameof(bytes), bytes);
            var length = bytes.Length;
            while (length > 2 && bytes[length - 1] == 0)
                length = length - 1;

            if (length == bytes.Length)
                return bytes;

            var trimmed = new byte[length];
            Buffer.BlockCopy(bytes, 0, trimmed, 0, length);
            return trimmed;
        }
    }

    /// <summary>
    /// Represents a ratio of two 64-bit integers.
    /// </summary>
    internal struct Ratio : IEquatable<Ratio>
    {

        private long numerator;

        private long denominator;

        public Ratio(long numerator, long denominator)
            : this(numerator, denominator, normalise: false)
        {
        }

        /// <summary>
        /// Without normalise the values are stored exactly as given, so 2/4 stays 2/4.
        /// </summary>
        public Ratio(long numerator, long denominator, bool normalise)
            : this()
        {
            Numerator = numerator;
            Denominator = denominator;
            if (normalise)
                Normalise();
        }

        /// <summary>
        /// Finds a fraction by searching upward: the numerator grows while the approximation is too
        /// small, and on overshoot the denominator grows and the numerator is reset to
        /// absoluteValue times the new denominator, truncated. For 1.5 the steps are 1/1, then 2/1,
        /// then denominator 2 with numerator 3, giving 3/2 and stopping. precise selects which
        /// tolerance from safrrc.qtt is used.
        /// </summary>
        public Ratio(double value, bool precise)
            : this()
        {
            if (double.IsNaN(value))
            {
                Denominator = Numerator = 0;
                return;
            }

            if (double.IsPositiveInfinity(value))
            {
                Numerator = 1;
                Denominator = 0;
                return;
            }

            if (double.IsNegativeInfinity(value))
            {
                Numerator = -1;
                Denominator = 0;
                return;
            }

            Numerator = 1;
            // The search runs on the absolute value, and the sign is put back on the numerator
            // once the loop ends.
            var absoluteValue = Math.Abs(value);
            Denominator = 1;
            var epsilon = precise ? safrrc.qtt(71) : safrrc.qtt(93);
            var approximation = (double)Numerator / Denominator;
            while (Math.Abs(approximation - absoluteValue) > epsilon)
            {
                if (approximation < absoluteValue)
                {
                    ++Numerator;
                } else {
                    ++Denominator;
                    Numerator = (int)(absoluteValue * Denominator);
                }
                approximation = (double)Numerator / Denominator;
            }

            if (value < 0)
                Numerator *= -1;

            Normalise();
        }

        public long Numerator
        {
            [safqnx]
            get => numerator;
            private set => numerator = value;
        }

        public long Denominator
        {
            [safqnx]
            get => denominator;
            private set => denominator = value;
        }

        private bool IsNaN => Denominator == 0 && Numerator == 0;

        private bool IsInteger => Denominator == 1;

        private bool IsNegativeInfinity => Denominator == 0 && Numerator == -1;

        private bool IsPositiveInfinity => Denominator == 0 && Numerator == 1;

        private bool IsZero => Denominator == 1 && Numerator == 0;

        public override bool Equals(object obj)
        {
            if (!(obj is Ratio))
                return false;

            return Equals((Ratio) obj);
        }

        /// <summary>
        /// Equal denominators compare numerators directly; otherwise cross-multiplication decides,
        /// so 1/2 equals 2/4 because 1*4 == 2*2. The 0/0 branches are needed because
        /// cross-multiplying 0/0 with any value gives 0 == 0, which would make NaN equal to
        /// everything.
        /// </summary>
        public bool Equals(Ratio other)
        {
            if (Denominator == other.Denominator)
                return Numerator == other.Numerator;

            if (Numerator == 0 && Denominator == 0)
                return other.Numerator == 0 && other.Denominator == 0;

            if (other.Numerator == 0 && other.Denominator == 0)
                return Numerator == 0 && Denominator == 0;

            return Numerator * other.Denominator == Denominator * other.Numerator;
        }

        public override int GetHashCode()
        {
            return (Numerator * safrrc.hkaley(2351) ^ Denominator).GetHashCode();
        }

        /// <summary>
        /// The special forms are tested before IsInteger, so 0/0, 1/0, -1/0 and 0/1 print as
        /// symbols; any other value with denominator 1 prints as a single number, and the rest as
        /// "n / d", all using provider.
        /// </summary>
        public string ToString(IFormatProvider provider)
        {
            if (IsNaN)
                return "NaN";
            if (IsPositiveInfinity)
                return "∞";
            if (IsNegativeInfinity)
                return "-∞";
            if (IsZero)
                return "0";

            if (IsInteger)
                return Numerator.ToString(provider);

            var builder = new StringBuilder();
            builder.Append(Numerator.ToString(provider));
            builder.Append(" / ");
            builder.Append(Denominator.ToString(provider));
            return builder.ToString();
        }

        /// <summary>
        /// Euclid's algorithm by recursion; Normalise passes absolute values, so remainders stay
        /// non-negative. For 4 and 6 it runs gcd(6,4), gcd(4,2), gcd(2,0) and returns 2.
        /// </summary>
        private static long GreatestCommonDivisor(long first, long second)
        {
            return second == 0 ? first : GreatestCommonDivisor(second, first % second);
        }

        /// <summary>
        /// Leaves the special forms and integers untouched and turns any 0/n into 0/1 before
        /// reducing.
        /// </summary>
        private void Normalise()
        {
            if (IsNaN)
                return;

            if (IsNegativeInfinity)
                return;

            if (IsPositiveInfinity)
                return;

            if (IsInteger)
                return;

            if (IsZero)
                return;

            if (Numerator == 0)
            {
                Denominator = 1;
                return;
            }
            if (Numerator == Denominator)
            {
                Numerator = 1;
                Denominator = 1;
            }

            // The divisor comes from absolute values, so the numerator keeps its sign: -4/6
            // becomes -2/3.
            var divisor = GreatestCommonDivisor(Math.Abs(Numerator), Math.Abs(Denominator));

            if (divisor <= 1)
                return;

            Numerator /= divisor;
            Denominator /= divisor;
        }       
    }

    internal sealed partial class MeasuredPair : IEquatable<MeasuredPair>
    {
        private safqou unit;
        private double x;
        private double y;

        /// <summary>
        /// Uses the same value for both axes with the unit safqnf.
        /// </summary>
        public MeasuredPair(double value)
            : this(value, value)
        {
        }

        public MeasuredPair(double value, safqou unit)
            : this(value, value, unit)
        {
        }

        public MeasuredPair(double x, double y)
            : this(x, y, safqou.safqnf)
        {
        }
        public MeasuredPair(double x, double y, safqou unit)
        {
            X = x;
            Unit = unit;
            Y = y;
        }

        /// <summary>
        /// All field setup for this constructor is done by fmjbyw.
        /// </summary>
        public MeasuredPair(string text) => fmjbyw(text);

        public safqou Unit
        {
            get => unit;
            private set => unit = value;
        }

        public double X
        {
            get => x;
            private set => x = value;
        }

        public double Y
        {
            get => y;
            private set => y = value;
        }

        /// <summary>
        /// Scale factor applied between safqni and safqnf values.
        /// </summary>
        private static double UnitFactor => safrrc.qtt(94);

        /// <summary>
        /// A matching unit, or the default on either side, only relabels without scaling. safqni to
        /// safqnf multiplies by UnitFactor; every other pair of differing non-default units divides
        /// by it.
        /// </summary>
        public MeasuredPair ConvertTo(safqou target)
        {
            if (Unit == target || Unit == default(safqou) || target == default(safqou))
                return new MeasuredPair(X, Y, target);

            if (Unit == safqou.safqni && target == safqou.safqnf)
                return new MeasuredPair(X * UnitFactor, Y * UnitFactor, target);

            return new MeasuredPair(X / UnitFactor, Y / UnitFactor, target);
        }

        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != typeof(MeasuredPair))
                return false;

            return Equals((MeasuredPair) obj);
        }

        /// <summary>
        /// X and Y are compared with exact double equality, with no tolerance.
        /// </summary>
        public bool Equals(MeasuredPair other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(this, other))
                return true;

            if (X != other.X)
                return false;

            if (Y != other.Y)
                return false;

            return Unit == other.Unit;
        }

        public override int GetHashCode() =>
            X.GetHashCode() ^ Y.GetHashCode() ^ Unit.GetHashCode();

        public override string ToString() =>
            ToString(Unit);

        /// <summary>
        /// Unlike ConvertTo, a default source Unit is still scaled; only a matching or default
        /// target skips scaling.
        /// </summary>
        public string ToString(safqou target)
        {
            if (Unit == target || target == default(safqou))
                return Format(X, Y, target);

            if (Unit == safqou.safqni && target == safqou.safqnf)
                return Format(X * UnitFactor, Y * UnitFactor, target);

            return Format(X / UnitFactor, Y / UnitFactor, target);
        }

        /// <summary>
        /// Invariant culture keeps the decimal separator as '.', and a unit label is appended only
        /// for safqnf and safqni.
        /// </summary>
        static string Format(double x, double y, safqou unit)
        {
            var text = string.Format(CultureInfo.InvariantCulture, "({0}, {1})", x, y);
            switch (unit)
            {
                case safqou.safqnf:
                    return text + " (compensated)";

                case safqou.safqni:
                    return text + " (uncompensated)";

                default:
                    return text;
            }
        }
    }
}

/*
 * Generates random identifiers made of a prefix followed by random bytes rendered as hex, decimal
 * or Base32, then cut to a fixed total length. CreateId fills a buffer of Length/2+1 bytes,
 * appends its text after the prefix, and returns the first Length characters. The prefix therefore
 * counts toward the length.
 */
namespace Babel.Licensing {
    using System;
    using System.Text;
    internal sealed class IdGenerator {
        private string prefix;
        private int length;
        private lo rng;
        private IdFormat format;
        public string Prefix {
            get { return prefix; }
            set {
                if (value == null)
                    throw new ArgumentNullException("value");
                this.prefix = value;
            }
        }
        public int Length {
            get { return length; }
            set {
                if (value <= 0)
                    throw new ArgumentOutOfRangeException("value", "Value must be greater than zero.");
                this.length = value;
            }
        }
        public IdFormat Format {
            get { return this.format; }
            set { this.format = value; }
        }
        public IdGenerator(string prefix, int length) {
            if (prefix == null)
                throw new ArgumentNullException("prefix");
            if (length <= 0)
                throw new ArgumentOutOfRangeException("length");
            this.Prefix = prefix;
            this.Length = length;
            this.rng = new lo();
            this.Format = IdFormat.Hex;
        }
        public IdGenerator(string prefix)
            : this(prefix, 8) { }
        public IdGenerator()
            : this("00000") { }
        public static string Create(string prefix, int length) {
            return new IdGenerator(prefix, length).CreateId();
        }
        public string CreateId() {
            // For hex, each byte gives two characters, so Length 8 draws 5 bytes and produces 10
            // hex characters before trimming.
            byte[] buffer = new byte[this.length / 2 + 1];
            this.rng.NextBytes(buffer);
            StringBuilder sb = new StringBuilder();
            sb.Append(this.prefix);
            switch (this.format) {
                case IdFormat.Hex:
                    sb.Append(ToString(buffer));
                    break;
                case IdFormat.Decimal:
                    sb.Append(ToDecimalString(buffer));
                    break;
                case IdFormat.Base32:
                    Base32Encoding encoder = new Base32Encoding();
                    sb.Append(encoder.Encode(buffer));
                    break;
                default:
                    throw new NotSupportedException("IdFormat");
            }
            // The cut includes the prefix: with prefix "00000" and Length 8, only 3 random
            // characters remain, and a prefix of Length or more leaves none. If the built text is
            // shorter than Length, ToString throws ArgumentOutOfRangeException.
            return sb.ToString(0, this.length);
        }
        private static string ToString(byte[] bytes) {
            int i;
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            for (i = 0; i != bytes.Length; i++)
                sb.AppendFormat("{0:x2}", bytes[i]);
            return sb.ToString();
        }
        private static string ToDecimalString(byte[] bytes) {
            int i;
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            for (i = 0; i != bytes.Length; i++)
                sb.AppendFormat("{0:00}", bytes[i]);
            return sb.ToString();
        }
    }
}

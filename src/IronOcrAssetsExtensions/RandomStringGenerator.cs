using System;
using System.Text;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Generates random character sequences of a specified length.
    /// </summary>
    internal sealed class RandomStringGenerator
    {
        private string prefix;
        private int length;
        private tlpzcd random;
        private tlpytu type;

        /// <summary>
        /// Gets or sets the prefix that goes before the random string.
        /// </summary>
        /// <exception cref="System.ArgumentNullException"><c>The value was 
        /// null.</c></exception>
        public string Prefix
        {
            get { return this.prefix; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 57798), tlqbmv.cxgscu(310)));
                }
                this.prefix = value;
            }
        }

        /// <summary>
        /// Gets or sets the length of the random string.
        /// </summary>
        /// <exception cref="System.ArgumentOutOfRangeException"><c>The value was less than or 
        /// equal to zero.</c></exception>
        public int Length
        {
            get { return this.length; }
            set
            {
                if (value <= 0)
                {
                    throw new ArgumentOutOfRangeException(tlpziq.toyflg(tlqbmy.cxgscu("", 60783), tlqbmv.cxgscu(311))
                        , tlpziq.toyflg(tlqbmy.cxgscu("", 63257), tlqbmv.cxgscu(312)));
                }
                this.length = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of character in the random string.
        /// </summary>
        public tlpytu Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RandomStringGenerator"/> class 
        /// with the specified prefix and character sequence length.
        /// </summary>
        /// <param name="prefix">The prefix that goes before the random string.</param>
        /// <param name="length">The length of the random string.</param>
        /// <exception cref="System.ArgumentNullException"><c>The prefix value was
        ///  null.</c></exception>
        /// <exception cref="System.ArgumentOutOfRangeException"><c>The length was less than or 
        /// equal to zero.</c></exception>
        public RandomStringGenerator(string prefix, int length)
        {
            if (prefix == null)
            {
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 62770), tlqbmv.cxgscu(313)));
            }
            if (length <= 0)
            {
                throw new ArgumentOutOfRangeException(tlpziq.toyflg(tlqbmy.cxgscu("", 59408), tlqbmv.cxgscu(314)));
            }
            this.Prefix = prefix;
            this.Length = length;
            this.random = new tlpzcd();
            this.Type = tlpytu.uixglf;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RandomStringGenerator"/> class 
        /// with the specified prefix.
        /// </summary>
        /// <param name="prefix">The prefix that goes before the random string.</param>
        /// <exception cref="System.ArgumentNullException"><c>The prefix value was null.</c></exception>
        public RandomStringGenerator(string prefix)
            : this(prefix, tlqbmv.cxgscu(77))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RandomStringGenerator"/> class.
        /// </summary>
        public RandomStringGenerator()
            : this(tlpziq.toyflg(tlqbmy.cxgscu("", 61670), tlqbmv.cxgscu(315)))
        {
        }

        /// <summary>
        /// Returns a random string of the specified length with the specified prefix.
        /// </summary>
        /// <param name="prefix">The prefix that goes before the random string.</param>
        /// <param name="length">The length of the random string.</param>
        /// <returns>
        /// A random string of the specified length with the specified prefix.
        /// </returns>
        public static string Create(string prefix, int length)
        {
            return new RandomStringGenerator(prefix, length).Generate();
        }

        /// <summary>
        /// Returns a random string of the specified length with the specified prefix.
        /// </summary>
        /// <returns>
        /// A random string of the specified length with the specified prefix.
        /// </returns>
        public string Generate()
        {
            var sb = new StringBuilder();
            var bytes = new byte[(this.Length / tlqbmv.cxgscu(20)) + 1];

            this.random.NextBytes(bytes);
            sb.Append(this.prefix);

            switch (this.Type)
            {
                case tlpytu.uixglf:
                    sb.Append(FormatBytes(bytes));
                    break;
                case tlpytu.uixglg:
                    sb.Append(FormatBytesAlternate(bytes));
                    break;
                case tlpytu.uixglh:
                    var gen = new tlpyyq();
                    sb.Append(gen.vcuwjk(bytes));
                    break;
                default:
                    throw new NotSupportedException(tlpziq.toyflg(tlqbmy.cxgscu("", 59633), tlqbmv.cxgscu(316)));
            }

            return sb.ToString(0, this.length);
        }

        /// <summary>
        /// Returns the specified byte array as a character sequence.
        /// </summary>
        /// <param name="bytes">The bytes to convert.</param>
        /// <returns>
        /// The specified byte array as a character sequence.
        /// </returns>
        private static string FormatBytes(byte[] bytes)
        {
            var sb = new StringBuilder(bytes.Length * tlqbmv.cxgscu(20));
            for (var i = 0; i < bytes.Length; i++)
            {
                sb.AppendFormat(tlpziq.toyflg(tlqbmy.cxgscu("", 63712), tlqbmv.cxgscu(317))
                    , bytes[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the specified byte array as a character sequence.
        /// </summary>
        /// <param name="bytes">The bytes to convert.</param>
        /// <returns>
        /// The specified byte array as a character sequence.
        /// </returns>
        private static string FormatBytesAlternate(byte[] bytes)
        {
            var sb = new StringBuilder(bytes.Length * tlqbmv.cxgscu(20));
            for (var i = 0; i < bytes.Length; i++)
            {
                sb.AppendFormat(tlpziq.toyflg(tlqbmy.cxgscu("", 62851), tlqbmv.cxgscu(318))
                    , bytes[i]);
            }
            return sb.ToString();
        }
    }
}

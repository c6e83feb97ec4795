/*
 * Builds random strings from a prefix followed by cryptographically random bytes, encoded as
 * space-padded decimals, 0x-prefixed hex, or through Base32Encoder. The result is cut to Length
 * characters, and the prefix counts toward that total. Also re-wraps text by removing its newlines
 * and inserting a newline after every fixed number of characters.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Each instance owns one cryptographic generator, and every Generate call on that instance
    /// reuses it.
    /// </summary>
    internal sealed class RandomString
    {
        private string _prefix;
        private int _length;
        private RandomNumberGenerator rng;
        private RandomStringType type;

        public string Prefix
        {
            get
            {
                return _prefix;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("prefix");
                }
                _prefix = value;
            }
        }

        public int Length
        {
            get
            {
                return _length;
            }
            set
            {
                if (value <= 0)
                {
                    throw new ArgumentOutOfRangeException("length", "The length parameter must not be less than 2");
                }

                _length = value;
            }
        }

        public RandomStringType StringType
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        public RandomString(string prefix, int length)
        {
            if (prefix == null)
            {
                throw new ArgumentNullException("prefix");
            }
            if (length < 1)
            {
                throw new ArgumentOutOfRangeException("length");
            }

            Prefix = prefix;
            Length = length;
            // New instances start in Numeric mode, so StringType must be set before Generate to
            // get a different encoding.
            type = RandomStringType.Numeric;
            rng = new RNGCryptoServiceProvider();
        }

        /// <summary>
        ///  Create an instance specifying the prefix
        /// </summary>
        /// <param name="prefix"></param>
        public RandomString(string prefix) : this(prefix, 9) { }

        /// <summary>
        ///  Create an instance with the default prefix and the default
        ///  length of 9.
        /// </summary>
        public RandomString() : this("") { }

        /// <summary>
        /// The throwaway instance keeps the default Numeric type, so this helper always returns
        /// decimal-formatted output.
        /// </summary>
        public static string Create(string prefix, int length)
        {
            return new RandomString(prefix, length).Generate();
        }

        /// <summary>
        /// Generate a random string
        /// </summary>
        /// <returns>Returns the generated random string</returns>
        public string Generate()
        {
            StringBuilder Builder = new StringBuilder();

            // One random byte is drawn per requested character, and Numeric and hex turn each byte
            // into 3 or 4 characters.
            byte[] randomBytes = new byte[Length];

            Builder.Append(Prefix);
            rng.GetBytes(randomBytes);

            switch (type)
            {
                case RandomStringType.Numeric:
                    Builder.Append(ByteToLongString(randomBytes));
                    break;
                case RandomStringType.AlphaNumericHex:
                    Builder.Append(ByteToAlphaHexString(randomBytes));
                    break;
                case RandomStringType.AlphaNumericRFC3548:
                    Base32Encoder encoder = new Base32Encoder();
                    Builder.Append(encoder.Encode(randomBytes));
                    break;

                default:
                    throw new NotSupportedException("The given string type in not supported");
            }

            // The cut counts the prefix, so prefix "ab" with Length 5 in Numeric mode and a first
            // byte of 7 gives "ab" plus two spaces and "7". A prefix longer than Length is itself
            // truncated.
            return Builder.ToString(0, Length);
        }

        private static string ByteToLongString(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                sb.AppendFormat("{0,3}", b);
            return sb.ToString();
        }

        private static string ByteToAlphaHexString(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                sb.AppendFormat("0x{0:X2}", b);
            return sb.ToString();
        }
    }

    internal static class StringExtensions
    {
        public static string Wrap(string str, int length)
        {
            int read, max;

            if (!(str != null))
            {
                throw new ArgumentNullException("str");
            }

            if (length < 0)
            {
                throw new ArgumentOutOfRangeException("length");
            }

            // Only '\n' is stripped, so any '\r' characters remain and count toward line widths.
            string[] split = str.Split('\n');
            str = String.Join(String.Empty, split);

            // A width of zero means no wrapping and returns the text with its newlines removed.
            if (length == 0)
            {
                return str;
            }

            StringBuilder sb = new StringBuilder();
            max = str.Length;
            // Each pass takes up to length characters and puts a newline before every chunk except
            // the first. For example, "abcdefg" with length 3 gives "abc\ndef\ng".
            for (read = 0; read < max; read += length)
            {
                if (read != 0)
                    sb.Append('\n');

                if ((read + length) < max)
                {
                    sb.Append(str.Substring(read, length));
                }
                else
                {
                    sb.Append(str.Substring(read, max - read));
                }
            }
            return sb.ToString();
        }
    }
}

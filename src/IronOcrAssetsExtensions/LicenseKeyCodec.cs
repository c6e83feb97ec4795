/*
 * Builds and checks license keys made of characters from a shared alphabet. Encode writes symbols
 * derived from the seed bytes, then the value masked by a check value taken from those symbols,
 * then each tag, then five check symbols taken from a hash of everything before them. DecodeValue
 * and DecodeTags read these fields back by fixed position after removing separators. IsValid
 * rebuilds the same hash buffer from a key and compares the seed symbols and the check symbols.
 * ComputeHash separately salts, hashes and XORs chosen properties of a source object.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace IronOcr.Assets.Extensions
{
    internal static class LicenseKeyCodec
    {
        /// <summary>
        /// Alphabet and MixTable must match between Encode, IsValid and both decoders, because keys
        /// are only read by symbol position and index in this alphabet.
        /// </summary>
        private static readonly string Alphabet = tlpyzq.lviafb;
        private static readonly int[] MixTable = tlpza.lqqwah;

        /// <summary>
        /// Encode, IsValid and the decoders agree on the key layout: seed symbols, then a
        /// fixed-width value field, then fixed-width tag fields, then five check symbols.
        /// </summary>
        public static string Encode(int value, byte[] seed, byte[] tags)
        {
            var mixLength = MixTable.Length;
            var alphabetLength = Alphabet.Length;
            StringBuilder builder = new StringBuilder();
            // A null tags array is treated as no tags, so the buffer and the hash cover only the
            // seed and the value.
            if (tags == null)
                tags = new byte[tlqbmv.cxgscu(1)];
            // The buffer holds one byte per seed symbol, the value field and the raw tag bytes,
            // and is hashed once it is filled.
            byte[] buffer = new byte[seed.Length + tlqbmv.cxgscu(18) + tags.Length];
            int position;
            for (position = tlqbmv.cxgscu(1); position < seed.Length; position += tlqbmv.cxgscu(0))
            {
                int current = seed[position];
                int mix = MixTable[current % mixLength];
                // In C#, & binds tighter than ^, so each part XORs the seed byte with one masked,
                // shifted slice of its mix entry.
                int part0 = current ^ mix & tlqbmv.cxgscu(154);
                int part1 = current ^ mix >> tlqbmv.cxgscu(77) & tlqbmv.cxgscu(154);
                int part2 = current ^ mix >> tlqbmv.cxgscu(122) & tlqbmv.cxgscu(154);
                int part3 = current ^ mix >> tlqbmv.cxgscu(156) & tlqbmv.cxgscu(154);
                // The cast to byte keeps the combined parts in byte range before the modulo, so
                // index always falls inside Alphabet.
                int index = (byte)((part0 | part1) ^ (part2 | part3)) % alphabetLength;
                char symbol = Alphabet[index];
                // The buffer stores the masked symbol, not the seed byte, so IsValid can rebuild
                // it from the key text alone.
                buffer[position] = (byte)(symbol & tlqbmv.cxgscu(154));
                builder.Append(symbol);
            }
            // The check value comes from the first seed symbols in the buffer, and DecodeValue
            // rebuilds it from the first key characters, so both sides must use the same mask.
            var checkValue = BitConverter.ToInt32(buffer, tlqbmv.cxgscu(1)) & tlqbmv.cxgscu(861);
            // Left padding with the alphabet's first symbol gives the value field a fixed width,
            // so later fields start at known offsets.
            var encodedValue = tlpyyr.lmeirt(value ^ checkValue, Alphabet).PadLeft(tlqbmv.cxgscu(18), Alphabet[tlqbmv.cxgscu(1)]);
            for (var i = tlqbmv.cxgscu(1); i < tlqbmv.cxgscu(18); i += tlqbmv.cxgscu(0))
            {
                var symbol = encodedValue[i];
                // position still holds the seed length from the first loop, so the value bytes
                // follow the seed symbols directly.
                buffer[position + i] = (byte)(symbol & tlqbmv.cxgscu(154));
                builder.Append(symbol);
            }
            for (var i = tlqbmv.cxgscu(1); i < tags.Length; i += tlqbmv.cxgscu(0))
            {
                byte tag = tags[i];
                // Each tag is padded to a fixed width, so DecodeTags can split the tag text by
                // that width.
                var encodedTag = tlpyyr.lmeirt(tag, Alphabet).PadLeft(tlqbmv.cxgscu(20), Alphabet[tlqbmv.cxgscu(1)]);
                // Raw tag bytes go into the buffer, so IsValid needs the original tags to get the
                // same hash.
                buffer[position + tlqbmv.cxgscu(18) + i] = tag;
                builder.Append(encodedTag);
            }
            var hash = new tlpyza(tlqbmv.cxgscu(862)).jpigkh(buffer, tlqbmv.cxgscu(1), buffer.Length);
            // The order of these five hash indexes is what IsValid compares against the last five
            // key characters, so both lists must change together.
            builder.Append(Alphabet[hash[tlqbmv.cxgscu(30)] % alphabetLength]);
            builder.Append(Alphabet[hash[tlqbmv.cxgscu(78)] % alphabetLength]);
            builder.Append(Alphabet[hash[tlqbmv.cxgscu(1)] % alphabetLength]);
            builder.Append(Alphabet[hash[tlqbmv.cxgscu(46)] % alphabetLength]);
            builder.Append(Alphabet[hash[tlqbmv.cxgscu(18)] % alphabetLength]);
            return builder.ToString();
        }


        public static int DecodeValue(string key)
        {
            // Separators are removed first, so keys written with Group decode the same as plain
            // keys.
            key = key.Replace(tlpziq.toyflg(tlqbmy.cxgscu("dashes", 61636), tlqbmv.cxgscu(863)), string.Empty);
            // Keys shorter than the fixed fields return -1, and the same -1 also comes back when
            // the value field does not parse.
            if (key.Length < tlqbmv.cxgscu(24))
                return -1;
            byte[] seedBytes = new byte[tlqbmv.cxgscu(18)];
            for (var i = tlqbmv.cxgscu(1); i < tlqbmv.cxgscu(18); i += tlqbmv.cxgscu(0))
            {
                var symbol = key[i];
                // Masking the key characters repeats what Encode stored in its buffer, so the XOR
                // in the return undoes the masking of the value.
                seedBytes[i] = (byte)(symbol & tlqbmv.cxgscu(154));
            }
            var checkValue = BitConverter.ToInt32(seedBytes, tlqbmv.cxgscu(1)) & tlqbmv.cxgscu(861);
            if (!tlpyyr.lmeirt(key.Substring(tlqbmv.cxgscu(122), tlqbmv.cxgscu(18)), Alphabet, out var encodedValue))
                return -1;
            // XOR is its own inverse, so applying the same check value again restores the encoded
            // value.
            return encodedValue ^ checkValue;
        }


        public static byte[] DecodeTags(string key)
        {
            key = key.Replace(tlpziq.toyflg(tlqbmy.cxgscu("dashes", 62033), tlqbmv.cxgscu(864)), string.Empty);
            // The tag length is whatever remains after the fixed fields; it must be positive and a
            // whole number of tag widths, otherwise an empty array is returned.
            var tagLength = key.Length - tlqbmv.cxgscu(24);
            if (tagLength <= tlqbmv.cxgscu(1) || tagLength % tlqbmv.cxgscu(20) != 0)
                return new byte[tlqbmv.cxgscu(1)];
            var tags = new byte[tagLength / tlqbmv.cxgscu(20)];
            var tagText = key.Substring(tlqbmv.cxgscu(25), tagLength);
            for (var i = tlqbmv.cxgscu(1); i < tagText.Length; i += tlqbmv.cxgscu(20))
            {
                // A tag field that does not parse is skipped, so its slot stays zero and the array
                // length still matches the field count.
                if (!tlpyyr.lmeirt(tagText.Substring(i, tlqbmv.cxgscu(20)), Alphabet, out var tag))
                    continue;
                tags[i / tlqbmv.cxgscu(20)] = (byte)tag;
            }
            return tags;
        }


        /// <summary>
        /// Returns false for short keys, a seed symbol mismatch or a check symbol mismatch; the
        /// seed and tags must be the same ones given to Encode.
        /// </summary>
        public static bool IsValid(string key, byte[] seed, byte[] tags)
        {
            key = key.Replace(tlpziq.toyflg(tlqbmy.cxgscu("dashes", 62196), tlqbmv.cxgscu(865)), string.Empty);
            if (key.Length < tlqbmv.cxgscu(24))
                return tlqbmv.cxgscu(1) != 0;
            if (tags == null)
                tags = new byte[tlqbmv.cxgscu(1)];
            var mixLength = MixTable.Length;
            var alphabetLength = Alphabet.Length;
            byte[] buffer = new byte[seed.Length + tlqbmv.cxgscu(18) + tags.Length];
            int position;
            for (position = tlqbmv.cxgscu(1); position < seed.Length; position += tlqbmv.cxgscu(0))
            {
                int current = seed[position];
                int mix = MixTable[current % mixLength];
                int part0 = current ^ mix & tlqbmv.cxgscu(154);
                int part1 = current ^ mix >> tlqbmv.cxgscu(77) & tlqbmv.cxgscu(154);
                int part2 = current ^ mix >> tlqbmv.cxgscu(122) & tlqbmv.cxgscu(154);
                int part3 = current ^ mix >> tlqbmv.cxgscu(156) & tlqbmv.cxgscu(154);
                int index = (byte)((part0 | part1) ^ (part2 | part3)) % alphabetLength;
                char symbol = Alphabet[index];
                // The seed symbols are recomputed exactly as in Encode and compared one by one, so
                // a key made for another seed fails here before any hashing.
                if (symbol != key[position])
                    return tlqbmv.cxgscu(1) != 0;
                buffer[position] = (byte)(symbol & tlqbmv.cxgscu(154));
            }
            for (var i = tlqbmv.cxgscu(1); i < tlqbmv.cxgscu(18); i += tlqbmv.cxgscu(0))
            {
                // The value field is copied from the key as masked symbols, matching what Encode
                // put in its buffer for the encoded value.
                buffer[position + i] = (byte)(key[position + i] & tlqbmv.cxgscu(154));
            }
            for (var i = tlqbmv.cxgscu(1); i < tags.Length; i += tlqbmv.cxgscu(0))
            {
                // Tags come from the caller, not the key, so the check symbols bind the key to
                // those exact tag bytes.
                buffer[position + tlqbmv.cxgscu(18) + i] = tags[i];
            }
            var hash = new tlpyza(tlqbmv.cxgscu(862)).jpigkh(buffer, tlqbmv.cxgscu(1), buffer.Length);
            var length = key.Length;
            // Check symbols are read from the end of the key, so their positions do not depend on
            // how many tags were encoded.
            if (Alphabet[hash[tlqbmv.cxgscu(1)] % alphabetLength] != key[length - tlqbmv.cxgscu(32)] || Alphabet[hash[tlqbmv.cxgscu(18)] % alphabetLength] != key[length - tlqbmv.cxgscu(18)] || Alphabet[hash[tlqbmv.cxgscu(78)] % alphabetLength] != key[length - tlqbmv.cxgscu(5)] || Alphabet[hash[tlqbmv.cxgscu(46)] % alphabetLength] != key[length - tlqbmv.cxgscu(20)] || Alphabet[hash[tlqbmv.cxgscu(30)] % alphabetLength] != key[length - tlqbmv.cxgscu(0)])
            {
                return tlqbmv.cxgscu(1) != 0;
            }
            return tlqbmv.cxgscu(0) != 0;
        }

        /// <summary>
        /// Splits text into chunks of groupLength joined by a single separator character; the last
        /// chunk takes whatever characters remain and may be shorter.
        /// </summary>
        public static string Group(string text, int groupLength)
        {
            if (text == null)
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("pb", 60422), tlqbmv.cxgscu(866)));
            if (groupLength < tlqbmv.cxgscu(1))
                throw new ArgumentOutOfRangeException(tlpziq.toyflg(tlqbmy.cxgscu("groupLength", 59886), tlqbmv.cxgscu(679)), tlpziq.toyflg(tlqbmy.cxgscu("groupLength must be a positive integer.", 58843), tlqbmv.cxgscu(867)));
            if (groupLength == 0)
                return text;

            String result = "";

            for (int i = tlqbmv.cxgscu(1); i < text.Length; i += groupLength)
            {
                if (i != 0)
                    result += (char)tlqbmv.cxgscu(69);
                if (i + groupLength < text.Length)
                    result += text.Substring(i, groupLength);
                else
                    result += text.Substring(i, text.Length - i);
            }
            return result;
        }

        /// <summary>
        /// Each flag bit in parts selects one property, or a list of them, from source; a selected
        /// value that is empty throws instead of being hashed.
        /// </summary>
        public static byte[] ComputeHash(tlpyuo source, tlpyyy parts, byte[] salt)
        {
            var values = new List<string>();
            if (((int)parts & tlqbmv.cxgscu(0)) == tlqbmv.cxgscu(0))
            {
                var value = source.ualgeg;
                if (value.Length == 0)
                    throw new InvalidOperationException(tlpziq.toyflg(tlqbmy.cxgscu("", 60614), tlqbmv.cxgscu(868)));
                values.Add(value);
            }
            if (((int)parts & tlqbmv.cxgscu(20)) == tlqbmv.cxgscu(20))
            {
                var list = source.ualgel;
                if (list.Length == 0)
                    throw new InvalidOperationException(tlpziq.toyflg(tlqbmy.cxgscu("", 63703), tlqbmv.cxgscu(591)));
                values.AddRange(list);
            }
            if (((int)parts & tlqbmv.cxgscu(18)) == tlqbmv.cxgscu(18))
            {
                var list = source.ualgem;
                if (list.Length == 0)
                    throw new InvalidOperationException(tlpziq.toyflg(tlqbmy.cxgscu("", 60596), tlqbmv.cxgscu(869)));
                values.AddRange(list);
            }
            if (((int)parts & tlqbmv.cxgscu(77)) == tlqbmv.cxgscu(77))
            {
                var value = source.ualgen;
                if (value.Length == 0)
                    throw new InvalidOperationException(tlpziq.toyflg(tlqbmy.cxgscu("", 62159), tlqbmv.cxgscu(870)));
                values.Add(value);
            }
            if (((int)parts & tlqbmv.cxgscu(122)) == tlqbmv.cxgscu(122))
            {
                var value = source.ualgeo;
                if (value.Length == 0)
                    throw new InvalidOperationException(tlpziq.toyflg(tlqbmy.cxgscu("", 58854), tlqbmv.cxgscu(871)));
                values.Add(value);
            }
            if (((int)parts & tlqbmv.cxgscu(56)) == tlqbmv.cxgscu(56))
            {
                var value = source.ualgdz;
                if (value.Length == 0)
                    throw new InvalidOperationException(tlpziq.toyflg(tlqbmy.cxgscu("", 59021), tlqbmv.cxgscu(872)));
                values.Add(value);
            }
            // The values are hashed in the order the flags are tested, but because HashValues
            // combines them with XOR, their order does not change the result.
            return HashValues(values.ToArray(), salt);
        }

        /// <summary>
        /// Each value is prefixed with the salt, hashed alone and XORed into the running result;
        /// two identical values cancel each other, and no values give the all-zero starting array.
        /// </summary>
        private static byte[] HashValues(string[] values, byte[] salt)
        {
            byte[] result = new byte[tlqbmv.cxgscu(122)];
            if (salt == null)
                salt = new byte[tlqbmv.cxgscu(1)];
            tlpyza hasher = new tlpyza(tlqbmv.cxgscu(862));
            for (var i = tlqbmv.cxgscu(1); i < values.Length; i += tlqbmv.cxgscu(0))
            {
                string value = values[i];
                byte[] bytes = Encoding.UTF8.GetBytes(value);
                bytes = Concat(salt, bytes);
                byte[] hash = hasher.jpigkh(bytes, tlqbmv.cxgscu(1), bytes.Length);
                result = XorInto(result, hash);
            }
            return result;
        }

        /// <summary>
        /// Changes target in place and returns it; other must be at least as long as target or the
        /// loop indexes past its end.
        /// </summary>
        private static byte[] XorInto(byte[] target, byte[] other)
        {
            for (var i = tlqbmv.cxgscu(1); i < target.Length; i += tlqbmv.cxgscu(0))
                target[i] ^= other[i];
            return target;
        }

        /// <summary>
        /// Returns a new array with first followed by second, used to put the salt in front of each
        /// value's UTF-8 bytes.
        /// </summary>
        private static byte[] Concat(byte[] first, byte[] second)
        {
            byte[] result = new byte[first.Length + second.Length];
            first.CopyTo(result, tlqbmv.cxgscu(1));
            second.CopyTo(result, first.Length);
            return result;
        }
    }
}

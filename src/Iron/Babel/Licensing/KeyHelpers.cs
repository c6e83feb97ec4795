/*
 * Reformats a key into hyphen-separated groups of tokenSize characters, after first removing any
 * hyphens it already contains.
 */
namespace Babel.Licensing {
    using System;
    using System.Text;
    internal static class KeyHelpers {
        public static string ToReadableKey(string key, int tokenSize) {
            int i, count;
            if (key == null)
                throw new ArgumentNullException("key");
            if (tokenSize < 0)
                throw new ArgumentOutOfRangeException("tokenSize");
            string[] parts = key.Split(new char[] { '-' });
            key = string.Join(string.Empty, parts);
            // A size of zero returns the key with its hyphens removed and no grouping.
            if (tokenSize == 0)
                return key;
            StringBuilder sb = new StringBuilder();
            count = key.Length;
            // For example, "ABCDEFGHIJ" with size 4 gives "ABCD-EFGH-IJ"; the last group holds
            // whatever remains.
            for (i = 0; i < count; i += tokenSize) {
                if (i != 0)
                    sb.Append('-');
                if (i + tokenSize < count) {
                    sb.Append(key.Substring(i, tokenSize));
                } else {
                    sb.Append(key.Substring(i, count - i));
                }
            }
            return sb.ToString();
        }
    }
}

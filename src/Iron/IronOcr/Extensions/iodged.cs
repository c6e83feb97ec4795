/*
 * Holds string key/value pairs in a Hashtable and loads them from a stream of lines in a key=value
 * properties layout. Lines are read with an encoding from iodgez.cnsqae.whwjtj. Blank lines and
 * comment lines are skipped, and lines ending in a backslash are joined with the next line. Each
 * key and value is passed through sfdxoz and then stored through the virtual sfdxpg, so a later
 * duplicate key replaces an earlier one.
 */
using System;
using System.Collections;
using System.IO;

namespace IronOcr.Extensions
{
    internal partial class iodged 
    {
        private const string KeyValueSeparators = "=: \t\r\n\f";

        private const string StrictKeyValueSeparators = "=:";

        private const string WhiteSpaceChars = " \t\r\n\f";

        private readonly Hashtable table;

        public iodged()
        {
            table = new Hashtable();
        }

        /// <summary>
        /// Returns null for a key that is absent.
        /// </summary>
        public virtual string this[string key]
        {
            get
            {
                return (string)table[key];
            }

            set
            {
                table[key] = value;
            }
        }

        /// <summary>
        /// Counts the backslashes at the end of the line. An odd count means the last backslash is
        /// not escaped: for example, "a\" continues but "a\\" does not. An empty line gives 0 and
        /// does not continue.
        /// </summary>
        private bool EndsWithContinuation(string line)
        {
            int count = 0;
            for (int index = line.Length - 1; index >= 0; index--)
            {
                if (line[index] != '\\')
                {
                    break;
                }

                count++;
            }

            return count % 2 == 1;
        }

        /// <summary>
        /// sfdxpe stores every parsed pair through this virtual method, so an override also changes
        /// what loading does.
        /// </summary>
        public virtual void sfdxpg(string key, string value)
        {
            table[key] = value;
        }

        /// <summary>
        /// Copies every pair from other, overwriting any keys already present.
        /// </summary>
        public void sfdxpa(iodged other)
        {
            foreach (string key in other.yglwua)
            {
                table[key] = other[key];
            }
        }

        public void sfdxpb()
        {
            table.Clear();
        }

        public bool sfdxpc(string key)
        {
            return table.ContainsKey(key);
        }

        public IEnumerator sfdxpd()
        {
            return table.GetEnumerator();
        }

        public void sfdxpe(Stream stream)
        {
            var reader = new StreamReader(stream, iodgez.cnsqae.whwjtj(iodiil.agynah(2742)));
            while (true)
            {
                string line = reader.ReadLine();
                if (line == null)
                {
                    break;
                }

                int length = line.Length;
                int keyStart;
                // keyStart ends at the first non-whitespace character, or at length when the line
                // is blank.
                for (keyStart = 0; keyStart < length; keyStart++)
                {
                    if (" \t\r\n\f".IndexOf(line[keyStart]) == -1)
                    {
                        break;
                    }
                }

                if (keyStart == length)
                {
                    continue;
                }

                char first = line[keyStart];
                // Lines whose first non-whitespace character is # or ! are comments.
                if (first == '#' || first == '!')
                {
                    continue;
                }

                while (EndsWithContinuation(line))
                {
                    string nextLine = reader.ReadLine();
                    if (nextLine == null)
                    {
                        nextLine = string.Empty;
                    }

                    // Drops the trailing backslash, then appends the next line with its leading
                    // whitespace removed. At end of stream an empty string is appended instead.
                    string head = line.Substring(0, length - 1);
                    int j;
                    for (j = 0; j < nextLine.Length; j++)
                    {
                        if (" \t\r\n\f".IndexOf(nextLine[j]) == -1)
                        {
                            break;
                        }
                    }

                    nextLine = nextLine.Substring(j, nextLine.Length - j);
                    line = head + nextLine;
                    length = line.Length;
                }

                // The key runs to the first unescaped = or :. Whitespace does not end it, so a
                // line with neither separator becomes a whole key with an empty value.
                int separatorIndex = keyStart;
                while (separatorIndex < length)
                {
                    char current = line[separatorIndex];
                    // A backslash also skips the character after it, so \= stays inside the key.
                    // For example, "a\=b=c" gives the raw key "a\=b" and the value "c".
                    if (current == '\\')
                    {
                        separatorIndex++;
                    }
                    else if ("=:".IndexOf(current) != -1)
                    {
                        break;
                    }

                    separatorIndex++;
                }

                // The value starts after any whitespace, at most one separator, and any whitespace
                // after that. For example, "a = b" gives the value "b" and the raw key "a ", space
                // included.
                int valueStart = separatorIndex;
                for (; valueStart < length; valueStart++)
                {
                    if (" \t\r\n\f".IndexOf(line[valueStart]) == -1)
                    {
                        break;
                    }
                }

                if (valueStart < length && "=:".IndexOf(line[valueStart]) != -1)
                {
                    valueStart++;
                }

                while (valueStart < length && " \t\r\n\f".IndexOf(line[valueStart]) != -1)
                {
                    valueStart++;
                }

                string key = line.Substring(keyStart, separatorIndex - keyStart);
                // When no separator was found, separatorIndex equals length and the value is
                // empty.
                string value = (separatorIndex < length) ? line.Substring(valueStart, length - valueStart) : string.Empty;
                key = sfdxoz(key);
                value = sfdxoz(value);
                sfdxpg(key, value);
            }
        }

        /// <summary>
        /// Removes the key and returns its previous value, or null if it was absent.
        /// </summary>
        public string sfdxpf(string key)
        {
            string result = (string)table[key];
            table.Remove(key);
            return result;
        }

        public int yglwtz => table.Count;

        public ICollection yglwua => table.Keys;
    }
}

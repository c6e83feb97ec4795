/*
 * Builds JSON text by appending to one StringBuilder that ToString returns, so successive Write
 * calls add to the same output. Tree objects, name/value pairs, dictionaries and sequences are
 * written recursively through the Write overloads. A shared indentDepth counter rises on entering
 * each object or array and falls on leaving it, so pretty-printed nesting stays aligned. Strings
 * are escaped, while names go out between quotes as given.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Text;

namespace IronOcr.Assets.Extensions
{
    sealed partial class JsonMaker
    {
        /// <summary>
        /// Current nesting level, multiplied by IndentSize to get the leading spaces after each
        /// pretty-printed line break.
        /// </summary>
        int indentDepth;
        readonly StringBuilder sb;
        string newLine;
        bool prettyPrint;
        int indentSize;

        public string NewLine { get => newLine; set => newLine = value; }
        public bool PrettyPrint { get => prettyPrint; set => prettyPrint = value; }
        public int IndentSize { get => indentSize; set => indentSize = value; }

        public JsonMaker()
        {
            sb = new StringBuilder();
            IndentSize = 2;
            NewLine = Environment.NewLine;
        }

        public override string ToString()
        {
            return sb.ToString();
        }

        /// <summary>
        /// Leaves are numbered by index so a comma goes before every leaf but the first; an empty
        /// tree short-circuits to "{}" with no line break.
        /// </summary>
        public void Write(TreeJson tree)
        {
            if (tree.Leaves.Count == 0)
            {
                sb.Append("{}");
                return;
            }

            sb.Append('{');
            ++indentDepth;

            for (int i = 0; i < tree.Leaves.Count; ++i)
            {
                if (i > 0)
                    sb.Append(',');

                var nv = tree.Leaves[i];
                if (PrettyPrint)
                    AppendLine();
                Write(nv.Name, nv.Value);
            }
            // Depth drops before the final line break so the closing brace lines up with the
            // opening line rather than with the leaves.
            --indentDepth;
            if (PrettyPrint)
                AppendLine();
            sb.Append('}');
        }

        public void Write(TreeArray pv)
        {
            Write((IEnumerable)pv.Leaves);
        }

        public void Write(TreeLeaf leaf)
        {
            Write(leaf.Name, leaf.Value);
        }

        /// <summary>
        /// Pretty printing puts one space after the colon, giving "name": value.
        /// </summary>
        public void Write(string name, object value)
        {
            if (name == null)
                throw new ArgumentNullException(nameof(name));

            WriteName(name);
            sb.Append(':');
            if (PrettyPrint)
                sb.Append(' ');
            Write(value);
        }

        private void Write(IDictionary dictionary)
        {
            if (dictionary.Count == 0)
            {
                sb.Append("{}");
                return;
            }

            sb.Append('{');
            ++indentDepth;

            int count = 0;
            // Entries whose key is not a string are skipped, and because the comma depends on
            // count rather than position, a skipped entry leaves no stray comma.
            foreach (DictionaryEntry entry in dictionary)
            {
                if (!(entry.Key is string))
                    continue;

                if (count++ != 0)
                    sb.Append(',');
                if (PrettyPrint)
                    AppendLine();
                Write((string)entry.Key, entry.Value);
            }
            --indentDepth;
            if (PrettyPrint)
                AppendLine();
            sb.Append('}');
        }

        /// <summary>
        /// Unlike the object writers, an empty sequence is not special-cased up front; the count
        /// check before the closing bracket still yields "[]" with no blank line.
        /// </summary>
        private void Write(IEnumerable items)
        {
            sb.Append('[');
            ++indentDepth;

            int count = 0;
            foreach (object item in items)
            {
                if (count++ != 0)
                    sb.Append(',');
                if (PrettyPrint)
                    AppendLine();
                Write(item);
            }
            --indentDepth;
            if (PrettyPrint && count != 0)
                AppendLine();
            sb.Append(']');
        }

        private void WriteName(string name)
        {
            sb.Append('"');
            sb.Append(name);
            sb.Append('"');
        }

        private void WriteString(string value)
        {
            sb.Append('"');
            WriteEscaped(value);
            sb.Append('"');
        }

        private void WriteEscaped(string value)
        {
            for (int i = 0; i < value.Length; ++i)
            {
                char c = value[i];
                switch (c)
                {
                    case '"':
                    case '\\':
                    case '/':
                        sb.Append('\\');
                        sb.Append(c);
                        break;
                    case '\b':
                        sb.Append("\\b");
                        break;
                    case '\t':
                        sb.Append("\\t");
                        break;
                    case '\n':
                        sb.Append("\\n");
                        break;
                    case '\f':
                        sb.Append("\\f");
                        break;
                    case '\r':
                        sb.Append("\\r");
                        break;
                    default:
                        if (c < ' ')
                        {
                            sb.Append("\\u");
                            int code = c;
                            sb.Append(code.ToString("x4", CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            sb.Append(c);
                        }
                        break;
                }
            }
        }

        private void AppendLine()
        {
            sb.Append(NewLine);
            Indent();
        }

        private void Indent()
        {
            // With the default IndentSize of 2, depth 3 gives 6 spaces.
            sb.Append(new string(' ', indentDepth * IndentSize));
        }

        /// <summary>
        /// The value is converted to UTC first, then written with six fractional-second digits and
        /// a trailing Z; a time already in UTC keeps its clock time.
        /// </summary>
        public static string Format(DateTime value)
        {
            return value.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.ffffffZ");
        }

        internal static string Format(TimeSpan value)
        {
            return value.ToString();
        }
    }
}

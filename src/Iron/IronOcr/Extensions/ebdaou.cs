/*
 * Builds JSON text from member, array, object and dictionary values, and checks text through a
 * validation call. JsonMember and JsonArray hold values and render themselves by creating a
 * JsonStringWriter whose Indented setting comes from jxynsk. The writer appends everything to one
 * StringBuilder and tracks a nesting depth. Each object, dictionary and list raises that depth
 * before writing its children and lowers it before its closing bracket, so indentation stays
 * correct only while these calls stay balanced. Values inside members and lists are handed to
 * ebdapm, and ToString returns everything appended so far.
 */
namespace IronOcr.Extensions
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Text;

    internal sealed class JsonValueChecker
    {
        private iodcnd formatter;

        /// <summary>
        /// A null formatter is rejected here, so the stored field is never null after construction.
        /// </summary>
        public JsonValueChecker(iodcnd formatter)
        {
            if (formatter == null)
            {
                throw new ArgumentNullException("formatter");
            }
            this.formatter = formatter;
        }

        /// <summary>
        /// Returns whatever iodcro.nngagw reports, and turns any exception from that call into
        /// false, so callers get a plain yes or no.
        /// </summary>
        public bool IsValid(string text)
        {
            try
            {
                return iodcro.nngagw(text);
            }
            catch (Exception)
            {
            }
            return false;
        }
    }

    internal sealed partial class JsonStringWriter
    {
        private int indentLevel;
        private StringBuilder builder;
        private string newLine;
        private bool indented;
        private int indentSize;

        /// <summary>
        /// The defaults are four spaces per level and the platform line break, with indentation off
        /// until Indented is set.
        /// </summary>
        public JsonStringWriter()
        {
            this.builder = new StringBuilder();
            this.IndentSize = 4;
            this.NewLine = Environment.NewLine;
        }

        public override string ToString()
        {
            return this.builder.ToString();
        }

        /// <summary>
        /// An object with no members is written as the bare word null, not as empty braces.
        /// Otherwise a comma follows every member except the last; with two members, for example, a
        /// comma is written only after the first.
        /// </summary>
        public void WriteObject(iodcqg obj)
        {
            int count = obj.ulmgas.Count;
            if (count == 0)
            {
                this.builder.Append("null");
            }
            else
            {
                this.builder.Append('{');
                this.indentLevel++;
                int index = 0;
                while (index < obj.ulmgas.Count)
                {
                    JsonMember member = obj.ulmgas[index];
                    if (this.indented)
                    {
                        this.WriteLineIndent();
                    }
                    this.WriteMember(member);
                    index++;
                    if (index < obj.ulmgas.Count)
                    {
                        this.builder.Append(',');
                    }
                }
                // The depth is lowered before the final line break so the closing brace lines up
                // with the object's parent, not with its members.
                this.indentLevel--;
                if (this.indented)
                {
                    this.WriteLineIndent();
                }
                this.builder.Append("}");
            }
        }

        public void WriteArray(JsonArray array)
        {
            this.WriteList(array.Values);
        }

        public void WriteMember(JsonMember member)
        {
            this.WriteMember(member.Name, member.Value);
        }

        /// <summary>
        /// When indented, one space follows the colon. Compact output has none, so a member comes
        /// out as "a":1, with the value text itself coming from ebdapm.
        /// </summary>
        public void WriteMember(string name, object value)
        {
            if (name == null)
            {
                throw new ArgumentNullException("wyvoyf");
            }
            this.WriteQuoted(name);
            this.builder.Append(':');
            if (this.indented)
            {
                this.builder.Append(' ');
            }
            this.ebdapm(value);
        }

        /// <summary>
        /// Only entries with string keys are written. The written counter counts just those
        /// entries, so commas fall only between written entries. A non-empty dictionary with no
        /// string keys still produces a pair of braces.
        /// </summary>
        private void WriteDictionary(IDictionary dictionary)
        {
            int count = dictionary.Count;
            if (count == 0)
            {
                this.builder.Append("{}");
            }
            else
            {
                this.builder.Append('{');
                this.indentLevel++;
                int written = 0;
                IDictionaryEnumerator enumerator = dictionary.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        DictionaryEntry entry = (DictionaryEntry)enumerator.Current;
                        if (entry.Key is string)
                        {
                            written++;
                            if (written > 1)
                            {
                                this.builder.Append(',');
                            }
                            if (this.indented)
                            {
                                this.WriteLineIndent();
                            }
                            this.WriteMember((string)entry.Key, entry.Value);
                        }
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                this.indentLevel--;
                if (this.indented)
                {
                    this.WriteLineIndent();
                }
                this.builder.Append('}');
            }
        }

        /// <summary>
        /// A comma is written before every item after the first. Because of the count check, an
        /// empty list stays "[]" on one line even when indented.
        /// </summary>
        private void WriteList(IEnumerable items)
        {
            this.builder.Append('[');
            this.indentLevel++;
            int count = 0;
            foreach (object item in items)
            {
                if (count > 0)
                {
                    this.builder.Append(',');
                }
                if (this.indented)
                {
                    this.WriteLineIndent();
                }
                this.ebdapm(item);
                count++;
            }
            this.indentLevel--;
            if (this.indented && (count > 0))
            {
                this.WriteLineIndent();
            }
            this.builder.Append(']');
        }

        private void WriteQuoted(string text)
        {
            this.builder.Append('"');
            this.builder.Append(text);
            this.builder.Append('"');
        }

        private void WriteEscapedString(string text)
        {
            this.builder.Append('"');
            this.ebdapr(text);
            this.builder.Append('"');
        }

        private void WriteLineIndent()
        {
            this.WriteNewLine();
            this.WriteIndent();
        }

        /// <summary>
        /// The width is depth times IndentSize; at depth 2 with the default size of 4, this writes
        /// 8 spaces.
        /// </summary>
        private void WriteIndent()
        {
            this.builder.Append(new string(' ', this.indentLevel * this.IndentSize));
        }

        private void WriteNewLine()
        {
            this.builder.Append(this.NewLine);
        }

        /// <summary>
        /// Converts to UTC first and keeps whole seconds with no zone suffix. For example, a UTC
        /// time of 5:07:09 on the ninth of March comes out with T05:07:09 after the date, and
        /// fractions of a second are dropped.
        /// </summary>
        public static string FormatDateTime(DateTime value)
        {
            return value.ToUniversalTime().ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss");
        }

        /// <summary>
        /// Uses the default TimeSpan format, so a span of 1 day 2 hours is written as 1.02:00:00.
        /// </summary>
        internal static string FormatTimeSpan(TimeSpan value)
        {
            return value.ToString();
        }

        public string NewLine
        {
            get
            {
                return this.newLine;
            }
            set
            {
                this.newLine = value;
            }
        }

        public bool Indented
        {
            get
            {
                return this.indented;
            }
            set
            {
                this.indented = value;
            }
        }

        public int IndentSize
        {
            get
            {
                return this.indentSize;
            }
            set
            {
                this.indentSize = value;
            }
        }
    }

    internal sealed class JsonMember : iodcqd
    {
        private string name;
        private object value;

        public JsonMember(string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            this.name = name;
        }

        /// <summary>
        /// Runs the name check of the single-argument constructor first, so a null name throws
        /// before the value is stored.
        /// </summary>
        public JsonMember(string name, object value) : this(name)
        {
            this.value = value;
        }

        /// <summary>
        /// When the current value is a JsonArray, the item is appended to it. Any other value,
        /// including null, is replaced, so adding 1 and then 2 to a member holding a number leaves
        /// 2.
        /// </summary>
        public override void Add(object item)
        {
            if (this.value is JsonArray)
            {
                ((JsonArray)this.value).Add(item);
            }
            else
            {
                this.value = item;
            }
        }

        /// <summary>
        /// Uses a new writer each time, so the text holds only this member in the form
        /// "name":value, with indentation taken from jxynsk.
        /// </summary>
        public override string ToString()
        {
            JsonStringWriter writer = new JsonStringWriter {
                Indented = this.jxynsk
            };
            writer.WriteMember(this);
            return writer.ToString();
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public object Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }

        public override bool jxynsn
        {
            get
            {
                return true;
            }
        }
    }

    internal sealed class JsonArray : iodcqd
    {
        private List<object> values;

        /// <summary>
        /// The list is created here, so Add works on a new array without any setup. Replacing
        /// Values through the setter swaps in a different list.
        /// </summary>
        public JsonArray()
        {
            this.Values = new List<object>();
        }

        public override void Add(object item)
        {
            this.Values.Add(item);
        }

        /// <summary>
        /// Renders only this array as a bracketed list through a new writer, with indentation taken
        /// from jxynsk.
        /// </summary>
        public override string ToString()
        {
            JsonStringWriter writer = new JsonStringWriter {
                Indented = this.jxynsk
            };
            writer.WriteArray(this);
            return writer.ToString();
        }

        public List<object> Values
        {
            get
            {
                return this.values;
            }
            set
            {
                this.values = value;
            }
        }

        public override bool jxynsm
        {
            get
            {
                return true;
            }
        }
    }
}

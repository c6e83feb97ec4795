/*
 * Parses JSON-style text into a tree of Token objects in one pass over the characters, with no
 * separate lexer. KeyValueParser keeps a stack of open object and array tokens and a current token
 * that receives the next value. Characters outside quotes collect in a StringBuilder until a
 * delimiter passes them through ParseValue, while ReadString reads quoted text and its escapes.
 * Items holds the deepest stack nesting seen, and since it is never reset it keeps the maximum
 * over every call on the same instance. Malformed input throws TokenParseException, mostly
 * carrying the character index.
 */
namespace IronOcr.Extensions {
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text;


    internal sealed class TypeOfSequencesInDocument
    {
        public int Items { get { return IndentLocation; } set { IndentLocation = value; } }

        private int IndentLocation = 0;
        /// <summary>
        /// Returns the root container, because after the outermost closing brace or bracket Token
        /// is left on that popped container. Whitespace outside strings is skipped entirely, so an
        /// unquoted value written as 1 2 is read as 12. A lone top-level string leaves Token null,
        /// so null is returned.
        /// </summary>
        public Token KeyValueParser(string Text)
        {
            // True only when the last text put into tokenBuilder came from a quoted string; any
            // unquoted character clears it, which lets ':' demand a quoted key and ParseValue keep
            // quoted numbers as text.
            bool IsQuoted = false;
            Stack<Token> Stack = new Stack<Token>();
            StringBuilder tokenBuilder = new StringBuilder();
            int Index = 0;
            char C;
            // The token that receives the next value: an open object or array, or a property
            // waiting for its value. Property tokens are never pushed on Stack.
            Token Token = null;

            for (; Index < Text.Length; Index++)
            {
                C = Text[Index];
                if (char.IsWhiteSpace(C))
                    continue;

                switch (C)
                {
                    case '{':
                        {
                            var obj = new ObjectToken();
                            Stack.Push(obj);
                            // An object opened inside a container or as a property value is
                            // attached to the current token, unless that token's IsSill is set.
                            if (Token != null)
                            {
                                if (Token.IsSill)
                                    throw new TokenParseException("", Index);
                                Token.Add(obj);
                            }
                            tokenBuilder.Length = 0;
                            Token = obj;
                            // Items follows the largest stack depth, e.g. {"a":[{}]} reaches 3.
                            if (Stack.Count > Items)
                                Items = Stack.Count;
                            break;
                        }
                    case '[':
                        {
                            var array = new ArrayToken();
                            // With no current token, an array is accepted only when nothing is
                            // open yet, which makes it the root.
                            if (Token != null)
                            {
                                Token.Add(array);
                                Stack.Push(array);
                            }
                            else if (Stack.Count == 0)
                                Stack.Push(array);
                            else
                                throw new TokenParseException("", Index);
                            tokenBuilder.Length = 0;
                            Token = array;
                            if (Stack.Count > Items)
                                Items = Stack.Count;
                            break;
                        }
                    case '}':
                        {
                            if (Stack.Count == 0)
                                throw new TokenParseException("", Index);
                            var property = Token as PropertyToken;
                            // Pending text before '}' must be the current property's value, as in
                            // {"n":5}; a key left without a value, as in {"n":}, is rejected.
                            if (tokenBuilder.Length != 0)
                            {
                                if (property != null)
                                    property.Value = ParseValue(tokenBuilder, IsQuoted);
                                else
                                    throw new TokenParseException("", Index);
                            }
                            else if (property != null && property.Value == null)
                                throw new TokenParseException("", Index);
                            // Token stays on the object being closed rather than moving to its
                            // parent; the next ',' or the end of input decides what follows. A '}'
                            // that would close an array fails here.
                            Token = Stack.Pop() as ObjectToken;
                            if (Token == null)
                                throw new TokenParseException("", Index);
                            tokenBuilder.Length = 0;
                            break;
                        }
                    case ']':
                        {
                            if (Stack.Count == 0)
                                throw new TokenParseException("");
                            // Only an array takes trailing text here, e.g. the 3 in [1,2,3]. After
                            // the pop, Token moves to the enclosing container, or stays on the
                            // popped array when it was the root.
                            if (Token is ArrayToken && tokenBuilder.Length != 0)
                                Token.Add(ParseValue(tokenBuilder, IsQuoted));
                            Token = Stack.Pop();
                            if (Stack.Count != 0)
                                Token = Stack.Peek();
                            tokenBuilder.Length = 0;
                            break;
                        }
                    case ':':
                        {
                            if (tokenBuilder.Length == 0)
                                throw new TokenParseException("", Index);
                            // Keys must come from a quoted string; an unquoted run such as a:1 is
                            // rejected.
                            if (!IsQuoted)
                                throw new TokenParseException("", Index);
                            string key = tokenBuilder.ToString();
                            tokenBuilder.Length = 0;
                            // The property starts with a null value, which '}' checks to catch a
                            // key with no value.
                            var property = new PropertyToken(key, null);
                            var parent = Token as ObjectToken;
                            if (parent == null)
                                throw new TokenParseException("", Index);
                            parent.Add(property);
                            Token = property;
                            break;
                        }
                    case '"':
                        {
                            IsQuoted = true;
                            // ReadString returns the index of the closing quote, and the loop's
                            // increment steps past it.
                            Index = ReadString(tokenBuilder, Index, Text);
                            if (Token == null)
                                break;
                            // A string inside an array or after a key is stored at once; a string
                            // read while an object is current stays in tokenBuilder as the key for
                            // the following ':'.
                            if (Token.IsArray || Token.IsProperty)
                            {
                                Token.Add(ParseValue(tokenBuilder, IsQuoted));
                                tokenBuilder.Length = 0;
                            }
                            // Peek yields the innermost open container: for a property this moves
                            // back to its object, and for an object it changes nothing.
                            if (!Token.IsArray)
                                Token = Stack.Peek();
                            break;
                        }
                    case ',':
                        {
                            // Flushes an unquoted value, e.g. the 1 in [1,2] or the true in
                            // {"a":true,"b":2}, into the current array or property.
                            if (tokenBuilder.Length > 0)
                            {
                                if (Token == null || Token.IsSill)
                                    throw new TokenParseException("", Index);
                                Token.Add(ParseValue(tokenBuilder, IsQuoted));
                                tokenBuilder.Length = 0;
                            }
                            // Inside an array the array stays current for the next element;
                            // otherwise, after a property value or a closed nested object, control
                            // returns to the innermost open container.
                            if (Token.IsArray)
                                break;
                            if (Stack.Count == 0)
                                throw new TokenParseException("", Index);
                            Token = Stack.Peek();
                            break;
                        }
                    default:
                        tokenBuilder.Append(C);
                        IsQuoted = false;
                        break;
                }
            }

            // Any container left open, e.g. {"a":1 with no closing brace, fails here.
            if (Stack.Count != 0)
                throw new TokenParseException("", Index);
            return Token;
        }

        /// <summary>
        /// Quoted text is always returned as a string, so "42" stays text. Unquoted text is tried
        /// as int, then long, then invariant-culture double, then bool, falling back to the raw
        /// string: 42 gives an int, 3000000000 is too big for int and gives a long, 1.5e3 gives the
        /// double 1500, true gives a bool, and null stays the string "null".
        /// </summary>
        private static object ParseValue(StringBuilder builder, bool isQuoted)
        {
            string text = builder.ToString();
            if (isQuoted)
                return text;

            int intValue;
            if (int.TryParse(text, out intValue))
                return intValue;

            long longValue;
            if (long.TryParse(text, out longValue))
                return longValue;

            double doubleValue;
            if (double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out doubleValue))
                return doubleValue;

            bool boolValue;
            if (bool.TryParse(text, out boolValue))
                return boolValue;

            return text;
        }

        /// <summary>
        /// Appends the decoded contents of the string whose opening quote is at start and returns
        /// the index of its closing quote. The escape \t appends a tab character, and an unknown
        /// escape such as \q keeps both characters. If the text ends with no closing quote, it
        /// throws with the text length as the index.
        /// </summary>
        private static int ReadString(StringBuilder builder, int start, string text)
        {
            int index = start + 1;
            while (index < text.Length)
            {
                char c = text[index];
                if (c == '\\')
                {
                    c = text[++index];
                    switch (c)
                    {
                        case '"':
                        case '/':
                        case '\\':
                            builder.Append(c);
                            break;
                        case 'b':
                            builder.Append('\b');
                            break;
                        case 'f':
                            builder.Append('\f');
                            break;
                        case 'n':
                            builder.Append('\n');
                            break;
                        case 'r':
                            builder.Append('\r');
                            break;
                        case 't':
                            builder.Append('\t');
                            break;
                        case 'u':
                            string hex = text.Substring(index + 1, 4);
                            // This leaves index on the last hex digit, and the shared index++
                            // below then moves past it.
                            index += 4;
                            builder.Append((char)int.Parse(hex, NumberStyles.HexNumber));
                            break;
                        default:
                            builder.Append('\\');
                            builder.Append(c);
                            break;
                    }
                }
                else if (c == '"')
                {
                    return index;
                }
                else
                {
                    builder.Append(c);
                }
                index++;
            }
            throw new TokenParseException("", index);
        }
    }
}

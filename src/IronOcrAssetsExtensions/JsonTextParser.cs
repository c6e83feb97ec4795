/*
 * Turns JSON text into a tree of JsonObject, JsonArray and JsonProperty nodes in one pass over the
 * characters. Parse keeps a stack of open containers and a current node that receives the next
 * value. Scalar text builds up in a buffer until a delimiter hands it to ParseValue. ReadString
 * decodes quoted text into the same buffer, and Message builds the text of each JsonParseException
 * from table lookups.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace IronOcr.Assets.Extensions
{
    internal sealed class JsonTextParser
    {
        /// <summary>
        /// Holds the deepest container nesting seen. Parse only ever raises it, so it keeps the
        /// highest value across calls on the same instance unless it is set back through the
        /// setter.
        /// </summary>
        private int maxDepth;

        public JsonTextParser()
        {
        }

        public int MaxDepth
        {
            get
            {
                return maxDepth;
            }
            set
            {
                maxDepth = value;
            }
        }

        /// <summary>
        /// Returns the root container, or null for input with no container. Stack holds only
        /// objects and arrays, while current may also be a property awaiting its value. Example
        /// {"a":1}: '{' pushes the object. The key string leaves it current. ':' makes property a
        /// current. '1' fills the buffer. '}' stores int 1 in the property, pops the object and
        /// returns it.
        /// </summary>
        public JsonNode Parse(string json)
        {
            // True when the buffered token came from a quoted string, which makes it a name or a
            // string value rather than a literal.
            bool quoted = false;
            Stack<JsonNode> stack = new Stack<JsonNode>();
            StringBuilder token = new StringBuilder();
            JsonNode current = null;
            int index = 0;

            while (index < json.Length)
            {
                char c = json[index];
                // Whitespace outside strings is dropped, so it never becomes part of an unquoted
                // token.
                if (char.IsWhiteSpace(c))
                {
                    index++;
                    continue;
                }

                switch (c)
                {
                    case '{':
                        {
                            JsonObject obj = new JsonObject();
                            stack.Push(obj);
                            // An object may go into an array or a property, but not straight into
                            // another object without a key.
                            if (current != null)
                            {
                                if (current.IsObject)
                                {
                                    throw new JsonParseException(Message(61525, 899), index);
                                }
                                current.Add(obj);
                            }
                            token.Length = 0;
                            current = obj;
                            // Depth is the count of open containers after the push, so {"a":[1]}
                            // reaches 2.
                            if (stack.Count > MaxDepth)
                            {
                                MaxDepth = stack.Count;
                            }
                            break;
                        }
                    case '[':
                        {
                            JsonArray array = new JsonArray();
                            // A new array attaches to the current node when there is one.
                            // Otherwise it may only start the document while the stack is empty.
                            if (current != null)
                            {
                                current.Add(array);
                                stack.Push(array);
                            }
                            else if (stack.Count == 0)
                            {
                                stack.Push(array);
                            }
                            else
                            {
                                throw new JsonParseException(Message(59996, 589), index);
                            }
                            token.Length = 0;
                            current = array;
                            if (stack.Count > MaxDepth)
                            {
                                MaxDepth = stack.Count;
                            }
                            break;
                        }
                    case '}':
                        {
                            if (stack.Count == 0)
                            {
                                throw new JsonParseException(Message(57745, 900), index);
                            }
                            // A pending token at '}' is the unquoted or unfinished value of the
                            // last property, as in the 1 of {"a":1}.
                            JsonProperty property = current as JsonProperty;
                            if (token.Length != 0)
                            {
                                if (property == null)
                                {
                                    throw new JsonParseException(string.Format(Message(58603, 609), token), index);
                                }
                                property.Value = ParseValue(token, quoted);
                            }
                            else if (property != null && property.Value == null)
                            {
                                throw new JsonParseException(Message(58417, 901), index);
                            }
                            // The closed object itself becomes current rather than its parent. A
                            // following ',' or '}' then moves up through the stack.
                            current = stack.Pop() as JsonObject;
                            if (current == null)
                            {
                                throw new JsonParseException(Message(61525, 899), index);
                            }
                            token.Length = 0;
                            break;
                        }
                    case ']':
                        {
                            if (stack.Count == 0)
                            {
                                throw new JsonParseException(Message(57745, 900));
                            }
                            // Only an array takes a trailing unquoted element such as the 3 in
                            // [1,2,3].
                            if (current is JsonArray && token.Length != 0)
                            {
                                current.Add(ParseValue(token, quoted));
                            }
                            // After the pop, the parent container becomes current. At the root,
                            // the closed array stays current so that it can be returned.
                            current = stack.Pop();
                            if (stack.Count != 0)
                            {
                                current = stack.Peek();
                            }
                            token.Length = 0;
                            break;
                        }
                    case ':':
                        {
                            // A name must be a non-empty quoted string, and it can only be added
                            // to an object.
                            if (token.Length == 0)
                            {
                                throw new JsonParseException(Message(59996, 589), index);
                            }
                            if (!quoted)
                            {
                                throw new JsonParseException(string.Format(Message(63432, 902), token), index);
                            }
                            string name = token.ToString();
                            token.Length = 0;
                            JsonProperty property = new JsonProperty(name, null);
                            JsonObject owner = current as JsonObject;
                            if (owner == null)
                            {
                                throw new JsonParseException(Message(61130, 903), index);
                            }
                            owner.Add(property);
                            current = property;
                            break;
                        }
                    case '"':
                        {
                            // ReadString returns the index of the closing quote, and the index++
                            // at the bottom of the loop moves past it.
                            quoted = true;
                            index = ReadString(token, index, json);
                            // A string with no open container stays in the buffer.
                            if (current == null)
                            {
                                break;
                            }
                            // Inside an array or after ':', the string is a complete value. Inside
                            // an object it is a key, so it stays buffered for ':'.
                            if (current.IsArray || current.IsProperty)
                            {
                                current.Add(ParseValue(token, quoted));
                                token.Length = 0;
                            }
                            // After a property value or key, control returns to the innermost open
                            // container.
                            if (!current.IsArray)
                            {
                                current = stack.Peek();
                            }
                            break;
                        }
                    case ',':
                        {
                            // A buffered unquoted token before ',' is an element or a property
                            // value. It cannot appear directly in an object or at the top level.
                            if (token.Length > 0)
                            {
                                if (current == null || current.IsObject)
                                {
                                    throw new JsonParseException(Message(57621, 904), index);
                                }
                                current.Add(ParseValue(token, quoted));
                                token.Length = 0;
                            }
                            // Outside an array, a comma ends a property, so the enclosing
                            // container becomes current again.
                            if (!current.IsArray)
                            {
                                if (stack.Count == 0)
                                {
                                    throw new JsonParseException(Message(63181, 905), index);
                                }
                                current = stack.Peek();
                            }
                            break;
                        }
                    default:
                        token.Append(json[index]);
                        // Any character that is not a delimiter extends an unquoted literal, such
                        // as digits, true or null.
                        quoted = false;
                        break;
                }

                index++;
            }

            // Leftover open containers mean the input ended before every '{' or '[' was closed.
            if (stack.Count != 0)
            {
                throw new JsonParseException(Message(63071, 906), index);
            }
            return current;
        }

        /// <summary>
        /// Tries types in order, so "42" gives int, and "3000000000", which is above int.MaxValue,
        /// gives long. "1.5" gives double, "true" gives bool, and any other text, including null,
        /// is returned as a string.
        /// </summary>
        private static object ParseValue(StringBuilder token, bool quoted)
        {
            string text = token.ToString();
            if (quoted)
            {
                return text;
            }

            int intValue;
            if (int.TryParse(text, out intValue))
            {
                return intValue;
            }

            long longValue;
            if (long.TryParse(text, out longValue))
            {
                return longValue;
            }

            double doubleValue;
            // The invariant culture makes '.' the decimal point whatever the machine's culture is.
            if (double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out doubleValue))
            {
                return doubleValue;
            }

            bool boolValue;
            // bool.TryParse ignores case, so True and TRUE also become booleans.
            if (bool.TryParse(text, out boolValue))
            {
                return boolValue;
            }

            return text;
        }

        /// <summary>
        /// start is the index of the opening quote. Decoded characters are appended to builder, and
        /// the index of the closing quote is returned.
        /// </summary>
        private static int ReadString(StringBuilder builder, int start, string json)
        {
            int index = start + 1;
            while (index < json.Length)
            {
                char c = json[index];
                if (c == '\\')
                {
                    // The escape character is read from the position after the backslash. The
                    // index++ after the switch then moves past it.
                    c = json[++index];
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
                            string hex = json.Substring(index + 1, 4);
                            index += 4;
                            builder.Append((char)int.Parse(hex, NumberStyles.HexNumber));
                            break;
                        // An unknown escape is kept as written, backslash included.
                        default:
                            builder.Append('\\');
                            builder.Append(c);
                            break;
                    }
                    index++;
                    continue;
                }

                if (c == '"')
                {
                    return index;
                }

                builder.Append(c);
                index++;
            }

            // Reaching the end without a closing quote reports the length of the input as the
            // position.
            throw new JsonParseException(Message(57452, 287), index);
        }

        /// <summary>
        /// Passes the StringTable entry for textKey and the NumberTable entry for numberKey to
        /// TextDecoder.Decode to produce the message text.
        /// </summary>
        private static string Message(int textKey, int numberKey)
        {
            return TextDecoder.Decode(StringTable.Get("", textKey), NumberTable.Get(numberKey));
        }
    }
}

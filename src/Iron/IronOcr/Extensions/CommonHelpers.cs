/*
 * Static helpers convert bytes, strings and XML values, and build diagnostic records for
 * exceptions, assemblies, processes and modules. The byte helpers cover hex text, reversed-order
 * reads and writes, repeating-key XOR and random fills. The string helpers cover pattern matching,
 * a hash that doesn't use string.GetHashCode, GUID derivation, trimming and camel-casing. The XML
 * extensions return null when an element or attribute is missing instead of throwing.
 * DescribeProcess calls DescribeModule for each non-main module, and DescribeException calls
 * itself for each inner exception; all of them add entries to a bpeseh record. The methods share
 * no state, so any call order works.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Internal helpers for byte, string, XML and diagnostic conversions.
    /// </summary>
    internal static class CommonHelpers
    {
        /// <summary>
        /// Converts an array of bytes to a hexadecimal string.
        /// </summary>
        /// <param name="bytes">Bytes to convert</param>
        /// <param name="upperCase">Whether letters are written in upper case</param>
        /// <returns>The hexadecimal string, or an empty string when the array is null</returns>
        internal static string ToHexString(byte[] bytes, bool upperCase)
        {
            // A null array gives an empty string rather than an exception, so callers can't tell
            // null apart from a zero-length array.
            if (bytes == null) return string.Empty;

            // Each byte becomes exactly two characters, so the buffer is sized once and filled by
            // a running index.
            char[] chars = new char[bytes.Length * 2];
            int charIndex = 0;
            for (int byteIndex = 0; byteIndex < bytes.Length; byteIndex++)
            {
                byte value = bytes[byteIndex];
                // The high nibble is written first, so byte 60 (0x3C) gives '3' here and then 12,
                // which is 'C' or 'c', from the low nibble.
                chars[charIndex++] = ToHexDigit(value >> 4, upperCase);
                chars[charIndex++] = ToHexDigit(value & 15, upperCase);
            }
            return new string(chars);
        }

        /// <summary>
        /// Expects a value from 0 to 15: 0 to 9 map to '0' through '9', and 10 to 15 map to 'A'
        /// through 'F' or 'a' through 'f' by offset from the letter.
        /// </summary>
        private static char ToHexDigit(int value, bool upperCase)
        {
            if (value >= 0 && value <= 9)
            {
                return (char)(value + '0');
            }
            // For value 12 the offset is 2, so the result is two letters after 'A', which is 'C'.
            int offset = value - 10;
            return (char)(offset + (upperCase ? 'A' : 'a'));
        }

        /// <summary>
        /// Reads a number of bytes from a binary reader and reverses their order.
        /// </summary>
        /// <param name="reader">Binary reader to read from</param>
        /// <param name="count">Number of bytes to read</param>
        /// <returns>The bytes in reversed order</returns>
        public static byte[] ReadReversedBytes(BinaryReader reader, int count)
        {
            // ReadBytes returns fewer bytes than asked for when the stream ends early, so the
            // length check below is what detects truncated input.
            byte[] bytes = reader.ReadBytes(count);
            // Short input throws instead of returning a partial array, so a reversed value is
            // never built from too few bytes.
            if (bytes.Length != count)
            {
                throw new InvalidOperationException(bpespg.pyapmn(bpeuss.vskuhw("", 59106), bpeusp.vskuhm(953)));
            }

            // The bytes come back in the opposite order from the stream, so 01 02 03 04 is
            // returned as 04 03 02 01.
            Array.Reverse(bytes);
            return bytes;
        }

        /// <summary>
        /// Writes a copy of an array of bytes in reversed order to a binary writer.
        /// </summary>
        /// <param name="writer">Binary writer to write to</param>
        /// <param name="bytes">Array of bytes to write</param>
        public static void WriteReversedBytes(BinaryWriter writer, byte[] bytes)
        {
            // Reversing a clone leaves the caller's array in its original order; reversing in
            // place would change the caller's data as a side effect.
            byte[] copy = (byte[])bytes.Clone();
            Array.Reverse(copy);
            writer.Write(copy);
        }

        /// <summary>
        /// Performs a XOR operation.
        /// </summary>
        /// <param name="data">Source array</param>
        /// <param name="key">Key array</param>
        /// <param name="offset">Position in the source array where the operation starts</param>
        /// <param name="count">Number of bytes to process</param>
        public static void XorWithKey(byte[] data, byte[] key, int offset, int count)
        {
            // The key repeats over the range, so an empty key makes the modulo divide by zero and
            // throw.
            int keyLength = key.Length;
            // Only the range from offset to offset + count is changed in place, and the range must
            // fit inside data.
            for (int index = 0; index < count; index++)
            {
                // The key index starts at zero for each call, not at offset. With a 3-byte key,
                // data[offset + 4] is XORed with key[1].
                data[index + offset] ^= key[index % keyLength];
            }
        }

        /// <summary>
        /// Generates a random array of bytes.
        /// </summary>
        /// <param name="length">Desirable length for the array</param>
        /// <returns>The array of bytes</returns>
        public static byte[] GetRandomBytes(int length)
        {
            // A length of zero gives an empty array, and a negative length throws when the array
            // is allocated.
            byte[] bytes = new byte[length];
            // A new bpesit instance fills the buffer on each call.
            new bpesit().NextBytes(bytes);
            return bytes;
        }

        /// <summary>
        /// Determines whether an array of bytes is null or empty.
        /// </summary>
        /// <param name="bytes">Byte array</param>
        /// <returns><code>true</code> if the array is null or empty, otherwise returns <code>false</code>.</returns>
        public static bool IsNullOrEmpty(byte[] bytes)
        {
            // Returns true for both a null and a zero-length array.
            if (bytes != null)
            {
                return bytes.Length == 0;
            }
            return true;
        }

        /// <summary>
        /// Determines whether an array is null or empty.
        /// </summary>
        /// <param name="array">The array</param>
        /// <returns><code>true</code> if the array is null or empty, otherwise returns <code>false</code>.</returns>
        public static bool IsNullOrEmptyArray<T>(this T[] array)
        {
            if (array != null)
            {
                return array.Length == 0;
            }
            return true;
        }

        /// <summary>
        /// Determines whether a value equals or matches any of the given patterns.
        /// An empty or missing list matches every value.
        /// </summary>
        public static bool MatchesAny(List<string> patterns, string value, StringComparison comparison)
        {
            // An empty or null pattern list means no filter, so every value passes.
            if (patterns == null || patterns.Count == 0)
            {
                return true;
            }

            // Patterns are tried in list order, and the first pattern that matches ends the search
            // with true.
            foreach (string pattern in patterns)
            {
                Regex regex = null;
                // A regex is built only when bpesen.einylh accepts the pattern. Other patterns are
                // compared as plain text only.
                if (bpesen.einylh(pattern))
                {
                    regex = new bpesen(pattern);
                    // Any comparison other than Ordinal makes the regex case-insensitive,
                    // including OrdinalIgnoreCase and the culture-based comparisons.
                    if (comparison != StringComparison.Ordinal)
                    {
                        regex = new bpesen(pattern, RegexOptions.IgnoreCase);
                    }
                }

                // The exact comparison is tried before the regex, so a pattern that equals the
                // value matches even if it would fail as a regex.
                if (string.Equals(pattern, value, comparison))
                {
                    return true;
                }

                if (regex != null && regex.IsMatch(value))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Computes a hash of a string that doesn't depend on the runtime.
        /// </summary>
        public static int GetStableHash(string text)
        {
            // Null and empty input both return the same fixed constant without entering the loop.
            if (string.IsNullOrEmpty(text))
            {
                return bpeusp.vskuhm(954);
            }

            // The hash starts at zero and mixes each character in with XOR, so the result depends
            // only on the characters and their positions.
            int hash = 0;
            int shift = 0;
            for (int index = 0; index < text.Length; index++)
            {
                int character = text[index];
                // C# gives ^ higher precedence than |, so this computes (character << s) |
                // ((character >> s) ^ constant), where s is the masked shift, and then XORs that
                // into the hash.
                hash ^= character << (shift & bpeusp.vskuhm(97)) | character >> (shift & bpeusp.vskuhm(97)) ^ bpeusp.vskuhm(955);
                // The shift moves forward by one for each character and wraps at the modulus, so
                // characters that are that far apart use the same shift.
                shift = (shift + 1) % bpeusp.vskuhm(46);
            }
            return hash;
        }

        /// <summary>
        /// Derives a GUID from a string.
        /// </summary>
        public static Guid ToGuid(string text)
        {
            // The generator is seeded with the string's GetHashCode, so a null text throws here
            // before any bytes are fed in.
            bpesfq generator = new bpesfq(text.GetHashCode());
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            // The whole UTF-8 encoding of the text is passed in one call before kbgkqo produces
            // the GUID, so this call order must be kept.
            generator.kbgkqn(bytes, 0, bytes.Length);
            return generator.kbgkqo();
        }

        /// <summary>
        /// Determines whether a string is null or consists only of white space.
        /// </summary>
        public static bool IsNullOrWhiteSpace(string text)
        {
            // Only null is tested here. An empty string skips the loop and also returns true.
            if (text == null)
            {
                return true;
            }

            for (int index = 0; index < text.Length; index++)
            {
                // Uses char.IsWhiteSpace, so tabs, line breaks and Unicode space separators all
                // count as white space.
                if (!char.IsWhiteSpace(text[index]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Trims a string and shortens it to the given length.
        /// </summary>
        public static string Truncate(string text, int maxLength)
        {
            // Null passes through as null, while any other string is trimmed even when it is
            // already short enough.
            if (text == null)
            {
                return null;
            }

            // Trimming happens before the length test, so surrounding spaces don't count toward
            // maxLength.
            text = text.Trim();
            if (text.Length > maxLength)
            {
                // The suffix is added after cutting, so the result is longer than maxLength by the
                // length of the suffix. A negative maxLength makes Substring throw.
                text = text.Substring(0, maxLength) + bpespg.pyapmn(bpeuss.vskuhw("", 59648), bpeusp.vskuhm(956));
            }
            return text;
        }

        /// <summary>
        /// Converts the first letter of a name to lower case, unless it is part of an acronym.
        /// </summary>
        public static string ToCamelCase(string text)
        {
            // Null, empty and already-lowercase names are returned unchanged.
            if (string.IsNullOrEmpty(text) || char.IsLower(text, 0))
            {
                return text;
            }

            // A second uppercase letter marks an acronym, so "ID" and "URLPath" stay as they are,
            // while "Name" becomes "name".
            if (text.Length > 1 && char.IsUpper(text, 1))
            {
                return text;
            }

            // Lowercasing uses the invariant culture, so the result doesn't depend on the current
            // culture. A one-letter name such as "X" becomes "x".
            char first = char.ToLowerInvariant(text[0]);
            return string.Concat(first.ToString(), text.Substring(1));
        }

        /// <summary>
        /// Passes null arguments, so Activator uses the type's parameterless constructor.
        /// </summary>
        internal static object CreateInstance(Type type)
        {
            return CreateInstance(type, null);
        }

        internal static object CreateInstance(Type type, object[] arguments)
        {
            // A null type is rejected here with ArgumentNullException before Activator is reached.
            if (type == null)
            {
                throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 61031), bpeusp.vskuhm(957)));
            }
            // Activator chooses the constructor by the argument list, and any exception thrown by
            // that constructor reaches the caller wrapped in a TargetInvocationException.
            return Activator.CreateInstance(type, arguments);
        }

        /// <summary>
        /// Returns null when the attribute is absent, and Attribute.GetCustomAttribute throws
        /// AmbiguousMatchException when more than one is applied.
        /// </summary>
        internal static Attribute GetAttribute(Type type, Type attributeType, bool inherit = false)
        {
            return Attribute.GetCustomAttribute(type, attributeType, inherit);
        }

        /// <summary>
        /// Takes the key from the assembly that defines the type.
        /// </summary>
        internal static byte[] GetPublicKey(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 59952), bpeusp.vskuhm(958)));
            }
            return GetPublicKey(type.Assembly);
        }

        internal static byte[] GetPublicKey(Assembly assembly)
        {
            if (assembly == null)
            {
                throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 61788), bpeusp.vskuhm(959)));
            }

            // An unsigned assembly yields an empty key, which the length check below turns into
            // null.
            byte[] publicKey = assembly.GetName().GetPublicKey();
            // The key is returned only when its length equals the size given by
            // bpeusp.vskuhm(960). Any other length gives null, so callers must check for null.
            if (!IsValidPublicKey(publicKey))
            {
                return null;
            }
            return publicKey;
        }

        /// <summary>
        /// Only the length is checked here, not the content of the key.
        /// </summary>
        private static bool IsValidPublicKey(byte[] publicKey)
        {
            if (publicKey == null)
            {
                return false;
            }
            return publicKey.Length == bpeusp.vskuhm(960);
        }

        /// <summary>
        /// Reads the first direct child with that name. A missing child gives null, while a child
        /// with no text gives an empty string.
        /// </summary>
        public static string GetElementValue(this XElement element, string name)
        {
            XElement child = element.Element(name);
            if (child != null)
            {
                return child.Value;
            }
            return null;
        }

        /// <summary>
        /// A missing child gives null. A child that is present is decoded from Base64 by GetBytes.
        /// </summary>
        public static byte[] GetElementBytes(this XElement element, string name)
        {
            XElement child = element.Element(name);
            if (child != null)
            {
                return GetBytes(child);
            }
            return null;
        }

        public static byte[] GetBytes(this XElement element)
        {
            string value = element.Value;
            if (value != null)
            {
                // Empty content decodes to an empty array, and text that isn't valid Base64 throws
                // FormatException to the caller.
                return Convert.FromBase64String(value);
            }
            return null;
        }

        /// <summary>
        /// A missing attribute gives null instead of throwing, so callers can supply their own
        /// default.
        /// </summary>
        public static string GetAttributeValue(this XElement element, string name)
        {
            XAttribute attribute = element.Attribute(name);
            if (attribute != null)
            {
                return attribute.Value;
            }
            return null;
        }

        public static DateTime? GetAttributeDate(this XElement element, string name)
        {
            XAttribute attribute = element.Attribute(name);
            // Parse errors of any kind are swallowed, so a malformed date and a missing attribute
            // both come back as null.
            try
            {
                if (attribute != null)
                {
                    // A null format provider means the current culture is used to read the text,
                    // with the style flags taken from bpeusp.vskuhm(19).
                    return DateTime.Parse(attribute.Value, null, (DateTimeStyles)bpeusp.vskuhm(19));
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        public static string ToXmlDateString(DateTime date)
        {
            // XmlConvert writes the date with the given custom format string, using the invariant
            // culture.
            return XmlConvert.ToString(date, bpespg.pyapmn(bpeuss.vskuhw("", 57569), bpeusp.vskuhm(961)));
        }

        /// <summary>
        /// Builds a diagnostic record of an exception.
        /// </summary>
        public static bpeseh DescribeException(Exception exception, bool includeInnerExceptions = true, bool includeStackTrace = true)
        {
            // Entries are added in a fixed order: type name, message, source, then the optional
            // stack trace and the inner exceptions.
            bpeseh details = new bpeseh();
            details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 57368), bpeusp.vskuhm(963)), exception.GetType().FullName);
            details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 58594), bpeusp.vskuhm(964)), exception.Message);
            details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 57373), bpeusp.vskuhm(962)), exception.Source);
            if (includeStackTrace)
            {
                // The stack trace is stored as an array of lines, or as null when the exception
                // was never thrown.
                details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 60274), bpeusp.vskuhm(965)), SplitStackTrace(exception.StackTrace));
            }

            // When inner exceptions are left out, or there are none, the record ends here without
            // an inner-exception entry.
            if (!includeInnerExceptions || exception.InnerException == null)
            {
                return details;
            }

            List<bpesee> innerDetails = new List<bpesee>();
            // The loop walks the whole InnerException chain from the outermost to the innermost
            // exception, so deep nesting becomes one flat array.
            for (Exception inner = exception.InnerException; inner != null; inner = inner.InnerException)
            {
                // Each inner exception is described without its own inner exceptions, so no
                // exception appears twice. Its stack trace is always included, whatever this
                // call's includeStackTrace was.
                innerDetails.Add((bpesee)DescribeException(inner, false, true));
            }
            details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 58482), bpeusp.vskuhm(966)), innerDetails.ToArray());
            return details;
        }

        private static string[] SplitStackTrace(string stackTrace)
        {
            // Null or empty input gives null, not an empty array.
            if (string.IsNullOrEmpty(stackTrace))
            {
                return null;
            }

            string[] separators = new string[2];
            separators[0] = bpespg.pyapmn(bpeuss.vskuhw("", 62734), bpeusp.vskuhm(967));
            separators[1] = bpespg.pyapmn(bpeuss.vskuhw("", 61836), bpeusp.vskuhm(968));
            // RemoveEmptyEntries drops the blank pieces that sit between adjacent separators, so
            // only frames that have text are kept.
            return stackTrace.Split(separators, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Builds a diagnostic record of an assembly.
        /// </summary>
        public static bpeseh DescribeAssembly(Assembly assembly)
        {
            bpeseh details = new bpeseh();
            details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 60170), bpeusp.vskuhm(969)), assembly.FullName);
            details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 63253), bpeusp.vskuhm(970)), assembly.GlobalAssemblyCache);
            // Assemblies loaded from memory or built at run time have an empty Location, so no
            // file can be read for their version.
            if (!string.IsNullOrEmpty(assembly.Location))
            {
                // Failures while reading file version data are ignored, and the record is then
                // returned without the file version entry.
                try
                {
                    FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
                    details.ftkvvb(bpespg.pyapmn(bpeuss.vskuhw("", 59482), bpeusp.vskuhm(971)), versionInfo.FileVersion);
                }
                catch (Exception)
                {
                }
            }
            details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 63028), bpeusp.vskuhm(972)), assembly.IsFullyTrusted);
            return details;
        }

        /// <summary>
        /// Builds a diagnostic record of a process.
        /// </summary>
        public static bpeseh DescribeProcess(Process process, bool includeModules = false)
        {
            bpeseh details = new bpeseh();
            details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 61474), bpeusp.vskuhm(973)), process.Id);
            details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 57466), bpeusp.vskuhm(974)), process.SessionId);
            details.ftkvvb(bpespg.pyapmn(bpeuss.vskuhw("", 60306), bpeusp.vskuhm(975)), process.ProcessName);

            // The main module's file name and version are recorded only when MainModule is not
            // null.
            if (process.MainModule != null)
            {
                ProcessModule mainModule = process.MainModule;
                details.ftkvvb(bpespg.pyapmn(bpeuss.vskuhw("", 61613), bpeusp.vskuhm(976)), mainModule.FileName);
                FileVersionInfo versionInfo = mainModule.FileVersionInfo;
                details.ftkvvb(bpespg.pyapmn(bpeuss.vskuhw("", 62722), bpeusp.vskuhm(977)), versionInfo != null ? versionInfo.FileVersion : null);
            }

            if (process.StartInfo != null)
            {
                ProcessStartInfo startInfo = process.StartInfo;
                details.ftkvvb(bpespg.pyapmn(bpeuss.vskuhw("", 60189), bpeusp.vskuhm(978)), startInfo.UserName);
                details.ftkvvb(bpespg.pyapmn(bpeuss.vskuhw("", 60427), bpeusp.vskuhm(979)), startInfo.Arguments);
                details.ftkvvb(bpespg.pyapmn(bpeuss.vskuhw("", 60071), bpeusp.vskuhm(454)), startInfo.WorkingDirectory);
                details.ftkvvb(bpespg.pyapmn(bpeuss.vskuhw("", 62708), bpeusp.vskuhm(969)), startInfo.Domain);
            }

            details.ftkvvb(bpespg.pyapmn(bpeuss.vskuhw("", 63384), bpeusp.vskuhm(980)), process.MainWindowTitle);
            details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 57966), bpeusp.vskuhm(981)), process.Threads.Count);
            details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 59974), bpeusp.vskuhm(982)), process.HandleCount);
            details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 63713), bpeusp.vskuhm(983)), process.Responding);
            details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 61699), bpeusp.vskuhm(984)), process.BasePriority);

            // The entries in this block stop at the first property that throws. Entries added
            // before the failure stay in the record, and the memory counters after the block are
            // still added.
            try
            {
                details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 62408), bpeusp.vskuhm(985)), process.PriorityClass);
                details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 59271), bpeusp.vskuhm(986)), process.StartTime);
                details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 59395), bpeusp.vskuhm(987)), process.HasExited);
                // ExitCode and ExitTime are read only after HasExited is true, because they throw
                // while the process is still running.
                if (process.HasExited)
                {
                    details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 61218), bpeusp.vskuhm(988)), process.ExitCode);
                    details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 57659), bpeusp.vskuhm(989)), process.ExitTime);
                }
                details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 63719), bpeusp.vskuhm(990)), process.TotalProcessorTime);
                details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 63720), bpeusp.vskuhm(991)), process.UserProcessorTime);
            }
            catch (Exception)
            {
            }

            details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 59803), bpeusp.vskuhm(992)), process.PrivateMemorySize64);
            details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 61131), bpeusp.vskuhm(997)), process.WorkingSet64);
            details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 59202), bpeusp.vskuhm(993)), process.PeakWorkingSet64);
            details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 62598), bpeusp.vskuhm(479)), process.PagedMemorySize64);
            details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 60652), bpeusp.vskuhm(994)), process.PeakPagedMemorySize64);
            details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 60134), bpeusp.vskuhm(995)), process.VirtualMemorySize64);
            details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 60225), bpeusp.vskuhm(996)), process.PeakVirtualMemorySize64);

            // Modules are listed only when the caller asks for them and the collection is not
            // null.
            if (!includeModules || process.Modules == null)
            {
                return details;
            }

            ProcessModuleCollection modules = process.Modules;
            List<bpesee> moduleDetails = new List<bpesee>();
            for (int index = 0; index < modules.Count; index++)
            {
                ProcessModule module = modules[index];
                try
                {
                    // A module that is the same object as MainModule is skipped, since the main
                    // module's details were already recorded above.
                    if ((object)module != (object)process.MainModule)
                    {
                        // Each module is wrapped in its own try, so one unreadable module drops
                        // only its own entry and not the rest.
                        moduleDetails.Add((bpesee)DescribeModule(module));
                    }
                }
                catch
                {
                }
            }
            details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 59873), bpeusp.vskuhm(487)), moduleDetails);
            return details;
        }

        /// <summary>
        /// Builds a diagnostic record of a loaded module.
        /// </summary>
        public static bpeseh DescribeModule(ProcessModule module)
        {
            bpeseh details = new bpeseh();
            details.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 62082), bpeusp.vskuhm(998)), module.FileName);
            FileVersionInfo versionInfo = module.FileVersionInfo;
            // When no version information is available, null is recorded for the version.
            details.ftkvvb(bpespg.pyapmn(bpeuss.vskuhw("", 59365), bpeusp.vskuhm(999)), versionInfo != null ? versionInfo.FileVersion : null);
            // The base address is formatted with the given format string and joined to a prefix,
            // giving one text value instead of a raw pointer.
            details.ftkvvb(bpespg.pyapmn(bpeuss.vskuhw("", 60576), bpeusp.vskuhm(1000)), string.Concat(bpespg.pyapmn(bpeuss.vskuhw("", 62954), bpeusp.vskuhm(1001)), module.BaseAddress.ToString(bpespg.pyapmn(bpeuss.vskuhw("", 58864), bpeusp.vskuhm(1002)))));
            return details;
        }
    }
}

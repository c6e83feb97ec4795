/*
 * Provides small static helpers for byte arrays (hex text, reversed reads and writes,
 * repeating-key XOR, random fill), string checks and reshaping, reflection lookups, null-tolerant
 * reads from LINQ to XML elements, and diagnostic snapshots. The Describe overloads each build a
 * tlpyxr for an exception, an assembly, a process or a module by passing name and value pairs to
 * pfpqtj or pfpqth, with every name produced by tlpziq.toyflg. The process overload nests entries
 * from the module overload, and the exception overload calls itself for each inner exception. The
 * class has no fields, so the helpers share no state and need no call order.
 */
namespace IronOcr.Assets.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Xml;
    using System.Xml.Linq;

    /// <summary>
    /// Keeps no fields; every member is static and depends only on its arguments and the tlqbmv,
    /// tlqbmy and tlpziq helpers.
    /// </summary>
    static class CommonExtensions
    {
        /// <summary>
        /// Returns an empty string instead of throwing for null input. Each byte writes two
        /// characters, one from its value shifted right and one from its value masked, each mapped
        /// by ToHexDigit, so the array on the next line must be sized for two characters per byte
        /// or the second write overruns it.
        /// </summary>
        internal static string ToHexString(byte[] bytes, bool upperCase)
        {
            if (bytes == null)
            {
                return string.Empty;
            }

            char[] chars = new char[bytes.Length * tlqbmv.cxgscu(20)];
            int index = tlqbmv.cxgscu(1);

            for (int i = tlqbmv.cxgscu(1); i < bytes.Length; i += tlqbmv.cxgscu(0))
            {
                byte value = bytes[i];
                chars[index++] = ToHexDigit(value >> tlqbmv.cxgscu(18), upperCase);
                chars[index++] = ToHexDigit(value & tlqbmv.cxgscu(30), upperCase);
            }

            return new string(chars);
        }
        /// <summary>
        /// Values from the low bound through the high bound of the first test are moved by one
        /// fixed offset. Every other value is rebased by subtracting a constant and adding a base
        /// picked by upperCase, so upperCase affects only values outside that first range.
        /// </summary>
        private static char ToHexDigit(int value, bool upperCase)
        {
            if (value >= tlqbmv.cxgscu(1) && value <= tlqbmv.cxgscu(78))
            {
                return (char)(value + tlqbmv.cxgscu(6));
            }

            int offset = value - tlqbmv.cxgscu(85);
            return (char)(offset + (upperCase ? tlqbmv.cxgscu(99) : tlqbmv.cxgscu(202)));
        }
        /// <summary>
        /// BinaryReader.ReadBytes returns fewer bytes than asked when the stream ends, so a short
        /// read throws InvalidOperationException instead of reversing a partial value. A full read
        /// is reversed in place: bytes read as 01 02 03 come back as 03 02 01.
        /// </summary>
        public static byte[] ReadBytesReversed(BinaryReader reader, int count)
        {
            byte[] b = reader.ReadBytes(count);

            if (b.Length != count)
            {
                throw new InvalidOperationException(tlpziq.toyflg(tlqbmy.cxgscu("ımП", 63473), tlqbmv.cxgscu(925)));
            }

            Array.Reverse(b);
            return b;
        }
        /// <summary>
        /// Reverses a copy, so the caller's array keeps its order; a null array throws on Clone
        /// before anything is written.
        /// </summary>
        public static void WriteBytesReversed(BinaryWriter writer, byte[] bytes)
        {
            byte[] b = (byte[])bytes.Clone();

            Array.Reverse(b);
            writer.Write(b);
        }
        /// <summary>
        /// XORs data[offset] through data[offset + count - 1] in place and restarts the key from
        /// its start each time it runs out: with a 3-byte key, position offset + 4 uses key[1]. An
        /// empty key fails on the modulo, and offset + count past data.Length throws only after the
        /// earlier bytes have already been changed.
        /// </summary>
        public static void XorWithKey(byte[] data, byte[] key, int offset, int count)
        {
            int keyLength = key.Length;

            for (int i = tlqbmv.cxgscu(1); i < count; i += tlqbmv.cxgscu(0))
            {
                data[i + offset] ^= key[i % keyLength];
            }
        }
        /// <summary>
        /// Allocates count bytes and fills them through tlpzcd.NextBytes; a negative count throws
        /// when the array is created.
        /// </summary>
        public static byte[] GetRandomBytes(int count)
        {
            byte[] a = new byte[count];
            new tlpzcd().NextBytes(a);
            return a;
        }
        /// <summary>
        /// This overload is not an extension method, so extension syntax on a byte array binds to
        /// the generic version below; both treat null and a length equal to cxgscu(1) the same way.
        /// </summary>
        public static bool IsNullOrEmpty(byte[] bytes)
        {
            return (bytes == null) || (bytes.Length == tlqbmv.cxgscu(1));
        }
        public static bool IsNullOrEmpty<T>(this T[] items)
        {
            return (items == null) || (items.Length == tlqbmv.cxgscu(1));
        }
        /// <summary>
        /// An exact string.Equals under the given comparison is tested before the regex. A pattern
        /// becomes a regex only when tlpyxx.qjw accepts it, and every comparison other than Ordinal
        /// adds RegexOptions.IgnoreCase, so OrdinalIgnoreCase and the culture comparisons all match
        /// regexes case-insensitively. A null or empty list returns the same value as a match.
        /// </summary>
        public static bool MatchesAny(List<string> patterns, string value, StringComparison comparison)
        {
            if ((patterns == null) || (patterns.Count == 0))
            {
                return tlqbmv.cxgscu(0) != 0;
            }

            foreach (string pattern in patterns)
            {
                Regex regex = null;

                // A new regex is built for each pattern on each call, and nothing is cached
                // between calls.
                if (tlpyxx.qjw(pattern))
                {
                    if (comparison == StringComparison.Ordinal)
                    {
                        regex = new tlpyxx(pattern);
                    }
                    else
                    {
                        regex = new tlpyxx(pattern, RegexOptions.IgnoreCase);
                    }
                }

                if (string.Equals(pattern, value, comparison))
                {
                    return tlqbmv.cxgscu(0) != 0;
                }

                if (regex != null && regex.IsMatch(value))
                {
                    return tlqbmv.cxgscu(0) != 0;
                }
            }

            // Reached only when no pattern matched either exactly or through its regex.
            return tlqbmv.cxgscu(1) != 0;
        }

        /// <summary>
        /// Folds each character into the hash by XOR, joining a left and a right shift of the
        /// character by an amount that cycles under a modulus. The result depends only on the
        /// characters, not on the runtime's string hashing. Null and empty text share one fixed
        /// value.
        /// </summary>
        public static int GetStableHashCode(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return tlqbmv.cxgscu(926);
            }

            int hash = tlqbmv.cxgscu(1);
            int shift = tlqbmv.cxgscu(1);

            for (int i = tlqbmv.cxgscu(1); i < text.Length; i += tlqbmv.cxgscu(0))
            {
                int ch = text[i];
                hash ^= ch << (shift & tlqbmv.cxgscu(36)) | ch >> (shift & tlqbmv.cxgscu(36)) ^ tlqbmv.cxgscu(927);
                // Advances the shift once per character and wraps it so it stays below the
                // modulus.
                shift = (shift + tlqbmv.cxgscu(0)) % tlqbmv.cxgscu(56);
            }

            return hash;
        }
        /// <summary>
        /// Seeds tlpyza with text.GetHashCode, feeds it the UTF-8 bytes of the whole text, then
        /// takes the Guid from the parameterless jpigkh call. Null text throws on GetHashCode.
        /// </summary>
        public static Guid ToGuid(string text)
        {
            tlpyza b = new tlpyza(text.GetHashCode());
            byte[] a = Encoding.UTF8.GetBytes(text);

            b.jpigkh(a, tlqbmv.cxgscu(1), a.Length);
            return b.jpigkh();
        }
        /// <summary>
        /// Null text and text made only of whitespace, including the empty string, return the same
        /// result. The first non-whitespace character returns the cxgscu(1) branch at once.
        /// </summary>
        public static bool IsNullOrWhiteSpace(string text)
        {
            if (text == null)
            {
                return tlqbmv.cxgscu(0) != 0;
            }

            for (int i = tlqbmv.cxgscu(1); i < text.Length; i += tlqbmv.cxgscu(0))
            {
                if (!char.IsWhiteSpace(text[i]))
                {
                    return tlqbmv.cxgscu(1) != 0;
                }
            }

            return tlqbmv.cxgscu(0) != 0;
        }
        /// <summary>
        /// Trims before measuring, so surrounding spaces never count toward maxLength. When the
        /// text is cut, it keeps maxLength characters from the cxgscu(1) start and appends a suffix
        /// from tlpziq.toyflg, so the result can be longer than maxLength. A negative maxLength
        /// makes Substring throw.
        /// </summary>
        public static string Truncate(string text, int maxLength)
        {
            if (text == null)
            {
                return null;
            }

            text = text.Trim();

            if (text.Length > maxLength)
            {
                text = text.Substring(tlqbmv.cxgscu(1), maxLength) +
                    tlpziq.toyflg(tlqbmy.cxgscu("ım", 61877), tlqbmv.cxgscu(928));
            }
            return text;
        }
        /// <summary>
        /// Returns the text unchanged when the character at index cxgscu(1) is already lower-case,
        /// or when the character at index cxgscu(0) is upper-case. Otherwise it lower-cases the
        /// cxgscu(1) character with invariant rules and joins it to the rest of the text from index
        /// cxgscu(0). The length check keeps that second test from indexing past the end of a short
        /// string.
        /// </summary>
        public static string ToCamelCase(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            if (char.IsLower(text, tlqbmv.cxgscu(1)))
            {
                return text;
            }

            if (text.Length > tlqbmv.cxgscu(0) && char.IsUpper(text, tlqbmv.cxgscu(0)))
            {
                return text;
            }

            char c = char.ToLowerInvariant(text[tlqbmv.cxgscu(1)]);

            return string.Concat(c.ToString(), text.Substring(tlqbmv.cxgscu(0)));
        }

        /// <summary>
        /// A null argument array makes Activator.CreateInstance use the parameterless constructor.
        /// </summary>
        internal static object CreateInstance(Type type)
        {
            return CreateInstance(type, (object[])null);
        }
        /// <summary>
        /// Only the type is checked here. A missing matching constructor, or one that throws,
        /// surfaces from Activator.CreateInstance.
        /// </summary>
        internal static object CreateInstance(Type type, object[] args)
        {
            if (type == null)
            {
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("ım", 59008), tlqbmv.cxgscu(929)));
            }
            return Activator.CreateInstance(type, args);
        }

        /// <summary>
        /// Returns null when the attribute is absent, and Attribute.GetCustomAttribute throws
        /// AmbiguousMatchException when several are applied. Attributes from base types count only
        /// when inherit is set.
        /// </summary>
        internal static Attribute GetAttribute(Type type, Type attributeType, bool inherit = false)
        {
            return Attribute.GetCustomAttribute(type, attributeType, inherit);
        }

        /// <summary>
        /// Delegates to the assembly overload for the assembly that defines the type.
        /// </summary>
        internal static byte[] GetPublicKey(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("ım", 58667), tlqbmv.cxgscu(930)));
            }
            return GetPublicKey(type.Assembly);
        }
        /// <summary>
        /// Returns the key only when IsValidPublicKey accepts it, so callers get null rather than a
        /// key of an unexpected length.
        /// </summary>
        internal static byte[] GetPublicKey(Assembly assembly)
        {
            if (assembly == null)
            {
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("ım", 62700), tlqbmv.cxgscu(931)));
            }

            byte[] a = assembly.GetName().GetPublicKey();

            if (!IsValidPublicKey(a))
            {
                return null;
            }

            return a;
        }
        /// <summary>
        /// Accepts only keys whose length equals one fixed constant; null takes the cxgscu(1)
        /// branch.
        /// </summary>
        private static bool IsValidPublicKey(byte[] key)
        {
            if (key == null)
            {
                return tlqbmv.cxgscu(1) != 0;
            }

            return key.Length == tlqbmv.cxgscu(932);
        }

        /// <summary>
        /// A missing child gives null, while a present but empty child gives an empty string, so
        /// callers can tell the two apart. A plain name matches only elements without a namespace
        /// unless the string is in expanded {namespace}name form.
        /// </summary>
        public static string GetElementValue(this XElement parent, string name)
        {
            XElement b = parent.Element(name);

            if (b != null)
            {
                return b.Value;
            }

            return null;
        }
        /// <summary>
        /// A missing child gives null, but a present child whose text is not valid Base64 throws
        /// FormatException from Convert.FromBase64String.
        /// </summary>
        public static byte[] GetElementBytes(this XElement parent, string name)
        {
            XElement b = parent.Element(name);

            if (b != null)
            {
                return ReadBase64(b);
            }

            return null;
        }
        public static byte[] ReadBase64(this XElement element)
        {
            string a = element.Value;

            if (a != null)
            {
                return Convert.FromBase64String(a);
            }

            return null;
        }

        /// <summary>
        /// Works like GetElementValue but for attributes, returning null only when the attribute is
        /// absent.
        /// </summary>
        public static string GetAttributeValue(this XElement element, string name)
        {
            XAttribute b = element.Attribute(name);

            if (b != null)
            {
                return b.Value;
            }

            return null;
        }
        /// <summary>
        /// DateTimeStyles.RoundtripKind keeps the DateTimeKind the text implies, and the null
        /// provider means the current culture is used. Text that cannot be parsed is swallowed and,
        /// like a missing attribute, yields null.
        /// </summary>
        public static DateTime? GetAttributeDateTime(this XElement element, string name)
        {
            XAttribute b = element.Attribute(name);

            try
            {
                if (b != null)
                {
                    return DateTime.Parse(b.Value, null, DateTimeStyles.RoundtripKind);
                }
            }
            catch (Exception)
            {
            }
            DateTime? c;
            c = default(DateTime?);

            return c;
        }

        /// <summary>
        /// XmlConvert formats with the format string from tlpziq.toyflg under invariant culture
        /// rules.
        /// </summary>
        public static string ToXmlString(DateTime value)
        {
            return XmlConvert.ToString(value, tlpziq.toyflg(tlqbmy.cxgscu("ıls", 61725), tlqbmv.cxgscu(933)));
        }

        /// <summary>
        /// Records the source, the full type name and the message, then optionally the stack trace
        /// split into lines. When includeInner is set, it walks the whole InnerException chain in a
        /// loop, describes each link with fixed flag values, and stores the results as one array
        /// ordered from nearest to deepest. A null exception throws on the first property read.
        /// </summary>
        public static tlpyxr Describe(System.Exception exception, bool includeInner = true, bool includeStackTrace = true)
        {
            tlpyxr c = new tlpyxr();

            c.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ıls", 58552), tlqbmv.cxgscu(934)), exception.Source);
            c.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ıls", 61254), tlqbmv.cxgscu(935)), exception.GetType().FullName);
            c.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ıls", 61323), tlqbmv.cxgscu(936)), exception.Message);

            if (includeStackTrace)
            {
                c.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ıls", 61148), tlqbmv.cxgscu(937)), SplitLines(exception.StackTrace));
            }

            if (includeInner && exception.InnerException != null)
            {
                List<tlpyxo> d = new List<tlpyxo>();
                Exception e = exception.InnerException;

                while (e != null)
                {
                    d.Add((tlpyxo)Describe(e, tlqbmv.cxgscu(1) != 0, tlqbmv.cxgscu(0) != 0));
                    e = e.InnerException;
                }

                c.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ıls", 58623), tlqbmv.cxgscu(938)), d.ToArray());
            }

            return c;
        }
        /// <summary>
        /// Splits on the two separators set up below and drops empty pieces. A null or empty stack
        /// trace yields null, not an empty array.
        /// </summary>
        private static string[] SplitLines(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            string d = text;

            string[] e = new string[tlqbmv.cxgscu(20)];
            e[tlqbmv.cxgscu(1)] = tlpziq.toyflg(tlqbmy.cxgscu("ıls", 59448), tlqbmv.cxgscu(939));

            e[tlqbmv.cxgscu(0)] = tlpziq.toyflg(tlqbmy.cxgscu("ıls", 62359), tlqbmv.cxgscu(940));
            return d.Split(e, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Location is empty for assemblies loaded from memory, so the file version is skipped for
        /// them. A failure while reading version info is swallowed, and only that entry is left
        /// out.
        /// </summary>
        public static tlpyxr Describe(Assembly assembly)
        {
            tlpyxr a = new tlpyxr();

            a.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ıls", 60175), tlqbmv.cxgscu(941)), assembly.FullName);
            a.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ıls", 58308), tlqbmv.cxgscu(942)), assembly.GlobalAssemblyCache);

            if (!string.IsNullOrEmpty(assembly.Location))
            {
                try
                {
                    FileVersionInfo b = FileVersionInfo.GetVersionInfo(assembly.Location);

                    a.pfpqth(tlpziq.toyflg(tlqbmy.cxgscu("ıls", 58449), tlqbmv.cxgscu(943)), b.FileVersion);
                }
                catch (Exception)
                {
                }
            }

            a.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ıls", 61175), tlqbmv.cxgscu(944)), assembly.IsFullyTrusted);

            return a;
        }
        /// <summary>
        /// Entries read outside the try block are always recorded. Inside it, the first property
        /// that throws skips the rest of the block: if StartTime throws, HasExited and the
        /// processor times are missing but PriorityClass is kept. ExitCode and ExitTime are read
        /// only after HasExited reports the process has ended. Without detailed, the result stops
        /// after the private memory size.
        /// </summary>
        public static tlpyxr Describe(Process process, bool detailed = false)
        {
            tlpyxr b = new tlpyxr();

            b.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ım", 59516), tlqbmv.cxgscu(945)), process.Id);
            b.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ım", 58605), tlqbmv.cxgscu(946)), process.SessionId);
            b.pfpqth(tlpziq.toyflg(tlqbmy.cxgscu("ıls", 58788), tlqbmv.cxgscu(947)), process.ProcessName);

            if (process.MainModule != null)
            {
                ProcessModule mainModule = process.MainModule;
                b.pfpqth(tlpziq.toyflg(tlqbmy.cxgscu("ım", 59770), tlqbmv.cxgscu(948)), mainModule.FileName);
                FileVersionInfo versionInfo = mainModule.FileVersionInfo;
                b.pfpqth(tlpziq.toyflg(tlqbmy.cxgscu("ım", 63499), tlqbmv.cxgscu(949)), (versionInfo == null) ? null : versionInfo.FileVersion);
            }

            if (process.StartInfo != null)
            {
                ProcessStartInfo d = process.StartInfo;
                b.pfpqth(tlpziq.toyflg(tlqbmy.cxgscu("ım", 60003), tlqbmv.cxgscu(950)), d.UserName);
                b.pfpqth(tlpziq.toyflg(tlqbmy.cxgscu("ım", 61274), tlqbmv.cxgscu(951)), d.Arguments);
                b.pfpqth(tlpziq.toyflg(tlqbmy.cxgscu("ım", 62464), tlqbmv.cxgscu(425)), d.WorkingDirectory);
                b.pfpqth(tlpziq.toyflg(tlqbmy.cxgscu("ım", 57416), tlqbmv.cxgscu(941)), d.Domain);
            }

            b.pfpqth(tlpziq.toyflg(tlqbmy.cxgscu("ım", 57672), tlqbmv.cxgscu(952)), process.MainWindowTitle);

            b.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ım", 57733), tlqbmv.cxgscu(953)), process.Threads.Count);
            b.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ım", 62145), tlqbmv.cxgscu(954)), process.HandleCount);
            b.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ım", 63227), tlqbmv.cxgscu(955)), process.Responding);
            b.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ım", 58073), tlqbmv.cxgscu(956)), process.BasePriority);

            try
            {
                b.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ım", 62313), tlqbmv.cxgscu(957)), process.PriorityClass);
                b.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ım", 58428), tlqbmv.cxgscu(958)), process.StartTime);
                b.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ım", 59631), tlqbmv.cxgscu(959)), process.HasExited);

                if (process.HasExited)
                {
                    b.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ıls", 58177), tlqbmv.cxgscu(960)), process.ExitCode);
                    b.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ım", 61126), tlqbmv.cxgscu(961)), process.ExitTime);
                }

                b.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ım", 59268), tlqbmv.cxgscu(962)), process.TotalProcessorTime);
                b.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ım", 62485), tlqbmv.cxgscu(963)), process.UserProcessorTime);
            }
            catch (Exception)
            {
            }

            b.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ım", 59576), tlqbmv.cxgscu(964)), process.PrivateMemorySize64);

            if (!detailed)
            {
                return b;
            }

            b.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ıls", 62592), tlqbmv.cxgscu(965)), process.PeakWorkingSet64);
            b.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ıls", 61599), tlqbmv.cxgscu(450)), process.PagedMemorySize64);
            b.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ıls", 61607), tlqbmv.cxgscu(966)), process.PeakPagedMemorySize64);
            b.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ıls", 60248), tlqbmv.cxgscu(967)), process.VirtualMemorySize64);
            b.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ıls", 60322), tlqbmv.cxgscu(968)), process.PeakVirtualMemorySize64);
            b.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ıls", 57828), tlqbmv.cxgscu(969)), process.WorkingSet64);

            // Each module is described in its own try, so one unreadable module is skipped without
            // losing the others. The main module is left out, since it was already recorded above.
            if (process.Modules != null)
            {
                ProcessModuleCollection e = process.Modules;
                List<tlpyxo> f = new List<tlpyxo>();

                for (int g = tlqbmv.cxgscu(1); g < e.Count; g += tlqbmv.cxgscu(0))
                {
                    ProcessModule module = e[g];

                    try
                    {
                        if (module != process.MainModule)
                        {
                            f.Add((tlpyxo)Describe(module));
                        }
                    }
                    catch
                    {
                    }
                }

                b.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ım", 60273), tlqbmv.cxgscu(458)), f);
            }

            return b;
        }

        /// <summary>
        /// Records the file name, the file version (or null when FileVersionInfo is missing), and
        /// the base address formatted with a format string and prefixed with text, both taken from
        /// tlpziq.toyflg.
        /// </summary>
        public static tlpyxr Describe(ProcessModule module)
        {
            tlpyxr b = new tlpyxr();

            b.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ıls", 57579), tlqbmv.cxgscu(970)), module.FileName);
            FileVersionInfo versionInfo = module.FileVersionInfo;
            b.pfpqth(tlpziq.toyflg(tlqbmy.cxgscu("ıls", 57829), tlqbmv.cxgscu(971)), (versionInfo == null) ? null : versionInfo.FileVersion);
            b.pfpqth(tlpziq.toyflg(tlqbmy.cxgscu("ıls", 57612), tlqbmv.cxgscu(972)), tlpziq.toyflg(tlqbmy.cxgscu("ıls", 62806), tlqbmv.cxgscu(973)) + module.BaseAddress.ToString(tlpziq.toyflg(tlqbmy.cxgscu("ıls", 58198), tlqbmv.cxgscu(974))));

            return b;
        }

    }
}

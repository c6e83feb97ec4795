/*
 * Offers stateless helpers for byte arrays (hex text, byte-reversed reads and writes,
 * repeating-key XOR, random bytes), string tests and conversions, reflection lookups, XML element
 * reading and diagnostic snapshots. The class holds no fields, so the methods share no state and
 * can be called in any order. HexBinary turns each byte into two characters through GetHexValue.
 * The Diagnostic overloads build KeyValuePairEx records and feed one another: the process overload
 * nests an exception record and one record per module, and the exception overload adds one flat
 * list for its inner chain.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

#pragma warning disable 1591
namespace IronOcr.Extensions
{
    /// <summary>
    /// Extension methods
    /// </summary>
    internal static class Strings
    {
        /// <summary>
        /// Converts a hexadecimal byte array to a string representation.
        /// </summary>
        /// <param name="bytes">The input byte array.</param>
        /// <param name="uppercaseLetters">True to output in uppercase.</param>
        /// <returns></returns>
        internal static string HexBinary(byte[] bytes, bool uppercaseLetters)
        {
            // Null and empty input both give an empty string rather than throwing, so callers need
            // not check first.
            if (bytes == null || bytes.Length == 0) return string.Empty;
            // Each byte gives exactly two hex digits, so the output length is fixed in advance.
            char[] chArray = new char[bytes.Length * 2];
            int charIndex = 0;
            for (int index = 0; index < bytes.Length; ++index)
            {
                byte num = bytes[index];
                // The high nibble comes first. For 0xAF (175), 175 >> 4 = 10 gives 'a' or 'A',
                // then 175 & 15 = 15 gives 'f' or 'F'.
                chArray[charIndex++] = Strings.GetHexValue(num >> 4, uppercaseLetters);
                chArray[charIndex++] = Strings.GetHexValue(num & 15, uppercaseLetters);
            }
            return new string(chArray);
        }

        /// <summary>
        /// Expects a nibble in 0..15. Values 0..9 are offset from the code of '0' (48), and 10..15
        /// from 'A' (65) or 'a' (97).
        /// </summary>
        private static char GetHexValue(int i, bool uppercaseLetters)
        {
            if (i >= 0 && i < 10)
                return (char) (i + 48);
            int num = i - 10;
            return (char) (num + (uppercaseLetters ? 65 : 97));
        }

        public static byte[] BinaryReverseRead(BinaryReader r, int i)
        {
            var bytes = r.ReadBytes(i);
            // ReadBytes returns a shorter array when the stream ends early. Any short read is
            // turned into an exception here, so callers never get a partial value.
            if (bytes.Length != i)
            {
                throw new InvalidOperationException("Not enough buffer");
            }

            // The bytes come back in the reverse of stream order, as needed for a value stored in
            // the opposite byte order.
            Array.Reverse((Array) bytes);

            return bytes;
        }

        public static void BinaryReverseWrite(BinaryWriter w, byte[] bytes)
        {
            // The array is reversed as a copy, so the caller's array keeps its order after
            // writing.
            var bytesClone = (byte[])bytes.Clone();
            Array.Reverse((Array)bytesClone);
            w.Write(bytesClone);
        }

        /// <summary>
        /// XORs v in place over the range starting at offset, repeating the key cyclically. With a
        /// 3-byte key, position i = 4 uses key[1]. offset + length must lie within v, and an empty
        /// key makes the modulus divide by zero.
        /// </summary>
        public static void XorBytes(byte[] v, byte[] key, int offset, int length)
        {
            var keyLen = key.Length;
            for (int i = 0; i < length; i++)
            {
                v[i + offset] ^= key[i % keyLen];
            }
        }

        /// <summary>
        /// Generate a random byte array of a certain size.
        /// </summary>
        /// <param name="length">Size.</param>
        /// <returns>Byte array.</returns>
        public static byte[] RndByteArray(int length)
        {
            var bytes = new byte[length];
            // The cryptographic generator fills the whole array and is disposed right after by the
            // using block.
            using (var rng = new RNGCryptoServiceProvider())
                rng.GetBytes(bytes);
            return bytes;
        }

        public static bool IsNullOrEmpty(byte[] a)
        {
            return a == null || a.Length == 0;
        }

        /// <summary>
        /// This generic extension form gives the same result as the byte[] overload above, for
        /// arrays of any element type.
        /// </summary>
        public static bool IsNullOrEmpty<T>(this T[] a)
        {
            return a == null || a.Length == 0;
        }

        /// <summary>
        /// Compares a string against a List of string patterns. Returns true if the string is found in that list.
        /// </summary>
        /// <param name="l">List to test.</param>
        /// <param name="s">String to test.</param>
        /// <param name="c">Comparison mode.</param>
        /// <returns>Match</returns>
        public static bool Matches(List<string> l, string s, StringComparison c)
        {
            if (l == null) return false;
            if (l.Count == 0) return false;

            Regex regex = null;
            // Each entry is tried both as a literal string and as a regular expression, and the
            // first hit returns true. An entry that is not a valid pattern makes the Regex
            // constructor throw.
            foreach (var p in l)
            {
                var pattern = p;
                regex = null;
                if (!string.IsNullOrEmpty(pattern))
                {
                    // Only StringComparison.CurrentCulture builds a case-sensitive regex. Every
                    // other comparison mode builds one with IgnoreCase.
                    regex = c == StringComparison.CurrentCulture
                            ? new Regex(pattern)
                            : new Regex(pattern, RegexOptions.IgnoreCase);
                }

                // Null or empty entries skip the regex and can only match through string.Equals.
                if (string.Equals(pattern, s, c)) return true;
                if ((regex != null) && (regex.IsMatch(s))) return true;
            }

            return false;
        }

        /// <summary>
        /// Get a hash of the input string.
        /// </summary>
        /// <param name="s">Input string</param>
        /// <returns>Hash</returns>
        public static int ElfHash(string s)
        {
            if (string.IsNullOrEmpty(s)) return 0;

            unchecked
            {
                long hash = 0;
                long x = 0;
                for (int i = 0; i < s.Length; i++)
                {
                    // Each character is added after shifting the running hash left by one nibble.
                    hash = (hash << 4) + s[i];
                    // x captures the top nibble (bits 28 to 31). When it is set, that nibble is
                    // folded back into bits 4 to 7 and then cleared from the hash. For "A" the top
                    // nibble is never set, so the hash stays 65.
                    if ((x = hash & 0xF0000000L) != 0)
                    {
                        hash ^= (x >> 24);
                    }

                    hash &= ~x;
                }

                // The final mix XORs the hash with itself shifted right by 10. For "A" this is 65
                // ^ 0 = 65.
                return (int) ((hash ^ (hash >> 10)) & 0xFFFFFFFFL);
            }
        }

        public static Guid GenerateGuid(string id)
        {
            // The hasher is seeded with the string's runtime hash code and then fed the UTF-8
            // bytes. A null id throws at GetHashCode.
            var hasher = new GuidHasher(id.GetHashCode());
            var bytes = Encoding.UTF8.GetBytes(id);

            hasher.Append(bytes, 0, bytes.Length);

            return hasher.ToGuid();
        }

        /// <summary>
        /// Tests whether a string is empty or consists only of white spaces.
        /// </summary>
        /// <param name="s">String to test.</param>
        /// <returns>Result.</returns>
        public static bool IsNullOrWhiteSpace(string s)
        {
            // Null and empty strings fall through to true. Otherwise the first character that is
            // not whitespace returns false.
            if (!string.IsNullOrEmpty(s))
            {
                for (int i = 0; i < s.Length; i++)
                {
                    if (!char.IsWhiteSpace(s[i]))
                        return false;
                }
            }

            return true;
        }

        public static string TrimWithEllipsis(string value, int limit)
        {
            if (value == null) return null;

            // Trimming happens before the length check. The result can be one character longer
            // than limit because of the appended ellipsis: "  hello world " with limit 5 gives
            // "hello…".
            value = value.Trim();
            if (value.Length > limit)
                value = value.Substring(0, limit) + "…";
            
            return value;
        }

        /// <summary>
        /// Lower-cases the first letter of a string, unless it is already lower case or the string starts with an acronym.
        /// </summary>
        /// <param name="s">Input string.</param>
        /// <returns>Converted string.</returns>
        public static string ToCamelCase(string s)
        {
            if (string.IsNullOrEmpty(s) || char.IsLower(s, 0))
                return s;

            // A second uppercase character is treated as an acronym, so "HTML" stays as it is. A
            // single character such as "A" still becomes "a". A first character with no case, such
            // as '1', comes back unchanged.
            if (s.Length > 1 && char.IsUpper(s, 1))
                return s;

            return char.ToLowerInvariant(s[0]).ToString() + s.Substring(1);
        }

        internal static Object CreateInstance(Type t)
        {
            return CreateInstance(t, null);
        }

        /// <summary>
        /// Same as System<see cref="Activator"/>.<see cref="Activator.CreateInstance(Type)"/>, but checks the type for null first.
        /// </summary>
        /// <param name="t">Type to instantiate.</param>
        /// <param name="args">Optional arguments.</param>
        /// <returns>Instantiated object.</returns>
        internal static Object CreateInstance(Type t, object[] args)
        {
            if (t == null)
            {
                throw new ArgumentNullException("t");
            }

            // A null args array makes Activator use the parameterless constructor.
            return Activator.CreateInstance(t, args);
        }

        internal static Attribute GetAttribute(Type t, Type attrType, bool inherit = false)
        {
            // Returns null when the attribute is absent. Attribute.GetCustomAttribute throws
            // AmbiguousMatchException if more than one instance is applied.
            return Attribute.GetCustomAttribute(t, attrType, inherit);
        }

        internal static byte[] GetKeyOfType(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            return GetKeyOfAssembly(type.Assembly);
        }

        internal static byte[] GetKeyOfAssembly(Assembly assembly)
        {
            if (assembly == null)
            {
                throw new ArgumentNullException("assembly");
            }

            // The key comes from the assembly name. It is returned only when IsValidPublicKey
            // accepts it, and null otherwise.
            var key = assembly.GetName().GetPublicKey();
            return IsValidPublicKey(key) ? key : null;
        }

        private static bool IsValidPublicKey(byte[] key)
        {
            if (key == null)
            {
                return false;
            }

            // Only a key of exactly 724 bytes is accepted. Any other length, including an empty
            // key, is rejected.
            return key.Length == 724;
        }

        public static string ReadSubElementValue(this XElement node, string name)
        {
            // A missing child element gives null rather than throwing.
            var sub = node.Element(name);

            // ReSharper disable once ConditionIsAlwaysTrueOrFalse
            return sub?.Value;
        }

        public static byte[] ReadSubElementB64(this XElement node, string name)
        {
            var sub = node.Element(name);

            // ReSharper disable once ConditionIsAlwaysTrueOrFalse
            return sub?.ToBytes();
        }

        public static byte[] ToBytes(this XElement el)
        {
            var b64 = el.Value;

            // ReSharper disable once ConditionIsAlwaysTrueOrFalse
            return b64 == null ? null : Convert.FromBase64String(b64);
        }

        public static string ReadAttribute(this XElement node, string name)
        {
            var attribute = node.Attribute(name);

            // ReSharper disable once ConditionIsAlwaysTrueOrFalse
            return attribute?.Value;
        }

        /// <summary>
        /// Reads a date/time value from an XML attribute.
        /// </summary>
        /// <param name="node">Input node.</param>
        /// <param name="name">Attribute name.</param>
        /// <returns>Null if parsing failed, otherwise a DateTime object.</returns>
        public static DateTime? ReadDateTimeAttribute(this XElement node, string name)
        {
            var attribute = node.Attribute(name);

            try
            {
                // ReSharper disable once ConditionIsAlwaysTrueOrFalse
                if (attribute != null)
                    return DateTime.Parse(attribute.Value, null, DateTimeStyles.RoundtripKind);
            }
            catch (Exception)
            {
            }

            return null;
        }

        public static string ToXmlDateTimeString(DateTime utc)
        {
            // The 'T' and 'Z' are literal characters and the output stops at whole seconds. The
            // value is not converted, so the caller must already pass a UTC time.
            return XmlConvert.ToString(utc, @"yyyy-MM-dd\THH:mm:ss\Z");
        }

        /// <summary>
        /// Creates diagnostic information from an Exception.
        /// </summary>
        /// <param name="ex">Exception.</param>
        /// <param name="recursive">If true, attempt to recurse into inner exceptions.</param>
        /// <param name="noSource">If true, suppress stack trace.</param>
        /// <returns></returns>
        public static KeyValuePairEx Diagnostic(Exception ex, bool recursive = true, bool noSource = true)
        {
            var exData = new KeyValuePairEx();

            exData.Add("Exception Type", ex.GetType().FullName);
            exData.Add("Source", ex.Source);
            exData.Add("Message", ex.Message);

            // noSource defaults to true, so the stack trace is left out unless the caller asks for
            // it.
            if (!noSource)
                exData.Add("Trace", GetStackTraceSafe(ex.StackTrace));

            if (!recursive || ex.InnerException == null)
                return exData;

            var innerList = new List<KeyValuePairEx>();
            var srcEx = ex.InnerException;

            // The chain is walked in a loop, and each inner exception is described with recursive
            // set to false. A wraps B wraps C therefore gives one flat list [B, C] instead of
            // nested records. Only InnerException is followed, and inner records never include
            // traces.
            while (srcEx != null)
            {
                innerList.Add(Diagnostic(srcEx, false));
                srcEx = srcEx.InnerException;
            }

            exData.Add("Inner Exceptions", innerList.ToArray());

            return exData;
        }

        private static string[] GetStackTraceSafe(string stackTrace)
        {
            if (String.IsNullOrEmpty(stackTrace))
            {
                return null;
            }

            // Splitting on CR or LF with empty entries removed keeps CRLF line ends from producing
            // blank lines.
            var split = new[] { "\r", "\n" };
            return stackTrace.Split(split, StringSplitOptions.RemoveEmptyEntries);
        }

        public static KeyValuePairEx Diagnostic(Assembly x)
        {
            var kvp = new KeyValuePairEx();

            kvp.Add("Full Name", x.FullName);

            // Location can be empty, for example for an assembly loaded from memory. Any failure
            // to read the file version is ignored, so the record just lacks that entry.
            if (!String.IsNullOrEmpty(x.Location))
            {
                try
                {
                    var version = FileVersionInfo.GetVersionInfo(x.Location);
                    kvp.AddText("File Version", version.FileVersion);
                }
                catch (Exception) { }
            }


            kvp.Add("Is Fully Trusted", x.IsFullyTrusted);

            return kvp;
        }

        public static KeyValuePairEx Diagnostic(Process proc, bool lite = false)
        {
            var kvp = new KeyValuePairEx();

            // Everything collected before a failure in this block is kept. The failure is then
            // recorded under "Exception" and the remaining entries are skipped.
            try
            {
                kvp.Add("Session ID", proc.SessionId);
                kvp.AddText("Process Name", proc.ProcessName);
                kvp.Add("Process ID", proc.Id);

                var main = proc.MainModule;

                if (main != null)
                {
                    kvp.AddText("File Name", main.FileName);
                    kvp.AddText("File Version", main.FileVersionInfo?.FileVersion);
                }

                // ReSharper disable once ConditionIsAlwaysTrueOrFalse
                if (proc.StartInfo != null)
                {
                    var si = proc.StartInfo;
                    kvp.AddText("Command Line", si.Arguments);
                    kvp.AddText("User Name", si.UserName);
                    kvp.AddText("Working Directory", si.WorkingDirectory);
                }

                kvp.AddText("Window Title", proc.MainWindowTitle);

                kvp.Add("Number of Threads", proc.Threads.Count);
                kvp.Add("Number of Handles", proc.HandleCount);
                kvp.Add("Is Responding", proc.Responding);
                kvp.Add("Base Priority", proc.BasePriority);

                // These properties can throw on their own, for example when the process cannot be
                // opened or has exited. A failure here skips only the rest of this group: a
                // failure at PriorityClass also drops the exit, start and CPU entries.
                try
                {
                    kvp.Add("Priority Class", proc.PriorityClass);
                    
                    // "Has Exited" is recorded only when it is true, together with the exit code
                    // and time.
                    if (proc.HasExited)
                    {
                        kvp.Add("Has Exited", proc.HasExited);
                        kvp.Add("Exit Code", proc.ExitCode);
                        kvp.Add("Exit Time", proc.ExitTime);
                    }

                    kvp.Add("Start Time", proc.StartTime);

                    kvp.Add("CPU Time (Total)", proc.TotalProcessorTime);
                    kvp.Add("CPU Time (User)", proc.UserProcessorTime);
                }
                catch (Exception)
                {
                }

                kvp.Add("Memory Usage (Private)", proc.PrivateMemorySize64);
                kvp.Add("Memory Usage (Paged)", proc.PagedMemorySize64);
                kvp.Add("Memory Usage (Peak Paged)", proc.PeakPagedMemorySize64);
                kvp.Add("Memory Usage (Virtual)", proc.VirtualMemorySize64);
                kvp.Add("Memory Usage (Working Set)", proc.WorkingSet64);
                kvp.Add("Memory Usage (Peak Working Set)", proc.PeakWorkingSet64);

                if (!lite)
                    kvp.Add("Memory Usage (Peak Virtual)", proc.PeakVirtualMemorySize64);
            }
            catch (Exception ex)
            {
                kvp.Add("Exception", Diagnostic(ex, false));
            }

            // Lite mode leaves out the peak virtual memory entry and the whole module list.
            if (lite)
                return kvp;

            if (proc.Modules == null)
                return kvp;

            var modules = proc.Modules;
            var list = new List<KeyValuePairEx>();

            for (int i = 0; i < modules.Count; i++)
            {
                ProcessModule x = modules[i];

                try
                {
                    // The main module is skipped because its file name and version are already
                    // recorded above.
                    if (x == proc.MainModule)
                        continue;

                    list.Add(Diagnostic(x));
                }
                catch { }       // Always a chance we can't read properties on a particular module.
            }

            kvp.Add("Modules", list);

            return kvp;
        }

        public static KeyValuePairEx Diagnostic(ProcessModule x)
        {
            var kvp = new KeyValuePairEx();

            kvp.Add("File Name", x.FileName);
            kvp.AddText("File Version", x.FileVersionInfo?.FileVersion);
            // IntPtr is formatted with at least eight uppercase hex digits, so 0x400000 becomes
            // "0x00400000". Longer addresses keep all their digits.
            kvp.AddText("Base Address", "0x" + x.BaseAddress.ToString("X8"));

            return kvp;
        }
    }
}

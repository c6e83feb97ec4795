/*
 * Builds and matches segmented file signatures, whose hex definitions may contain "00" parts that
 * are left out of the segments. qixkqh turns a definition into a ugsyge holding its extensions and
 * a list of ugsygh segments, each recording the start index, length and text of a run of non-"00"
 * parts. qixkqj tests a header against the stored signatures in insertion order. qixkqi parses
 * separator-delimited hex into bytes for both this path and the trie, and qixkql loads a batch of
 * definitions through ugsygj.aaurka.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Describes a file signature made of segments
    /// </summary>
    internal sealed partial class ugsyge
    {
        /// <summary>
        /// Extensions belonging to the signature
        /// </summary>
        private List<string> extensions;
        /// <summary>
        /// Extensions returned when this signature matches a header.
        /// </summary>
        public List<string> miycid { get { return extensions; } set { extensions = value; } }
        /// <summary>
        /// Signature segments
        /// </summary>
        private List<ugsygh> segments;
        /// <summary>
        /// Runs of concrete bytes, in the order they appear in the definition.
        /// </summary>
        public List<ugsygh> miycie { get { return segments; } set { segments = value; } }
        /// <summary>
        /// Default public constructor
        /// </summary>
        public ugsyge() => miycie = new List<ugsygh>(ugszaq.ydkbom(5));
    }

    /// <summary>
    /// Class holding the helper functions for file signature operations
    /// </summary>
    internal static class ugsygf
    {
        /// <summary>
        /// Adds a signature (sub-signature) to the sub-signature collection
        /// </summary>
        public static void qixkqh
            (
            this List<ugsyge> signatures,
            ugsygi definition
            )
        {
            ugsyge leaf = null;
            string hex = null;
            bool isWildCard = false;
            int segmentStart = 0;
            int segmentLength = 0;
            int last = 0;
            string[] parts;

            ugsyge newLeaf = new ugsyge();
            char[] separators = new char[ugszaq.ydkbom(3)];
            separators[ugszaq.ydkbom(2)] = (char)ugszaq.ydkbom(129);
            separators[ugszaq.ydkbom(0)] = (char)ugszaq.ydkbom(46);
            // Extensions come from splitting the definition text on the same separators used for
            // the hex.
            newLeaf.miycid = definition.aagmvw.Split(separators).ToList();
            leaf = newLeaf;
            hex = definition.aagmvx;
            // A positive aagmvy prepends that many "00" parts, so segment start indexes are
            // measured from that offset in the header.
            if (definition.aagmvy > ugszaq.ydkbom(2))
            {
                hex =
                    NewHexChunkWithMissingByte(
                        "00", definition.aagmvy, (char)ugszaq.ydkbom(129)
                        ) + hex;
            }
            parts = hex.Split(separators);
            // The flag marks whether the scan is inside a run of "00" parts; it is set the same
            // way as after a "00" part, so the first concrete part opens a segment.
            isWildCard = (byte)ugszaq.ydkbom(0) != 0;
            for (last = ugszaq.ydkbom(2); last < parts.Length + ugszaq.ydkbom(0); last += ugszaq.ydkbom(0))
            {
                // Past the last part, a segment still open is closed with its length counted up to
                // the end.
                if (last == parts.Length)
                {
                    if (!isWildCard)
                    {
                        segmentLength = last - segmentStart;
                        leaf.miycie.Add(
                            createSignature(parts, segmentStart, segmentLength)
                            );
                    }
                    break;
                }
                // A "00" part closes any open segment and is itself never stored.
                if ((parts[last] == "00"))
                {
                    if (!isWildCard)
                    {
                        segmentLength = last - segmentStart;
                        leaf.miycie.Add(
                            createSignature(parts, segmentStart, segmentLength)
                            );
                    }
                    isWildCard = (byte)ugszaq.ydkbom(0) != 0;
                    continue;
                }
                // The first concrete part after a "00" run fixes the start of the new segment.
                if (isWildCard)
                    segmentStart = last;
                isWildCard = (byte)ugszaq.ydkbom(2) != 0;
            }
            // The signature is appended even when every part was "00" and no segment was recorded.
            signatures.Add(leaf);
        }

        /// <summary>
        /// Converts a hex string to bytes
        /// </summary>
        public static byte[] qixkqi(this string hex)
        {
            byte[] result = null;
            char[] separators = new char[ugszaq.ydkbom(3)];
            separators[ugszaq.ydkbom(2)] = (char)ugszaq.ydkbom(129);
            separators[ugszaq.ydkbom(0)] = (char)ugszaq.ydkbom(46);
            // Each part is parsed in the base given by ydkbom(12), so a part not valid in that
            // base makes Convert.ToByte throw.
            string[] hexChars = hex.Split(separators);
            result = new byte[hexChars.Length];
            for (int i = ugszaq.ydkbom(2); i < hexChars.Length; i += ugszaq.ydkbom(0))
                result[i] = Convert.ToByte(hexChars[i], ugszaq.ydkbom(12));
            return result;
        }

        /// <summary>
        /// Matches and returns with potential extensions
        /// </summary>
        public static List<string> qixkqj
            (
            this List<ugsyge> signatures,
            byte[] header,
            bool all = false
            )
        {
            List<string> result = new List<string>(ugszaq.ydkbom(5));
            // Signatures are tried in insertion order; with all false only the first match
            // contributes extensions.
            foreach (ugsyge current in signatures)
            {
                if (current.ltoano(header))
                {
                    result.AddRange(current.miycid);
                    if (!all)
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the hex string version
        /// </summary>
        [Obsolete]
        public static string qixkqk(this string text) => ugsygk.lxagdi(text);

        /// <summary>
        /// Adds a signature to the root collection
        /// </summary>
        public static void qixkql
            (
            this ugsygj tree,
            IList<ugsygi> definitions
            )
        {
            // Each definition is routed to the trie or the segmented list by aaurka.
            foreach (ugsygi current in definitions)
                tree.aaurka(current);
        }

        /// <summary>
        /// Creates a signature
        /// </summary>
        private static ugsygh createSignature
            (
            string[] parts,
            int start,
            int length
            ) => new ugsygh() { uteqgw = start, uteqgv = length, uteqgx = Encoding.ASCII.GetString(string.Join("|", parts, start, length).qixkqi()) };

        /// <summary>
        /// Creates a new 'empty' string
        /// </summary>
        [DebuggerStepThrough]
        private static string NewHexChunkWithMissingByte(string chunk, int count, char separator)
        {
            // Each pass appends the chunk followed by the separator, so the result ends in a
            // separator and joins directly with the hex text that follows.
            StringBuilder result = new StringBuilder(count);
            for (int a = ugszaq.ydkbom(2); ; a += ugszaq.ydkbom(0))
            {
                if ((a >= count))
                    break;
                StringBuilder str = result.Append(chunk).Append(separator);
            }
            return result.ToString();
        }
    }
}

/*
 * Indexes file signatures so a header's leading bytes can be mapped to possible extensions. Fixed
 * signatures go into a byte trie of ugsygg nodes, where each node keys its children by the byte at
 * its depth and holds an extension list where a signature ends. Definitions flagged by aagmvz go
 * instead into the ungjso list of segmented signatures. aaurka routes each definition, parsing
 * trie signatures with qixkqi before aaurjz starts the recursive AddNode at root. aaurkb walks the
 * trie with MatchNode and then consults the segmented list, so both must be filled before lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IronOcr.Extensions
{
    /// <summary>
    /// This class implements the signature node operator
    /// </summary>
    internal sealed class ugsygj
    {
        /// <summary>
        /// File signature repository of Wikipedia
        /// </summary>
        public const string ltdljo = "https://en.wikipedia.org/wiki/List_of_file_signatures";

        /// <summary>
        /// Signatures matched by segments
        /// </summary>
        private List<ugsyge> segmentedSignatures;
        /// <summary>
        /// Holds the segmented signatures that aaurkb checks after the trie.
        /// </summary>
        public List<ugsyge> ungjso { get { return segmentedSignatures; } set { segmentedSignatures = value; } }

        /// <summary>
        /// Tree object
        /// </summary>
        private ugsygg root;

        /// <summary>
        /// Default constructor
        /// </summary>
        public ugsygj()
        {
            // The root carries no byte of its own; its depth of -1 sits one below the depth of its
            // children.
            root = new ugsygg()
            {
                ffeqbn = new SortedList<byte, ugsygg>(ugszaq.ydkbom(19)),
                ffeqbo = -1
            };
            // The segmented list starts empty and is filled by aaurka for definitions flagged by
            // aagmvz.
            ungjso = new List<ugsyge>(ugszaq.ydkbom(44));
        }

        /// <summary>
        /// Adds a file signature to this tree
        /// </summary>
        public void aaurjz
            (
            byte[] roo,
            string[] rop
            ) => AddNode(roo, root, rop, ugszaq.ydkbom(2));

        /// <summary>
        /// Adds a file signature to this tree
        /// </summary>
        public void aaurka(ugsygi roq)
        {
            // Flagged definitions skip the trie entirely and are appended to the segmented list.
            if (roq.aagmvz)
            {
                ugsygf.qixkqh(ungjso, roq);
                return;
            }
            // Only two slots of the separator array are set, so any other slot keeps the default
            // char.
            char[] separators = new char[ugszaq.ydkbom(3)];
            separators[ugszaq.ydkbom(2)] = (char)ugszaq.ydkbom(129);
            separators[ugszaq.ydkbom(0)] = (char)ugszaq.ydkbom(46);
            // The same separators split both the hex text, which becomes the trie path, and the
            // extension text, which becomes the list stored at its end.
            aaurjz(ugsygf.qixkqi(roq.aagmvx), roq.aagmvw.Split(separators));
        }

        /// <summary>
        /// Gets the complete set of signatures
        /// </summary>
        public List<string> aaurkb(
            byte[] ror,
            bool ros = false
            )
        {
            List<string> result = new List<string>(ugszaq.ydkbom(5));
            // The trie is searched first, starting at the same index that aaurjz uses as the first
            // row.
            MatchNode(ror, ugszaq.ydkbom(2), root, result, ros);

            // The segmented list is consulted when every match is wanted or the trie found
            // nothing; for example, a trie hit with ros false returns at once.
            if (ros || !result.Any())
            {
                result.AddRange(ungjso.qixkqj(ror, ros));
            }

            // With ros set, the trie and the segmented list can both report the same extension, so
            // duplicates are removed.
            if (ros && result.Any())
            {
                result = result.Distinct().ToList();
            }
            return result;
        }

        /// <summary>
        /// Adds a file signature to this tree
        /// </summary>
        private void AddNode
            (
            byte[] signature,
            ugsygg node,
            string[] extensions,
            int row
            )
        {
            // Each call handles one byte, signature[row], creating or reusing the child under node
            // so signatures sharing a prefix share nodes.
            ugsygg found = null;
            if (node.ffeqbn == null)
                node.ffeqbn = new SortedList<byte, ugsygg>(Convert.ToInt32(ugszaq.ydkbop(95) / Math.Pow(ugszaq.ydkbop(2), (double)row)));

            // The new child records its depth and a back link to its parent.
            if (!node.ffeqbn.ContainsKey(signature[row]))
            {
                found = new ugsygg()
                {
                    ffeqbo = row,
                    ffeqbq = node
                };
                node.ffeqbn.Add(signature[row], found);
            }
            else if (!node.ffeqbn.TryGetValue(signature[row], out found))
            {
                throw new Exception("internal signature node error");
            }

            // At the signature's final position the extensions are appended to this node, so
            // adding the same signature twice stores its extensions twice.
            if (row == signature.Length - ugszaq.ydkbom(0))
            {
                if ((found.ffeqbp == null))
                    found.ffeqbp = new List<string>(ugszaq.ydkbom(5));
                found.ffeqbp.AddRange(extensions);
                return;
            }
            // Otherwise recursion descends to the child with the row advanced.
            AddNode(signature, found, extensions, row + ugszaq.ydkbom(0));
        }

        /// <summary>
        /// Matches the signature and sends back the list of possible extensions
        /// </summary>
        private void MatchNode
            (
            byte[] header,
            int index,
            ugsygg node,
            List<string> result,
            bool all
            )
        {
            // The walk ends when the header runs out, even if the trie goes deeper.
            if (header.Length == index)
                return;
            ugsygg next;
            // A byte with no child means no longer signature can match, so the walk stops.
            node.ffeqbn.TryGetValue(header[index], out next);
            if (next == null)
                return;
            // A node with extensions ends a signature; with all false the shortest matching prefix
            // wins, while with all true every ending along the path is collected, shortest first.
            if (next.ffeqbp != null)
            {
                result.AddRange(next.ffeqbp);
                if (!all)
                    return;
            }
            // Recursion only continues into nodes that have a child list.
            if (next.ffeqbn == null)
                return;
            MatchNode(header, index + ugszaq.ydkbom(0), next, result, all);
        }
    }
}

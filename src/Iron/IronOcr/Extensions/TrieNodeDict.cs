using System;
using System.Collections.Generic;
using System.Linq;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Static class for IronOcr.
    /// TrieNodeDict reads and extracts in efficient binary format. 
    /// <remarks>It holds binary magic header signatures as listed on Wikipedia.</remarks>
    /// </summary>
    internal sealed class TrieNodeDict
    {
        /// <summary>
        /// The url for the wikipedia page with extensions listed.
        /// </summary>
        public const string WikipediaUrl = "https://en.wikipedia.org/wiki/List_of_file_signatures";

        private TrieNode root = new TrieNode{Children = new SortedList<byte, TrieNode>(NumericTable.GetInt32(19)), Depth = -1};

        private List<TrieDict> items;

        /// <summary>
        /// Initializes a new instance of the <see cref="TrieNodeDict"/> class.
        /// </summary>
        public TrieNodeDict()
        {
     
            this.Items = new List<TrieDict>(NumericTable.GetInt32(44));
        }

        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>The items.</value>
        public List<TrieDict> Items
        {
            get => items;
            set => items = value;
        }

        /// <summary>
        /// Adds an entry inside the byte[] to the tree
        /// </summary>
        /// <param name="byteArray">Storage container</param>
        /// <param name="actualValues">magic header values</param>
        public void Add(byte[] byteArray, string[] actualValues)
        {
            Insert(byteArray, root, actualValues, NumericTable.GetInt32(2));
        }

        /// <summary>
        /// Adds a magic header either to the tree or to the list of complex entries.
        /// </summary>
        /// <param name="header">The magic header.</param>
        public void Add(MagicHeader header)
        {
            if (header.IsComplex)
            {
                TrieDictHelper.AddEntry(Items, header);
                return;
            }
            var byteArray = TrieDictHelper.HexToBytes(header.HexSignature);
            var separators = new char[NumericTable.GetInt32(3)];
            separators[NumericTable.GetInt32(2)] = (char)NumericTable.GetInt32(129);
            separators[NumericTable.GetInt32(0)] = (char)NumericTable.GetInt32(46);
            var values = header.ExtensionNames.Split(separators);
            Add(byteArray, values);
        }

        /// <summary>
        /// Gets the extension names from a byte array.
        /// </summary>
        /// <param name="byteArray"></param>
        /// <param name="findAll">When false, the search stops at the first extension found</param>
        /// <returns></returns>
        public List<string> GetExtensions(byte[] byteArray, bool findAll = false)
        {
            var returnOne = new List<string>(NumericTable.GetInt32(5));
            Find(byteArray, NumericTable.GetInt32(2), root, returnOne, findAll);

            if (findAll || !returnOne.Any())
            {
                returnOne.AddRange(Items.GetMatches(byteArray, findAll));
            }

            if (!findAll) return returnOne;

            if (returnOne.Any())
            {
                returnOne = returnOne.Distinct().ToList();
            }

            return returnOne;
        }

        private void Insert(byte[] byteArray, TrieNode parent, string[] values, int index)
        {
            parent.Children ??=
                new SortedList<byte, TrieNode>(
                    Convert.ToInt32(NumericTable.GetDouble(95) / Math.Pow(NumericTable.GetDouble(2), index)));

            TrieNode element;
            if (!parent.Children.ContainsKey(byteArray[index]))
            {
                element = new TrieNode {Depth = index, Parent = parent};
                parent.Children.Add(byteArray[index], element);
            }
            else if (!parent.Children.TryGetValue(byteArray[index], out element))
            {
                throw new Exception("Failed to build the binary tree for magic headers.");
            }

            if (index == byteArray.Length - NumericTable.GetInt32(0))
            {
                element.Extensions ??= new List<string>(NumericTable.GetInt32(5));
                element.Extensions.AddRange(values);
                return;
            }

            Insert(byteArray, element, values, index + NumericTable.GetInt32(0));
        }

        /// <summary>
        /// Search
        /// </summary>
        /// <param name="magicByteArray">The binary array with magic headers</param>
        /// <param name="index">index In the binary array</param>
        /// <param name="treeParent">Trie node with magic headers by parsed binaries</param>
        /// <param name="extensionNames">The extension value strings</param>
        /// <param name="findAll">When false, the search stops at the first extension found</param>
        private void Find(byte[] magicByteArray, int index, TrieNode treeParent, List<string> extensionNames,
            bool findAll)
        {
            if (magicByteArray.Length == index) return;

            if (!treeParent.Children.TryGetValue(magicByteArray[index], out var element)) return;

            if (element.Extensions != null)
            {
                extensionNames.AddRange(element.Extensions);
                if (!findAll) return;
            }

            if (element.Children == null) return;
            Find(magicByteArray, index + NumericTable.GetInt32(0), element, extensionNames, findAll);
        }
    }
}

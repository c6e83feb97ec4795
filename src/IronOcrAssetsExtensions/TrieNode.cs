/*
 * A trie node whose child edges are keyed by byte, with an integer Value, a list of Words and a
 * Fallback link to another node. The constructor leaves every field null or 0, so callers must
 * create Children and Words before adding to them.
 */
using System.Collections.Generic;

namespace IronOcr.Assets.Extensions
{
    internal sealed class TrieNode
    {
        /// <summary>
        /// SortedList keeps the edges ordered by byte and finds a key by binary search.
        /// </summary>
        private SortedList<byte, TrieNode> children;
        private int value;
        private List<string> words;
        private TrieNode fallback;

        public TrieNode()
        {
        }

        public SortedList<byte, TrieNode> Children
        {
            get
            {
                return children;
            }

            set
            {
                children = value;
            }
        }

        public int Value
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

        public List<string> Words
        {
            get
            {
                return words;
            }

            set
            {
                words = value;
            }
        }

        public TrieNode Fallback
        {
            get
            {
                return fallback;
            }

            set
            {
                fallback = value;
            }
        }
    }
}

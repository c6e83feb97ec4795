/*
 * Holds one node of a tree whose edges are labelled by bytes. Each node has a sorted map from byte
 * to child node, a link back to its parent, a depth value and a list of strings. No logic runs
 * here: callers build and walk the structure by setting these properties.
 */
namespace IronOcr.Extensions
{
    using System.Collections.Generic;
    
    
    internal sealed class ByteTrieNode
    {
        
        /// <summary>
        /// Kept sorted by byte key, so enumerating the children visits them in ascending byte
        /// order. It stays null until a caller assigns a list.
        /// </summary>
        private System.Collections.Generic.SortedList<byte, ByteTrieNode> children;
        
        private int level;
        
        private System.Collections.Generic.List<string> words;
        
        /// <summary>
        /// Back reference that only callers set; the empty constructor leaves it null, as it does
        /// every field.
        /// </summary>
        private ByteTrieNode parent;
        
        public ByteTrieNode()
        {
        }
        
        public System.Collections.Generic.SortedList<byte, ByteTrieNode> Children
        {
            get
            {
                return this.children;
            }
            set
            {
                this.children = value;
            }
        }
        
        public int Level
        {
            get
            {
                return this.level;
            }
            set
            {
                this.level = value;
            }
        }
        
        public System.Collections.Generic.List<string> Words
        {
            get
            {
                return this.words;
            }
            set
            {
                this.words = value;
            }
        }
        
        public ByteTrieNode Parent
        {
            get
            {
                return this.parent;
            }
            set
            {
                this.parent = value;
            }
        }
    }
}

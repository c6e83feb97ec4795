using System.Collections.Generic;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Internal Object cache model for TrieNodeDict.
    /// A storage container for magic headers in Binary
    /// </summary>
    internal sealed class TrieDict
    {
        private List<string> extensionNames;
        private List<MagicSegment> segments;

        /// <summary>
        /// Initializes a new instance of the <see cref="TrieDict"/> class.
        /// </summary>
        public TrieDict()
        {
            Segments = new List<MagicSegment>(NumericTable.GetInt32(5));
        }
        /// <summary>
        /// A list of string values.
        /// </summary>
        public List<string> ExtensionNames
        {
            get => extensionNames;
            set => extensionNames = value;
        }
        /// <summary>
        /// A list of magic header segments.
        /// </summary>
        public List<MagicSegment> Segments
        {
            get => segments;
            set => segments = value;
        }
    }
}

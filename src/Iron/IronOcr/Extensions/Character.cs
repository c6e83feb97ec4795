/*
 * Holds a character with alternates ordered by byte key, an average weight, detail strings and a
 * parent link.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal sealed class Character
    {
        /// <summary>
        /// SortedList keeps alternates in ascending byte order, and adding a key that is already
        /// present throws.
        /// </summary>
        public SortedList<byte, Character> Alternates { get; set; }
        public int AveWeight { get; set; }
        public List<string> Details { get; set; }
        public Character Parent { get; set; }
    }
}

/*
 * Tree node whose children sit in a SortedList keyed by byte, so they enumerate in ascending key
 * order. Each node also holds a pixel count, a list of strings and a link back to its parent.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    sealed class CharacterMapTreeNode
    {
        #region Public Methods
        /// <summary>
        /// A list of all children or sub-nodes. 
        /// The integer key is set to the byte/value/code/character representation of the character.
        /// </summary>
        public SortedList<byte, CharacterMapTreeNode> Leaves
        {
            get { return _Leaves; }
            set { _Leaves = value; }
        }
        public int pixelsFound
        {
            get { return _pixelsFound; }
            set { _pixelsFound = value; }
        }

        public List<string> charactersFound
        {
            get { return _charactersFound; }
            set { _charactersFound = value; }
        }

        public CharacterMapTreeNode parentNode
        {
            get { return _parentNode; }
            set { _parentNode = value; }
        }
        #endregion
        #region Private methods
        /// <summary>
        /// Not initialised here, so Leaves is null until a list is assigned.
        /// </summary>
        SortedList<byte, CharacterMapTreeNode> _Leaves;
        int _pixelsFound;
        List<string> _charactersFound;
        /// <summary>
        /// Stays null unless set, as for a node that has no parent.
        /// </summary>
        CharacterMapTreeNode _parentNode = null;
        #endregion
    }
}

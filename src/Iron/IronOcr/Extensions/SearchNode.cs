/*
 * Mutable record of an X/Y offset pair and the last matched string; with no constructor, a new
 * instance starts at offsets 0 and a null lastMatched.
 */
namespace IronOcr.Extensions
{
    sealed class SearchNode
    {
        #region Public Methods
        public int offsetX
        {
            get { return _offsetX;}
            set { _offsetX = value;}
        }

        public int offsetY
        {
            get { return _offsetY; }
            set { _offsetY = value; }
        }

        public string lastMatched
        {
            get { return _lastMatched; }
            set { _lastMatched = value; }
        }
        #endregion
        #region Private methods
        int _offsetX;
        int _offsetY;
        string _lastMatched;
        #endregion
    }
}

/*
 * Carries one located piece of text as a start position, a length and the text itself. Nothing
 * ties these together, and callers set each property after the parameterless constructor.
 */
namespace IronOcr.Extensions
{
    internal sealed class TextMatch
    {
        
        private int start;
        
        /// <summary>
        /// Stays 0 when unset and is never derived from Text.
        /// </summary>
        private int length;
        
        private string text;
        
        public int Start
        {
            get
            {
                return this.start;
            }
            set
            {
                this.start = value;
            }
        }
        
        public int Length
        {
            get
            {
                return this.length;
            }
            set
            {
                this.length = value;
            }
        }
        
        public string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
            }
        }
        
        public TextMatch()
        {
        }
    }
}

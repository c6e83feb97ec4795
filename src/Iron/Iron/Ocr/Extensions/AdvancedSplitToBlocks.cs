/*
 * Wraps a sequence of split blocks so callers can iterate it with foreach. Each enumeration asks
 * Blocks for a fresh enumerator, so a lazy sequence is evaluated again on every pass.
 */
namespace Iron.Ocr.Extensions
{
    internal class AdvancedSplitToBlocks : System.Collections.Generic.IEnumerable<AdvancedSplitBlock>, System.Collections.IEnumerable
    {
        private System.Collections.Generic.IEnumerable<AdvancedSplitBlock> blocks;

        internal System.Collections.Generic.IEnumerable<AdvancedSplitBlock> Blocks
        {
            get
            {
                return blocks;
            }
            set
            {
                blocks = value;
            }
        }

        internal AdvancedSplitToBlocks(System.Collections.Generic.IEnumerable<AdvancedSplitBlock> blocks)
        {
            Blocks = blocks;
        }

        public System.Collections.Generic.IEnumerator<AdvancedSplitBlock> GetEnumerator()
        {
            // If Blocks has been set to null, this throws NullReferenceException when enumeration
            // starts, not when the wrapper is built.
            return Blocks.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

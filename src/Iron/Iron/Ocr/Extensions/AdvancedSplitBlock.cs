/*
 * Holds one block from a split: a list of regions, an enclosing rectangle, a list of sub-regions
 * and an integer index. The main constructor copies the sub-region list into a new list but keeps
 * the caller's region list itself. The copy constructor shares both lists with the source block.
 * So changes to Regions can show up in every block built from the same list.
 */
namespace Iron.Ocr.Extensions
{
    internal class AdvancedSplitBlock
    {
        internal System.Collections.Generic.List<EvtaLiaware.Drawing.Rectangle> Regions
        {
            get
            {
                return regions;
            }
            set
            {
                regions = value;
            }
        }

        internal EvtaLiaware.Drawing.Rectangle Bounds
        {
            get
            {
                return bounds;
            }
            set
            {
                bounds = value;
            }
        }

        internal System.Collections.Generic.List<EvtaLiaware.Drawing.Rectangle> SubRegions
        {
            get
            {
                return subRegions;
            }
            set
            {
                subRegions = value;
            }
        }

        internal int Index
        {
            get
            {
                return index;
            }
            set
            {
                index = value;
            }
        }

        private System.Collections.Generic.List<EvtaLiaware.Drawing.Rectangle> regions;

        private EvtaLiaware.Drawing.Rectangle bounds;

        private System.Collections.Generic.List<EvtaLiaware.Drawing.Rectangle> subRegions;

        private int index;

        internal AdvancedSplitBlock(System.Collections.Generic.List<EvtaLiaware.Drawing.Rectangle> regions, EvtaLiaware.Drawing.Rectangle bounds, System.Collections.Generic.List<EvtaLiaware.Drawing.Rectangle> subRegions, int index)
        {
            Regions = regions;
            Bounds = bounds;
            // Copying here means later changes to the caller's list do not reach this block's
            // sub-regions. A null subRegions throws ArgumentNullException from the List
            // constructor.
            SubRegions = new System.Collections.Generic.List<EvtaLiaware.Drawing.Rectangle>(subRegions);
            Index = index;
        }

        internal AdvancedSplitBlock(AdvancedSplitBlock other)
        {
            Regions = other.Regions;
            Bounds = other.Bounds;
            // Unlike the main constructor, this shares the source's list, so adding a sub-region
            // to one block also adds it to the other.
            SubRegions = other.SubRegions;
            Index = other.Index;
        }
    }
}

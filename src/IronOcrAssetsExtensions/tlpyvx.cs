/*
 * Switches read by tlpyvu: IncludeDetails gates the detail fields, and each Collector flag enables
 * one collector class. Every switch defaults to true.
 */
namespace IronOcr.Assets.Extensions
{
    internal sealed class tlpyvx
    {
        // Fields
        private bool includeDetails;
        private bool collectorOne;
        private bool collectorTwo;
        private bool collectorThree;
        private bool collectorFour;
        private bool collectorFive;
        private bool collectorSix;
        
        // Properties
        public bool IncludeDetails
        {
            get
            {
                // Each accessor only reads or stores its field. Changes take effect the next time
                // tlpyvu.ybxhbq runs, because the flags are read only there.
                return includeDetails;
            }
            set
            {
                includeDetails = value;
            }
        }
        public bool CollectorOne
        {
            get
            {
                // Enables tlpyvs. The matching classes for the other flags are tlpyvt for Two,
                // tlpyvl for Three, tlpyvq for Four, tlpyvm for Five and tlpyvr for Six.
                return collectorOne;
            }
            set
            {
                collectorOne = value;
            }
        }
        public bool CollectorTwo
        {
            get
            {
                return collectorTwo;
            }
            set
            {
                collectorTwo = value;
            }
        }
        public bool CollectorThree
        {
            get
            {
                return collectorThree;
            }
            set
            {
                collectorThree = value;
            }
        }
        public bool CollectorFour
        {
            get
            {
                return collectorFour;
            }
            set
            {
                collectorFour = value;
            }
        }
        public bool CollectorFive
        {
            get
            {
                return collectorFive;
            }
            set
            {
                collectorFive = value;
            }
        }
        public bool CollectorSix
        {
            get
            {
                return collectorSix;
            }
            set
            {
                collectorSix = value;
            }
        }
        
        // Constructors
        public tlpyvx()
        {
            // Everything starts enabled, so a caller switches off only the parts it does not want.
            IncludeDetails = true;
            CollectorTwo = true;
            CollectorThree = true;
            CollectorFive = true;
            CollectorFour = true;
            CollectorSix = true;
            CollectorOne = true;
        }
    }
}

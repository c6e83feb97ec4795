/*
 * Options read by bpesck.wmjulc to choose which sections go into its sub-report. Every flag is
 * initialised from bpeusp.vskuhm(0), so all seven start with the same value.
 */
namespace IronOcr.Extensions
{
    internal sealed class bpescn
    {
        /// <summary>
        /// Read only in bpesck.AddHardwareDetails, which runs only when tveaoc is set, so this flag
        /// alone adds nothing.
        /// </summary>
        private bool detailsEnabled = default(bool);
        /// <summary>
        /// These flags each add one collector: tveanz adds bpesci, tveaoa bpescj, tveaob bpescb,
        /// tveaod bpescc and tveaoe bpesch.
        /// </summary>
        private bool section1Enabled = default(bool);
        private bool section2Enabled = default(bool);
        private bool section3Enabled = default(bool);
        /// <summary>
        /// tveaoc adds the bpescg collector and also triggers the hardware values that are written
        /// straight into the sub-report.
        /// </summary>
        private bool primarySectionEnabled = default(bool);
        private bool section4Enabled = default(bool);
        private bool section5Enabled = default(bool);

        public bool tveany
        {
            get => this.detailsEnabled;
            set => this.detailsEnabled = value;
        }

        public bool tveanz
        {
            get => this.section1Enabled;
            set => this.section1Enabled = value;
        }

        public bool tveaoa
        {
            get => this.section2Enabled;
            set => this.section2Enabled = value;
        }

        public bool tveaob
        {
            get => this.section3Enabled;
            set => this.section3Enabled = value;
        }

        public bool tveaoc
        {
            get => this.primarySectionEnabled;
            set => this.primarySectionEnabled = value;
        }

        public bool tveaod
        {
            get => this.section4Enabled;
            set => this.section4Enabled = value;
        }

        public bool tveaoe
        {
            get => this.section5Enabled;
            set => this.section5Enabled = value;
        }

        public bpescn()
        {
            this.tveany = bpeusp.vskuhm(0) != 0;
            this.tveanz = bpeusp.vskuhm(0) != 0;
            this.tveaoa = bpeusp.vskuhm(0) != 0;
            this.tveaob = bpeusp.vskuhm(0) != 0;
            this.tveaoc = bpeusp.vskuhm(0) != 0;
            this.tveaod = bpeusp.vskuhm(0) != 0;
            this.tveaoe = bpeusp.vskuhm(0) != 0;
        }
    }
}

/*
 * Holds the settings that AnalyticsReport reads when it builds a report: an options object, three
 * settings objects that go to the section builders, an optional encryption key, an extra tlpyys
 * value and an indentation flag. The constructor gives Options and the three settings objects
 * fresh instances. EncryptionKey and Additional stay null until a caller sets them.
 */
namespace IronOcr.Assets.Extensions
{
    internal sealed class AnalyticsConfiguration
    {
        private AnalyticsOptions options;
        private tlpyvw firstSettings;
        private tlpyvx secondSettings;
        private tlpyvy thirdSettings;
        /// <summary>
        /// When this is null or empty, AnalyticsReport creates no encryptor factory, and the
        /// envelope flag written from this key is false.
        /// </summary>
        private string encryptionKey;
        private tlpyys additional;
        /// <summary>
        /// AnalyticsReport copies this onto both the sections payload and the envelope as kystxk,
        /// but clears it on the payload when encryption runs.
        /// </summary>
        private bool indented;

        public AnalyticsOptions Options
        {
            get
            {
                return this.options;
            }
            set
            {
                this.options = value;
            }
        }

        public tlpyvw FirstSettings
        {
            get
            {
                return this.firstSettings;
            }
            set
            {
                this.firstSettings = value;
            }
        }

        public tlpyvx SecondSettings
        {
            get
            {
                return this.secondSettings;
            }
            set
            {
                this.secondSettings = value;
            }
        }

        public tlpyvy ThirdSettings
        {
            get
            {
                return this.thirdSettings;
            }
            set
            {
                this.thirdSettings = value;
            }
        }

        public string EncryptionKey
        {
            get
            {
                return this.encryptionKey;
            }
            set
            {
                this.encryptionKey = value;
            }
        }

        public tlpyys Additional
        {
            get
            {
                return this.additional;
            }
            set
            {
                this.additional = value;
            }
        }

        public bool Indented
        {
            get
            {
                return this.indented;
            }
            set
            {
                this.indented = value;
            }
        }

        /// <summary>
        /// The settings are paired crosswise with the builders in AnalyticsReport: SecondSettings
        /// feeds AddFirstSection and FirstSettings feeds AddSecondSection, so check that pairing
        /// before you rename or reorder anything.
        /// </summary>
        public AnalyticsConfiguration()
        {
            this.Options = new AnalyticsOptions();
            this.SecondSettings = new tlpyvx();
            this.ThirdSettings = new tlpyvy();
            this.FirstSettings = new tlpyvw();
        }
    }
}

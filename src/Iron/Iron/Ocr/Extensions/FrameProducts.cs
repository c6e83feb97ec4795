using EvtaLiaware.Drawing;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Header and footer parts of a frame
    /// </summary>
    internal class FrameProducts
    {
        /// <summary>
        /// The setters accept null, and the getters return values unchanged.
        /// </summary>
        private string _header;
        private string _footer;
        private int _headerHeight;
        /// <summary>
        /// Held as text rather than a number, with no parsing or checks here.
        /// </summary>
        private string _footerHeight;

        /// <summary>
        /// Header html
        /// </summary>
        public string Header {
            get {
                return _header;
            }
            set {
                _header = value;
            }
        }

        /// <summary>
        /// Footer html
        /// </summary>
        public string Footer {
            get {
                return _footer;
            }
            set {
                _footer = value;
            }
        }

        /// <summary>
        /// Header height correction
        /// </summary>
        public int HeaderHeight {
            // No range check is made, so zero or negative corrections are stored as given.
            get {
                return _headerHeight;
            }
            set {
                _headerHeight = value;
            }
        }

        /// <summary>
        /// Footer height correction
        /// </summary>
        public string FooterHeight {
            get {
                return _footerHeight;
            }
            set {
                _footerHeight = value;
            }
        }
    }
}

using EvtaLiaware.Abstractions.Pdf;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Text.RegularExpressions;


namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Font list for one document; new fonts are created through the library and added here, which
    /// raises collection-change notifications.
    /// </summary>
    public class vjrtzv : ObservableCollection<vjrtzu>
    {
        private readonly vjrtxf m_library;
        private readonly IDocumentId m_documentId;

        /// <summary>
        /// Gets the first font with a name matching the specified name.
        /// </summary>
        /// <param name="name">The font name or regex to search on. </param>
        /// <returns>The pdfium font object.</returns>
        [IndexerName("nwwyko")]
        public vjrtzu this[string name] => ykylmb(name);

        [Browsable(false), Bindable(false), EditorBrowsable(EditorBrowsableState.Never)]
        internal vjrtzv(vjrtxf instance, IDocumentId documentId)
        {
            this.m_library = instance;
            this.m_documentId = documentId;
        }

        /// <summary>
        /// Searches the fonts for one whose name equals the given name, or else matches it as a RegEx expression.
        /// </summary>
        /// <param name="name">The font name or RegEx expression.</param>
        /// <param name="regexSearch">Whether only fonts that are not CID fonts are searched.</param>
        /// <returns>A matching PdfiumFont object or null.</returns>
        public vjrtzu ykylmb(string name, bool regexSearch = false)
        {
            IEnumerable<vjrtzu> fonts;

            if (!regexSearch)
            {
                fonts = Items;
            }
            else
            {
                // When the flag is set, CID fonts are excluded from both the exact-name match and
                // the regex match.
                fonts = from i in Items where !i.xrmfmn select i;
            }

            return
                fonts.FirstOrDefault(f => f.Name.Trim().ToLower() == name.Trim().ToLower())
                ??
                fonts.FirstOrDefault(f => new Regex(name).Match(f.Name).Success);
        }

        public override int GetHashCode()
        {
            int hash = vjruap.xybvfi(1167);
            // XOR of the item hashes ignores order, and two copies of the same font cancel out, so
            // equal hashes do not mean equal contents.
            foreach (int i in this.Select(f => f.GetHashCode()))
                hash = hash ^ i;
            return hash;
        }

        #region Public Methods
        /// <summary>
        /// Adds a font to the collection.
        /// </summary>
        /// <param name="font">The font to add.</param>
        internal void ykylmc(vjrtzu font)
        {
            Add(font);
        }
        #endregion


        #region Unmanaged FontTypes

        /// <summary>
        /// Adds a new system font to the PDF Document.
        /// </summary>
        /// <param name="name">The system font name.</param>
        public vjrtzu ykylmd(string name)
        {
            // Resolves the name as the constructor does, but a null result is passed to AddFont
            // without a check.
            var correctFont = vjrtxb.xtrqjv(name);

            var _font = m_library.AddFont(m_documentId, correctFont);
            // The document id is set after the library returns the font so the embed and replace
            // calls on it can find their document.
            _font.DocumentId = m_documentId;
            ykylmc(_font);
            return _font;
        }

        /// <summary>
        /// Adds a new system font to the PDF Document.
        /// </summary>
        /// <param name="fontData">The TrueType or OpenType font obtained from the system installed fonts.</param>
        public vjrtzu ykylme(byte[] fontData)
        {
            var font = m_library.AddFont(m_documentId, fontData);
            // Keeps the bytes on the font so a later fchusa call with no argument can embed them.
            font.FontData = fontData;
            font.DocumentId = m_documentId;
            ykylmc(font);
            return font;
        }
        #endregion
    }
}

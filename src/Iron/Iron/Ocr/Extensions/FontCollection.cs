using EvtaLiaware;
using EvtaLiaware.Drawing;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Represents a collection of fonts
    /// </summary>
    public class FontCollection : ObservableCollection<FontInformation>
    {
        private readonly FontLibrary _library;
        private readonly IPdfDocumentId _pdfDocumentID;

        /// <summary>
        /// Gets a font by name
        /// </summary>
        /// <param name="Name">Font name</param>
        /// <returns>First <see cref="FontInformation"/> with the specified name</returns>
        /// <overloads><see cref="GetFont"/></overloads>
        public FontInformation this[string Name]
        {
            get
            {
                return GetFont(Name);
            }
        }

        /// <summary>
        /// Gets a font by name
        /// </summary>
        /// <param name="Name">Font name</param>
        /// <returns>First <see cref="FontInformation"/> with the specified name</returns>
        /// <overloads><see cref="GetFont"/></overloads>
        public FontInformation GetFont(string Name)
        {
            // Exact match comes first, ignoring surrounding whitespace and letter case; a null
            // Name throws here, and so does an item whose Name is null.
            var result = Items.FirstOrDefault(item => item.Name.Trim().ToLower() == Name.Trim().ToLower());

            if (result == null)
            {
                // Name is used as a regular expression only when no exact match exists, so
                // metacharacters in it change the meaning and an invalid pattern throws
                // ArgumentException.
                var regex = new Regex(Name);
                // The pattern is unanchored and case-sensitive, so it can match any part of a font
                // name; the first match in collection order wins.
                result = Items.FirstOrDefault(item => regex.Match(item.Name).Success);
            }

            // Null when neither the exact comparison nor the pattern finds a font.
            return result;

        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        public override int GetHashCode()
        {
            // XOR of item hashes ignores order, so two collections with the same fonts in
            // different orders hash alike; a font present twice cancels itself out.
            int hashCode = NumericConstants.Get(1111);
            foreach (var item in this.Select(item => item.GetHashCode()))
            {
                hashCode ^= item;
            }
            return hashCode;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [Bindable(false)]
        internal FontCollection(FontLibrary library, IPdfDocumentId pdfDocumentID)
        {
            _library = library;
            _pdfDocumentID = pdfDocumentID;
        }

        /// <summary>
        /// Internal add goes straight into the observable list and raises CollectionChanged without
        /// touching the font library.
        /// </summary>
        internal void Add(FontInformation item)
        {
            base.Add(item);
        }

        /// <summary>
        /// Adds a font to the collection from the path to a font file
        /// </summary>
        /// <param name="fontPath">Path to a font file</param>
        /// <returns>The new <see cref="FontInformation"/> instance</returns>
        /// <overloads>
        /// <see cref="Add(string)"/>
        /// <see cref="Add(byte[])"/>
        /// </overloads>
        public FontInformation Add(string fontPath)
        {
            // The path is normalised before being passed to the library, which receives the
            // adjusted name rather than fontPath itself.
            var fileName = FontUtility.GetFontFilePathWithExtension(fontPath);
            var result = _library.AddFont(_pdfDocumentID, fileName);
            // The document id is set on the result so the font stays tied to the document that
            // owns this collection.
            result.PdfDocumentId = _pdfDocumentID;
            Add(result);
            return result;
        }

        /// <summary>
        /// Adds a font to the collection from an array of bytes
        /// </summary>
        /// <param name="fontBytes">Array of bytes of type TTF or Type1</param>
        /// <returns>The new <see cref="FontInformation"/> instance</returns>
        /// <overloads>
        /// <see cref="Add(string)"/>
        /// <see cref="Add(byte[])"/>
        /// </overloads>
        public FontInformation Add(byte[] fontBytes)
        {
            var result = _library.AddFont(_pdfDocumentID, fontBytes);
            // The same array is stored, not a copy, so later changes by the caller show through
            // FontData.
            result.FontData = fontBytes;
            result.PdfDocumentId = _pdfDocumentID;
            Add(result);
            return result;
        }
    }
}

using EvtaLiaware.Pdfium;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Represents mapping data for a specified TrueType font
    /// </summary>
    internal class FFON_MAP_TTF : FFON_MAP_Data
    {
        private string m_fullName;

        /// <summary>
        /// Gets the full name of the font
        /// </summary>
        public string FullName
        {
            get
            {
                return m_fullName;
            }
            private set
            {
                m_fullName = value;
            }
        }

        internal FFON_MAP_TTF(FFON_MAP inner) : base(inner)
        {
            // The full name comes from m_FullName, which only TrueType records supply in this
            // mapping.
            FullName = StringMarshaler.PointerToString(inner.m_FullName);
        }

        /// <summary>
        /// Type is fixed by this constructor, so callers cannot build a TrueType record with
        /// another type.
        /// </summary>
        public FFON_MAP_TTF(int italianAngle, int fontWeight, int charset, int fonteIndex, string name, string arabicNewName, string fullName) : base((FontTypeSupported)NumericConstants.Get(1), italianAngle, fontWeight, charset, fonteIndex, name, arabicNewName)
        {
            // Null becomes empty, matching how the base class treats its strings.
            FullName = fullName ?? string.Empty;
        }
    }
}

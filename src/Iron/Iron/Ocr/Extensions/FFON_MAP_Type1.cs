/*
 * Holds a Type1 font's mapping data plus its PostScript name, built either from a native FFON_MAP
 * structure or from plain values.
 */
using EvtaLiaware.Pdfium;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Represents mapping data for a specified Type1 font
    /// </summary>
    internal class FFON_MAP_Type1 : FFON_MAP_Data
    {
        private string m_psName;

        /// <summary>
        /// Gets PostScript names of the font
        /// </summary>
        public string PSName
        {
            get
            {
                return m_psName;
            }
            private set
            {
                m_psName = value;
            }
        }

        /// <summary>
        /// The base constructor copies the shared fields first, then the PostScript name is read
        /// from the structure's own string pointer.
        /// </summary>
        internal FFON_MAP_Type1(FFON_MAP inner) : base(inner)
        {
            PSName = StringMarshaler.PointerToString(inner.m_PSName);
        }

        /// <summary>
        /// The font type comes from NumericConstants, not a parameter, and a null psName is stored
        /// as an empty string.
        /// </summary>
        public FFON_MAP_Type1(int italianAngle, int fontWeight, int charset, int fonteIndex, string name, string arabicNewName, string psName) : base((FontTypeSupported)NumericConstants.Get(7), italianAngle, fontWeight, charset, fonteIndex, name, arabicNewName)
        {
            PSName = psName ?? string.Empty;
        }
    }
}

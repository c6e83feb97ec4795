using EvtaLiaware.Pdfium;
using System;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Represents mapping data for a specified font
    /// </summary>
    public abstract class FFON_MAP_Data
    {
        private FontTypeSupported m_type;
        private double m_italianAngle;
        private double m_fontWeight;
        private double m_charset;
        private double m_fonteIndex;
        private string m_arabicNewName;
        private string m_name;

        /// <summary>
        /// Gets font type to use when searching substitute font
        /// </summary>
        public FontTypeSupported Type
        {
            get
            {
                return m_type;
            }
            private set
            {
                m_type = value;
            }
        }

        /// <summary>
        /// Gets the angle that slants the letter
        /// </summary>
        public double ItalianAngle
        {
            get
            {
                return m_italianAngle;
            }
            private set
            {
                m_italianAngle = value;
            }
        }

        /// <summary>
        /// Gets extra weight (width) of the stroke lines for a glyph
        /// </summary>
        public double FontWeight
        {
            get
            {
                return m_fontWeight;
            }
            private set
            {
                m_fontWeight = value;
            }
        }

        /// <summary>
        /// Gets character set supported in this font
        /// </summary>
        public double Charset
        {
            get
            {
                return m_charset;
            }
            private set
            {
                m_charset = value;
            }
        }

        /// <summary>
        /// Gets the index of the font in the builtin font map
        /// </summary>
        public double FonteIndex
        {
            get
            {
                return m_fonteIndex;
            }
            private set
            {
                m_fonteIndex = value;
            }
        }

        /// <summary>
        /// Gets alternate name for an Arabic font
        /// </summary>
        public string ArabicNewName
        {
            get
            {
                return m_arabicNewName;
            }
            private set
            {
                m_arabicNewName = value;
            }
        }

        /// <summary>
        /// Gets font name
        /// </summary>
        public string Name
        {
            get
            {
                return m_name;
            }
            private set
            {
                m_name = value;
            }
        }

        internal FFON_MAP_Data(FFON_MAP inner)
        {
            // m_flags is cast directly, so Type holds whatever the native record carried.
            Type = (FontTypeSupported)inner.m_flags;
            ItalianAngle = inner.m_italicAngle;
            FontWeight = inner.m_weight;
            Charset = inner.m_charset;
            FonteIndex = inner.m_fonteIndex;
            Name = StringMarshaler.PointerToString(inner.m_Name);
            // ArabicNewName is read from the same m_Name pointer as Name, so for native records
            // the two are always equal.
            ArabicNewName = StringMarshaler.PointerToString(inner.m_Name);
        }

        /// <summary>
        /// Whole-number arguments widen to the double properties without loss.
        /// </summary>
        internal FFON_MAP_Data(FontTypeSupported type, int italianAngle, int fontWeight, int charset, int fonteIndex, string name, string arabicNewName)
        {
            Type = type;
            ItalianAngle = italianAngle;
            FontWeight = fontWeight;
            Charset = charset;
            FonteIndex = fonteIndex;
            // Null strings become empty so callers of this constructor never see null; the native
            // path gives no such promise.
            Name = name ?? string.Empty;
            ArabicNewName = arabicNewName ?? string.Empty;
        }
    }
}

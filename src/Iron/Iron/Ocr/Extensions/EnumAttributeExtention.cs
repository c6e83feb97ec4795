/*
 * Attribute placed once on an enum field to carry an OCR language's long name, short code,
 * three-letter code and two flags, all fixed by the constructor and exposed read-only.
 * GetOCRLanguageAttributes reads it back from an OcrLanguage member.
 */
using System;

#pragma warning disable CS1591

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// With AllowMultiple false, taking the first match returns the only one.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    internal class EnumAttributeExtention : Attribute
    {
        private readonly string _shortLangCode;

        private readonly string _name;

        private readonly string _threeLetterCode;

        private readonly bool _oldSupport;

        private readonly bool _legacyOnly;

        public string LongOcrName => _name;

        public string ShortLangCode => _shortLangCode;

        public string ThreeLetterCode => _threeLetterCode;

        public bool OldSupport => _oldSupport;

        public bool LegacyOnly => _legacyOnly;

        public EnumAttributeExtention(string name, string shortCode, string threeLetterCode, bool oldSupport, bool legacyOnly)
        {
            _name = name;
            _shortLangCode = shortCode;
            _threeLetterCode = threeLetterCode;
            _oldSupport = oldSupport;
            _legacyOnly = legacyOnly;
        }
    }
}

using System;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Attribute class for <see cref="IronOcr.OcrLanguage"/> objects.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    internal sealed class OcrLanguageAttribute : Attribute
    {
        private readonly string _iso6391Code;
        private readonly string _iso6392Code;
        private readonly bool _isEastern;
        private readonly bool _isRightToLeft;
        private readonly string _name;

        /// <summary>
        /// The 2 Character ISO-639-1 Language designation
        /// </summary>
        public string Iso6391Code => _iso6391Code;

        /// <summary>
        /// The 3 Character ISO-639-2/T Terminology Language designation
        /// </summary>
        public string Iso6392Code => _iso6392Code;

        /// <summary>
        /// Whether this is an eastern language.
        /// </summary>
        public bool IsEastern => _isEastern;

        /// <summary>
        /// Whether this language can be read right-to-left.
        /// </summary>
        public bool IsRightToLeft => _isRightToLeft;

        /// <summary>
        /// This particular language instance's name.
        /// </summary>
        public string Name => _name;

        public OcrLanguageAttribute(string name, string iso6391Code, string iso6392Code, bool isEastern, bool isRightToLeft)
        {
            _name = name; _isRightToLeft = isRightToLeft; _iso6391Code = iso6391Code; _iso6392Code = iso6392Code; _isEastern = isEastern;
        }
    }
}

namespace IronOcr
{
    /// <summary>
    /// Ready-made OCR language packs
    /// </summary>
    public static class Languages
    {
        /// <summary>
        /// English OCR language pack. Contains training data for English.
        /// </summary>
        public static class English
        {
            /// <summary>
            /// English OCR language pack.  Contains training data for English.
            /// </summary>
            public static OcrLanguage OcrLanguagePack = OcrLanguage.English;
        }

        /// <summary>
        /// Arabic OCR language pack. Contains training data for Arabic script characters.
        /// </summary>
        public static class Arabic
        {
            /// <summary>
            /// Arabic OCR language pack.  Contains training data for Arabic script characters.
            /// </summary>
            public static OcrLanguage OcrLanguagePack = OcrLanguage.Arabic;
        }

        /// <summary>
        /// Chinese Simplified OCR language pack. Contains training data for 简体中文
        /// </summary>
        public static class ChineseSimplified
        {
            /// <summary>
            /// Chinese Simplified  OCR language pack.  Contains training data for 简体中文.
            /// </summary>
            public static OcrLanguage OcrLanguagePack = OcrLanguage.ChineseSimplified;
        }

        /// <summary>
        /// Chinese OCR language pack. Contains training data for 繁體中文
        /// </summary>
        public static class ChineseTraditional
        {
            /// <summary>
            /// Chinese Traditional OCR language pack.  Contains training data for 繁體中文.
            /// </summary>
            public static OcrLanguage OcrLanguagePack = OcrLanguage.ChineseTraditional;
        }

        /// <summary>
        /// Czech OCR language pack. Contains training data for čeština.
        /// </summary>
        public static class Czech
        {
            /// <summary>
            /// Czech OCR language pack.  Contains training data for čeština.
            /// </summary>
            public static OcrLanguage OcrLanguagePack = OcrLanguage.Czech;
        }

        /// <summary>
        /// Danish OCR language pack. Contains training data for dansk.
        /// </summary>
        public static class Danish
        {
            /// <summary>
            /// Danish OCR language pack.  Contains training data for dansk.
            /// </summary>
            public static OcrLanguage OcrLanguagePack = OcrLanguage.Danish;
        }

        /// <summary>
        /// Finnish OCR language pack. Contains training data for suomi.
        /// </summary>
        public static class Finnish
        {
            /// <summary>
            /// Finnish OCR language pack.  Contains training data for suomi.
            /// </summary>
            public static OcrLanguage OcrLanguagePack = OcrLanguage.Finnish;
        }

        /// <summary>
        /// French OCR language pack. Contains training data for français.
        /// </summary>
        public static class French
        {
            /// <summary>
            /// French OCR language pack.  Contains training data for français.
            /// </summary>
            public static OcrLanguage OcrLanguagePack = OcrLanguage.French;
        }

        /// <summary>
        /// German OCR language pack. Contains training data for Deutsche.
        /// </summary>
        public static class German
        {
            /// <summary>
            /// German OCR language pack.  Contains training data for Deutsche.
            /// </summary>
            public static OcrLanguage OcrLanguagePack = OcrLanguage.German;
        }

        /// <summary>
        /// Greek OCR language pack. Contains training data for Ελληνική.
        /// </summary>
        public static class Greek
        {
            /// <summary>
            /// Greek OCR language pack.  Contains training data for Ελληνική.
            /// </summary>
            public static OcrLanguage OcrLanguagePack = OcrLanguage.Greek;
        }

        /// <summary>
        /// Hebrew OCR language pack. Contains training data for עִברִית.
        /// </summary>
        public static class Hebrew
        {
            /// <summary>
            /// Hebrew OCR language pack.  Contains training data for עִברִית.
            /// </summary>
            public static OcrLanguage OcrLanguagePack = OcrLanguage.Hebrew;
        }

        /// <summary>
        /// Hungarian OCR language pack. Contains training data for magyar.
        /// </summary>
        public static class Hungarian
        {
            /// <summary>
            /// Hungarian OCR language pack.  Contains training data for magyar.
            /// </summary>
            public static OcrLanguage OcrLanguagePack = OcrLanguage.Hungarian;
        }

        /// <summary>
        /// Italian OCR language pack. Contains training data for italiano.
        /// </summary>
        public static class Italian
        {
            /// <summary>
            /// Italian OCR language pack.  Contains training data for italiano.
            /// </summary>
            public static OcrLanguage OcrLanguagePack = OcrLanguage.Italian;
        }

        /// <summary>
        /// Japanese OCR language pack. Contains training data for 日本.
        /// </summary>
        public static class Japanese
        {
            /// <summary>
            /// Japanese OCR language pack.  Contains training data for 日本.
            /// </summary>
            public static OcrLanguage OcrLanguagePack = OcrLanguage.Japanese;
        }

        /// <summary>
        /// Korean OCR language pack. Contains training data for 대한민국.
        /// </summary>
        public static class Korean
        {
            /// <summary>
            /// Korean OCR language pack.  Contains training data for 대한민국.
            /// </summary>
            public static OcrLanguage OcrLanguagePack = OcrLanguage.Korean;
        }

        /// <summary>
        /// Norwegian OCR language pack. Contains training data for norsk.
        /// </summary>
        public static class Norwegian
        {
            /// <summary>
            /// Norwegian OCR language pack.  Contains training data for norsk.
            /// </summary>
            public static OcrLanguage OcrLanguagePack = OcrLanguage.Norwegian;
        }

        /// <summary>
        /// Polish OCR language pack. Contains training data for polski.
        /// </summary>
        public static class Polish
        {
            /// <summary>
            /// Polish OCR language pack.  Contains training data for polski.
            /// </summary>
            public static OcrLanguage OcrLanguagePack = OcrLanguage.Polish;
        }

        /// <summary>
        /// Portuguese OCR language pack. Contains training data for português.
        /// </summary>
        public static class Portuguese
        {
            /// <summary>
            /// Portuguese OCR language pack.  Contains training data for português.
            /// </summary>
            public static OcrLanguage OcrLanguagePack = OcrLanguage.Portuguese;
        }

        /// <summary>
        /// Russian OCR language pack. Contains training data for Русский.
        /// </summary>
        public static class Russian
        {
            /// <summary>
            /// Russian OCR language pack.  Contains training data for Русский.
            /// </summary>
            public static OcrLanguage OcrLanguagePack = OcrLanguage.Russian;
        }

        /// <summary>
        /// Spanish OCR language pack. Contains training data for Español.
        /// </summary>
        public static class Spanish
        {
            /// <summary>
            /// Spanish OCR language pack.  Contains training data for Español.
            /// </summary>
            public static OcrLanguage OcrLanguagePack = OcrLanguage.Spanish;
        }

        /// <summary>
        /// Swedish OCR language pack. Contains training data for svenska.
        /// </summary>
        public static class Swedish
        {
            /// <summary>
            /// Swedish OCR language pack.  Contains training data for svenska.
            /// </summary>
            public static OcrLanguage OcrLanguagePack = OcrLanguage.Swedish;
        }

        /// <summary>
        /// Thai OCR language pack. Contains training data for ภาษาไทย.
        /// </summary>
        public static class Thai
        {
            /// <summary>
            /// Thai OCR language pack.  Contains training data for ภาษาไทย.
            /// </summary>
            public static OcrLanguage OcrLanguagePack = OcrLanguage.Thai;
        }

        /// <summary>
        /// Turkish OCR language pack. Contains training data for Türkçe.
        /// </summary>
        public static class Turkish
        {
            /// <summary>
            /// Turkish OCR language pack.  Contains training data for Türkçe.
            /// </summary>
            public static OcrLanguage OcrLanguagePack = OcrLanguage.Turkish;
        }
    }
}

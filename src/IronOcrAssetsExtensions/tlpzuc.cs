namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Contains values representing a variety of current international languages.
    /// </summary>
    internal static class tlpzuc
    {


        /// <summary>
        /// English
        /// </summary>
        public static class rpfoqr { public static OcrLanguage dbcocd = OcrLanguage.English; }


        /// <summary>
        /// Chinese - Simplified
        /// </summary>
        public static class rpfoqs { public static OcrLanguage iadpdo = OcrLanguage.ChineseSimplified; }


        /// <summary>
        /// Chinese - Traditional
        /// </summary>
        public static class rpfoqt { public static OcrLanguage tcsyew = OcrLanguage.ChineseTraditional; }


        /// <summary>
        /// Chinese - Simplified Vertical
        /// </summary>
        public static class rpfoqu { public static OcrLanguage yqkpex = OcrLanguage.ChineseSimplifiedVertical; }


        /// <summary>
        /// Chinese - Traditional Vertical
        /// </summary>
        public static class rpfoqv { public static OcrLanguage lbyxds = OcrLanguage.ChineseTraditionalVertical; }


        /// <summary>
        /// Danish
        /// </summary>
        public static class rpfoqw { public static OcrLanguage uycggb = OcrLanguage.Danish; }


        /// <summary>
        /// Latin
        /// </summary>
        public static class rpfoqx { public static OcrLanguage fdvxsc = OcrLanguage.Latin; }


        /// <summary>
        /// Maltese
        /// </summary>
        public static class rpfoqy { public static OcrLanguage yvwisp = OcrLanguage.Maltese; }


        /// <summary>
        /// Cyrillic
        /// </summary>
        public static class rpfoqz { public static OcrLanguage tyiadn = OcrLanguage.Cyrillic; }


        /// <summary>
        /// Finnish
        /// </summary>
        public static class rpfora { public static OcrLanguage plvqxw = OcrLanguage.Finnish; }


        /// <summary>
        /// Serbian-Cyrillic
        /// </summary>
        public static class rpforb { public static OcrLanguage bkijen = OcrLanguage.SerbianCyrillic; }


        /// <summary>
        /// Latvian
        /// </summary>
        public static class rpforc { public static OcrLanguage lrpchl = OcrLanguage.Latvian; }


        /// <summary>
        /// Latvian
        /// </summary>
        public static class rpford { public static OcrLanguage ssdcdv = OcrLanguage.Latvian; }


        /// <summary>
        /// Macedonian
        /// </summary>
        public static class rpfore { public static OcrLanguage mgmobu = OcrLanguage.Macedonian; }


        /// <summary>
        /// Norwegian
        /// </summary>
        public static class rpforf { public static OcrLanguage pavwkc = OcrLanguage.Norwegian; }


        /// <summary>
        /// Greek
        /// </summary>
        public static class rpforg { public static OcrLanguage sslegl = OcrLanguage.Greek; }


        /// <summary>
        /// Belarusian
        /// </summary>
        public static class rpforh { public static OcrLanguage cdqbkq = OcrLanguage.Belarusian; }


        /// <summary>
        /// Bulgarian
        /// </summary>
        public static class rpfori { public static OcrLanguage dcooqj = OcrLanguage.Bulgarian; }


        /// <summary>
        /// Czech
        /// </summary>
        public static class rpforj { public static OcrLanguage nwidnl = OcrLanguage.Czech; }


        /// <summary>
        /// Estonian
        /// </summary>
        public static class rpfork { public static OcrLanguage iwbqrz = OcrLanguage.Estonian; }


        /// <summary>
        /// Hungarian
        /// </summary>
        public static class rpforl { public static OcrLanguage sbmtdm = OcrLanguage.Hungarian; }


        /// <summary>
        /// Lithuanian
        /// </summary>
        public static class rpform { public static OcrLanguage mwdfnc = OcrLanguage.Lithuanian; }


        /// <summary>
        /// Russian
        /// </summary>
        public static class rpforn { public static OcrLanguage ruklwp = OcrLanguage.Russian; }
    }
}

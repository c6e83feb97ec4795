#nullable enable

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Provides information many to many relation between installed system font and installable fonts
    /// </summary>
    public class FontInstallProperties
    {
        /// <summary>
        /// Gets or sets the name of the installed system font
        /// </summary>        
        public string SystemFontName { get; set; }
        /// <summary>
        /// Gets or sets the name of installable font that is related to SystemFontName property
        /// </summary>
        public string InstallableFontName { get; set; }
        /// <summary>
        /// Gets or sets the relevance of the installable font to the system font 
        /// </summary>
        public int RecognitionCapabilityRating { get; set; }
        /// <summary>
        /// Gets or sets human readable instruction on how to install this onto the system
        /// </summary>
        public string Explanation { get; set; }
    }
}

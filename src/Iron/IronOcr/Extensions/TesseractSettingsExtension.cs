namespace IronOcr.Extensions
{
    internal static class TesseractSettingsExtension
    {
        /// <summary>
        /// A method for getting the <see cref="Tesseract5PageSegmentationMode"/> value <br />
        /// from the <see cref="TesseractPageSegmentationMode"/> enum.
        /// </summary>
        /// <param name="mode">The <see cref="TesseractPageSegmentationMode"/> getting the value from</param>
        /// <returns>The matching <see cref="Tesseract5PageSegmentationMode"/></returns>
        internal static Tesseract5PageSegmentationMode GettesseractPageSegmentationMode(this TesseractPageSegmentationMode mode)
        {
            return (Tesseract5PageSegmentationMode)(mode);
        }

        /// <summary>
        /// A method for getting the <see cref="Tesseract5EngineMode"/> value <br />
        /// from the <see cref="TesseractEngineMode"/> enum.
        /// </summary>
        /// <param name="engineMode">The <see cref="TesseractEngineMode"/> getting the value from</param>
        /// <returns>The matching <see cref="Tesseract5EngineMode"/></returns>
        internal static Tesseract5EngineMode GetTesseractEngineMode(this TesseractEngineMode engineMode)
        {
            return (Tesseract5EngineMode)(engineMode);
        }
    }
}

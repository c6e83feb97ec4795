namespace IronOcr.Extensions
{
    internal static class TesseractVersionExtension
    {
        /// <summary>
        /// A method for getting the <see cref="Tesseract5"/> value <br />
        /// from the <see cref="TesseractVersion"/> enum.
        /// </summary>
        /// <param name="version">The <see cref="TesseractVersion"/> getting the value from</param>
        /// <returns>Available Tesseract 5 constructor Types (<see cref="Tesseract5"/>)</returns>
        internal static Tesseract5 GetTesseractConstructor(this TesseractVersion version)
        {
            return (Tesseract5)(version);
        }
    }
}

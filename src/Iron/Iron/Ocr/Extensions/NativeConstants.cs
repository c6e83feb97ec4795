namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Constants for the API
    /// </summary>
    internal static class NativeConstants
    {
        /// <summary>the filename of the native library binary.</summary>
        public const string LibraryName = "EvtaLiaware.Native.PdfModel";

        /// <summary>
        /// The version
        /// </summary>
        public const string Version = "2024.10.4";
    }
}

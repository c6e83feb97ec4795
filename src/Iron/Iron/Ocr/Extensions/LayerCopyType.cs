namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Used to copy layers between Pdf documents
    /// </summary>
    public enum LayerCopyType
    {
        /// <summary>
        /// Copy layer properties and contents
        /// </summary>
        CopyLayerPropertiesAndContents,
        /// <summary>
        /// Copy only layer contents
        /// </summary>
        CopyLayerContentsOnly
    };
}

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// OperationType enum for defining the exception condition
    /// </summary>
    internal enum OperationType
    {
        /// <summary>
        /// Used for unknown operation exception
        /// </summary>
        Unknown,
        
        /// <summary>
        /// Used for loading document operation exception
        /// </summary>
        LoadingDocument,

        /// <summary>
        /// Used for getting data operation exception
        /// </summary>
        GettingData,

        /// <summary>
        /// Used for getting revision operation exception
        /// </summary>
        GettingRevision,

        /// <summary>
        /// Used for rendering page operation exception
        /// </summary>
        RenderingPage,

        /// <summary>
        /// Used for getting page size operation exception
        /// </summary>
        GettingPageSize,

        /// <summary>
        /// Used for merging operation exception
        /// </summary>
        Merging,
    }
}

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Defines flags for drawing onto a page.
    /// </summary>
    public 
    enum DrawFlags
    {
        /// <summary>
        /// Default options.
        /// </summary>
        Default = 139273,

        /// <summary>
        ///  Include annotations and form fields.
        /// </summary>
        AnnotationsAndFormFields = 2498570,
    }
}

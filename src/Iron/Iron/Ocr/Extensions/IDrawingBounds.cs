namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Position and size used for drawing onto a PDF page
    /// </summary>
    public interface IDrawingBounds
    {
        /// <summary>
        /// Horizontal position used when drawing.
        /// </summary>
        double X {get;set;}

        /// <summary>
        /// Vertical position used when drawing.
        /// </summary>
        double Y {get;set;}

        /// <summary>
        /// Width of the drawn area.
        /// </summary>
        double Width {get;set;}

        /// <summary>
        /// Height of the drawn area.
        /// </summary>
        double Height {get;set;}
    }
}

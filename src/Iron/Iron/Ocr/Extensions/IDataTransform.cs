namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Transforms byte data.
    /// </summary>
    internal interface IDataTransform
    {
        /// <summary>
        /// Returns a number that identifies the kind of transform this instance performs.
        /// </summary>
        int GetKind();

        /// <summary>
        /// Applies the transform to the bytes using the given context and returns the result.
        /// </summary>
        byte[] Transform(xjirrn context, byte[] data);
    }
}

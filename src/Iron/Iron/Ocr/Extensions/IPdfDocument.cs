namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Interface for a PDF document.<br/>
    /// </summary>
    public interface IPdfDocument : EvtaLiaware.IDocumentObject
    {
        /// <summary>
        /// Gets or Sets the <see cref="T:Iron.Ocr.Extensions.IPdfClient" />
        /// </summary>
		IPdfClient Client { get; set; }
    }
}

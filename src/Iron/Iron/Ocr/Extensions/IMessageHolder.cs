namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Holds a message.
    /// </summary>
    internal interface IMessageHolder
    {
        /// <summary>
        /// Gets or Sets the Message
        /// </summary>
        string Message {get;set;}
    }
}

using System;

namespace IronOcr.Extensions
{
    /// <summary>
    /// A textual OCR event, which occurs when characters are recognized by OCR engine.
    /// </summary>
    internal sealed class OcrEventArgs : EventArgs
    {
        private string _OutputText;
        private bool _Cancel;
        /// <summary>
        /// Get or set OcrEventArgs Cancel property.
        /// </summary>
        public bool Cancel
        {
            get { return _Cancel; }
            set {_Cancel = value;}
        }
        /// <summary>
        /// Get OcrEventArgs Text property.
        /// </summary>
        public string Text
        {
            get
            {
                return _OutputText;
            }
        }
        /// <summary>
        /// Default constructor with a Text property as the argument.
        /// </summary>
        public OcrEventArgs(string Output)
        {
            if (Output == null)
            { throw new ArgumentNullException("Ocr Text Output Cannot be null."); }
            _OutputText = Output;
        }
    }
}

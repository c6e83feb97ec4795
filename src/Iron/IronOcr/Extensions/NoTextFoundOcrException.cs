using IronOcr.Extensions;
namespace IronOcr.Extensions
{
    /// <summary>The exception that is thrown when no OCR results are found.</summary>
    sealed class NoTextFoundOcrException : ugsyxs
    {
        /// <summary>
        /// These backing fields are written only through the private setters, and only the
        /// constructor calls them, so the values stay fixed once the exception is built.
        /// </summary>
        private bool isCulture;

        private int pageNumber;

        private int snippetNumber;

        /// <summary>Gets if it is culture-related or not.</summary>
        public bool IsCulture
        {
            get
            {
                return this.isCulture;
            }
            private set
            {
                this.isCulture = value;
            }
        }

        /// <summary>Gets the page number.</summary>
        public int PageNumber
        {
            get
            {
                return this.pageNumber;
            }
            private set
            {
                this.pageNumber = value;
            }
        }

        /// <summary>Gets the snippet number.</summary>
        public int SnippetNumber
        {
            get
            {
                return this.snippetNumber;
            }
            private set
            {
                this.snippetNumber = value;
            }
        }

        /// <summary>Initializes a new instance of the <see cref="NoTextFoundOcrException" /> class by passing <see langword="true" /> or <see langword="false" /> to indicate if it is culture-related, specifying the exception message, page number, and snippet number.</summary>
        /// <param name="message">The message that describes the exception.</param>
        /// <param name="messageArguments">The arguments used to format the message.</param>
        /// <param name="isCulture"><see langword="true" /> if it is culture-related; <see langword="false" /> otherwise.</param>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="snippetNumber">The snippet number.</param>
        public NoTextFoundOcrException(ugsyxn message, ugsyrm[] messageArguments, bool isCulture, int pageNumber, int snippetNumber) : base(message, messageArguments)
        {
            // The message and its arguments go to the base constructor, which runs before these
            // assignments. This class keeps only the page, snippet and culture details.
            this.IsCulture = isCulture;
            // No range check is made, so zero or negative page and snippet numbers are stored as
            // given.
            this.PageNumber = pageNumber;
            this.SnippetNumber = snippetNumber;
        }
    }
}

/*
 * Holds a reference to a page in a PDF: a page index, object index, document identifier, title and
 * text, which can be set by a constructor or a property. It also exposes read-only geometry, kind,
 * label and description. Neither constructor assigns those readonly fields, so Left, Top, Width,
 * Height and Kind always return 0, and Label and Description return null.
 */
using EvtaLiaware;

namespace Iron.Ocr.Extensions
{
    internal class PdfPageReference : rdlfny
    {
        private readonly int left;

        private readonly int top;

        private readonly int width;

        private readonly int height;

        private int objectIndex;

        private int pageIndex;

        private IPdfDocumentId documentId;

        private string text;

        private string title;

        private readonly int kind;

        private readonly string label;

        private readonly string description;

        /// <summary>
        /// This constructor leaves DocumentId null and ObjectIndex 0, so use the other one when the
        /// document and object are known.
        /// </summary>
        public PdfPageReference(int pageIndex, string title, string text)
        {
            PageIndex = pageIndex;
            Title = title;
            Text = text;
        }

        public PdfPageReference(IPdfDocumentId documentId, int pageIndex, int objectIndex, string title,
            string text)
        {
            DocumentId = documentId;
            PageIndex = pageIndex;
            ObjectIndex = objectIndex;
            Title = title;
            Text = text;
        }

        /// <summary>
        /// The settable members are plain field wrappers with no checks, so negative indexes or
        /// null strings are stored as given.
        /// </summary>
        public int ObjectIndex
        {
            get => objectIndex;
            set => objectIndex = value;
        }

        public IPdfDocumentId DocumentId
        {
            get => documentId;
            set => documentId = value;
        }

        public int PageIndex
        {
            get => pageIndex;
            set => pageIndex = value;
        }

        public int Left => left;

        public int Top => top;

        public int Width => width;

        public int Height => height;

        public string Text
        {
            get => text;
            set => text = value;
        }

        public string Title
        {
            get => title;
            set => title = value;
        }

        public int Kind => kind;

        public string Label => label;

        public string Description => description;
    }
}

using System;
using System.ComponentModel;
using EvtaLiaware;
using Ninject;

// ReSharper disable once CheckNamespace
// ReSharper disable InconsistentNaming
namespace Iron.Ocr.Extensions
{
    /// <summary>
    ///     Allows writing and reading of PDF document "MetaData".
    /// </summary>
    internal class MetadataDictionary
    {
        private readonly IPdfDocumentId documentId;
        /// <summary>
        /// Null until the IoC kernel injects it; every member below dereferences it, so an instance
        /// built with new and never injected throws on first use.
        /// </summary>
        private xjirqy client;

        /// <summary>
        ///     PDF engine, injected by the IoC kernel (<see cref="StandardKernel" />).
        /// </summary>
        [Browsable(false)]
        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Inject]
        public xjirqy PdfClient
        {
            get => client;
            set => client = value;
        }

        /// <summary>
        ///     Creates an instance that allows to write "MetaData" to a PDF document in memory.
        /// </summary>
        /// <param name="pdfDocumentId">
        ///     A PDF document identifier.
        /// </param>
        [Browsable(false)]
        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public MetadataDictionary(IPdfDocumentId pdfDocumentId)
        {
            // The document id is required because every read and write below is keyed by it.
            if (pdfDocumentId == null) throw new ArgumentNullException(nameof(pdfDocumentId), "Must not be null");
            documentId = pdfDocumentId;
        }

        /// <summary>
        ///     Get or set document metadata by key. It may be more convenient to use <see cref="SetMetadata" /> to write your key and
        ///     value. Metadata keys can be removed with <see cref="RemoveMetadata" />.
        /// </summary>
        /// <value>
        ///     Get or sets document metadata by key. It may be more convenient to use <see cref="SetMetadata" /> to write your key and
        ///     value.
        /// </value>
        public string this[string key]
        {
            // Reads and writes go straight to the PDF engine, and no values are cached in this
            // object.
            get => PdfClient.GetMetadata(documentId, key);
            set => PdfClient.SetMetadata(documentId, key, value);
        }

        /// <summary>
        ///     Sets a metadata value
        /// </summary>
        /// <param name="key">Metadata key</param>
        /// <param name="value">MetadataValue</param>
        public void SetMetadata(string key, string value)
        {
            PdfClient.SetMetadata(documentId, key, value);
        }

        /// <summary>
        ///     Removes a metadata key
        /// </summary>
        /// <param name="key">Metadata key</param>
        public bool RemoveMetadata(string key)
        {
            // Always reports true; whether the key existed or was removed is not checked here.
            PdfClient.RemoveMetadataKey(documentId, key);
            return true;
        }
    }
}

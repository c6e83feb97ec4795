/*
 * Exposes one document's metadata as properties named Author, Title, Subject, Keywords, Creator,
 * Producer, CreationDate and ModifiedDate, plus key listing, key removal and whole-dictionary
 * reads and writes. Every member forwards to the object held in Engine together with the document
 * id fixed at construction. String properties pass text straight through. The two date properties
 * use a shared PdfDateConverter: setters format a DateTime as a PDF date string, and getters parse
 * it back through ReadDate. Free-form entries are reached through CustomProperties, a
 * CustomMetadata bound to the same document id.
 */
using System;
using System.Collections.Generic;
using EvtaLiaware;

namespace Iron.Ocr.Extensions
{
    internal class DocumentMetadata
    {
        private readonly IPdfDocumentId documentId;

        private rdlfok engine;

        /// <summary>
        /// Created once in the constructor with the same document id; its own Engine property is
        /// separate and is not assigned here.
        /// </summary>
        private readonly CustomMetadata customProperties;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Bindable(false)]
        [Ninject.bsc]
        public rdlfok Engine
        {
            get
            {
                return engine;
            }

            set
            {
                engine = value;
            }
        }

        /// <summary>
        /// Shared by both date properties, formatting on write and parsing on read; the converter
        /// has no instance fields.
        /// </summary>
        private readonly PdfDateConverter dateConverter = new PdfDateConverter();

        [System.ComponentModel.Bindable(false)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public DocumentMetadata(IPdfDocumentId documentId)
        {
            if (documentId == null)
            {
                throw new ArgumentNullException(rdlfrj.ifhtly(2983), rdlfrj.ifhtly(2978));
            }
            this.documentId = documentId;
            customProperties = new CustomMetadata(documentId);
        }

        public string Author
        {
            get
            {
                return Engine.GetMetadata(documentId, rdlfrj.ifhtly(2955));
            }
            set
            {
                Engine.SetMetadata(documentId, rdlfrj.ifhtly(2141), value);
            }
        }

        /// <summary>
        /// Reading returns DateTime.MinValue rather than throwing when the stored text cannot be
        /// converted, and writing appends the local offset as built in PdfDateConverter.ToPdfDate.
        /// </summary>
        public DateTime CreationDate
        {
            get
            {
                return ReadDate(rdlfrj.ifhtly(2124));
            }
            set
            {
                string pdfDate = dateConverter.ToPdfDate(value);
                Engine.SetMetadata(documentId, rdlfrj.ifhtly(2072), pdfDate);
            }
        }

        public DateTime ModifiedDate
        {
            get
            {
                return ReadDate(rdlfrj.ifhtly(2301));
            }
            set
            {
                string pdfDate = dateConverter.ToPdfDate(value);
                Engine.SetMetadata(documentId, rdlfrj.ifhtly(2240), pdfDate);
            }
        }

        public string Creator
        {
            get
            {
                return Engine.GetMetadata(documentId, rdlfrj.ifhtly(2250));
            }
            set
            {
                Engine.SetMetadata(documentId, rdlfrj.ifhtly(2207), value);
            }
        }

        public CustomMetadata CustomProperties
        {
            get
            {
                return customProperties;
            }
        }

        public string Keywords
        {
            get
            {
                return Engine.GetMetadata(documentId, rdlfrj.ifhtly(2414));
            }
            set
            {
                Engine.SetMetadata(documentId, rdlfrj.ifhtly(2391), value);
            }
        }

        public string Producer
        {
            get
            {
                return Engine.GetMetadata(documentId, rdlfrj.ifhtly(2392));
            }
            set
            {
                Engine.SetMetadata(documentId, rdlfrj.ifhtly(2369), value);
            }
        }

        public string Subject
        {
            get
            {
                return Engine.GetMetadata(documentId, rdlfrj.ifhtly(2378));
            }
            set
            {
                Engine.SetMetadata(documentId, rdlfrj.ifhtly(2354), value);
            }
        }

        public string Title
        {
            get
            {
                return Engine.GetMetadata(documentId, rdlfrj.ifhtly(2362));
            }
            set
            {
                Engine.SetMetadata(documentId, rdlfrj.ifhtly(2336), value);
            }
        }

        /// <summary>
        /// Fetches the raw text for key and converts it with FromPdfDate. GetMetadata sits outside
        /// the try, so only conversion failures are caught, and a failure while reading the entry
        /// still reaches the caller.
        /// </summary>
        private DateTime ReadDate(string key)
        {
            string metadata = Engine.GetMetadata(documentId, key);
            try
            {
                System.DateTime dateTime = dateConverter.FromPdfDate(metadata);
                // FromPdfDate returns a value of Kind Unspecified, which ToLocalTime treats as
                // UTC, so the stored time is shifted by the local offset for that date.
                return dateTime.ToLocalTime();
            }
            catch (Exception exception)
            {
                // Any conversion failure, including a null text being rejected by Regex.Match, is
                // logged with the key, the raw text and the document id, and then
                // DateTime.MinValue is returned.
                Logger.Log(string.Format(rdlfrj.ifhtly(2314), key, metadata, documentId), exception, (ConsoleColor)rdlfrk.ifhtmb(9));
                return DateTime.MinValue;
            }
        }

        public List<string> GetKeys()
        {
            return Engine.GetMetadataKeys(documentId);
        }

        public void RemoveKey(string key)
        {
            Engine.RemoveMetadataKey(documentId, key);
        }

        public Dictionary<string, string> GetDictionary()
        {
            return Engine.GetMetadataDict(documentId);
        }

        /// <summary>
        /// Hands the whole dictionary to Engine in one call; what happens to existing keys absent
        /// from values is decided by SetMetadataDict.
        /// </summary>
        public void SetDictionary(Dictionary<string, string> values)
        {
            Engine.SetMetadataDict(documentId, values);
        }
    }
}

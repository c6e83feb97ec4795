/*
 * Gives indexer, Add and Remove access to free-form key/value metadata of one document. Every call
 * is forwarded, with the stored document id, to the object held in Engine. The id is required at
 * construction, while Engine is a separate settable property that none of the members check before
 * use.
 */
using System;
using EvtaLiaware;

namespace Iron.Ocr.Extensions
{
    internal class CustomMetadata
    {
        private readonly IPdfDocumentId documentId;

        private rdlfok engine;

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Bindable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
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

        [System.ComponentModel.Bindable(false)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public CustomMetadata(IPdfDocumentId documentId)
        {
            if (documentId == null)
            {
                throw new ArgumentNullException(rdlfrj.ifhtly(3041), rdlfrj.ifhtly(3031));
            }
            this.documentId = documentId;
        }

        [System.Runtime.CompilerServices.IndexerName("Item")]
        public string this[string key]
        {
            get
            {
                return Engine.GetMetadata(documentId, key);
            }
            set
            {
                Engine.SetMetadata(documentId, key, value);
            }
        }

        /// <summary>
        /// Uses the same SetMetadata call as the indexer setter, so Add and assignment through the
        /// indexer behave alike.
        /// </summary>
        public void Add(string key, string value)
        {
            Engine.SetMetadata(documentId, key, value);
        }

        public bool Remove(string key)
        {
            Engine.RemoveMetadataKey(documentId, key);
            // The result comes from rdlfrk.ifhtmb(0), not from RemoveMetadataKey, so it carries
            // nothing about whether the key was present.
            return rdlfrk.ifhtmb(0) != 0;
        }
    }
}

/*
 * Holds one widget annotation of a form field: page index, box, flags, and name, value and caption
 * strings, plus an option list. Setters for the page, box, flags and strings store the value and
 * report this annotation together with its parent through UpdateFormFieldAnnotation, but only when
 * DocumentId, the parent stniat and the handler xmudbf are all set. The parent field classes push
 * their id and handler down into these objects and read page and box from their first one, while
 * this class falls back to its parent for ObjNum.
 */
using EvtaLiaware.Abstractions.Pdf;

using System.Collections.Generic;

namespace Iron.Ocr.Extensions
{
    internal class vjrtwi : vjrtwl, vjrtwk
    {
        #region Properties
        private string valueString;
        public string stniar
        {
            get => valueString;
            set
            {
                valueString = value;
                if ((DocumentId != null) && (stniat != null) && (xmudbf != null))
                    xmudbf.UpdateFormFieldAnnotation(DocumentId, stniat, this);
            }
        }

        private string captionString;
        public string stniav
        {
            get => captionString;
            set
            {
                captionString = value;
                if ((DocumentId != null) && (stniat != null) && (xmudbf != null))
                    xmudbf.UpdateFormFieldAnnotation(DocumentId, stniat, this);
            }
        }
        /// <summary>
        /// Starts at the value from vjruap.xybvfi(8) instead of the enum's default.
        /// </summary>
        private vjrtwy flags = (vjrtwy)vjruap.xybvfi(8);
        public vjrtwy stnias
        {
            get => flags;
            set
            {
                flags = value;
                if ((DocumentId != null) && (stniat != null) && (xmudbf != null))
                    xmudbf.UpdateFormFieldAnnotation(DocumentId, stniat, this);
            }
        }

        private vjrtwj parent;
        /// <summary>
        /// Setting the parent reports nothing; the field constructors set it to point back at
        /// themselves.
        /// </summary>
        public vjrtwj stniat { get => parent; set => parent = value; }

        private List<string> options = new List<string>();

        /// <summary>
        /// The copy constructor assigns the source's list object here, so the copy and its source
        /// share a single list.
        /// </summary>
        public List<string> stniaq { get => options; protected set => options = value; }

        private vjrtxf handler;
        /// <summary>
        /// The handler and id setters only store their values. Reports need the handler, id and
        /// parent together, and none are sent when they arrive.
        /// </summary>
        public vjrtxf xmudbf { get => handler; set => handler = value; }

        private double height;
        public double ulwumd
        {
            get => height;
            set
            {
                height = value;
                if ((DocumentId != null) && (stniat != null) && (xmudbf != null))
                    xmudbf.UpdateFormFieldAnnotation(DocumentId, stniat, this);
            }
        }

        private uint objNum;
        public uint ObjNum
        {
            get
            {
                // An objNum below vjruap.xybvfi(1) counts as unset, and the parent's ObjNum is
                // returned when a parent exists. Without a parent, the stored value is returned
                // unchanged.
                if ((objNum < (uint)vjruap.xybvfi(1)) && (stniat != null)) return stniat.ObjNum;
                return objNum;
            }
            set => objNum = value;
        }

        private string nameString;
        public string stniau
        {
            get => nameString;
            set
            {
                nameString = value;
                if ((DocumentId != null) && (stniat != null) && (xmudbf != null))
                    xmudbf.UpdateFormFieldAnnotation(DocumentId, stniat, this);
            }
        }

        private uint pageIndex;
        public uint PageIndex
        {
            get => pageIndex;
            set
            {
                pageIndex = value;
                if ((DocumentId != null) && (stniat != null) && (xmudbf != null))
                    xmudbf.UpdateFormFieldAnnotation(DocumentId, stniat, this);
            }
        }
        private IDocumentId documentId;
        public IDocumentId DocumentId { get => documentId; set => documentId = value; }

        private double x;
        public double ulwuma
        {
            get => x;
            set
            {
                x = value;
                if ((DocumentId != null) && (stniat != null) && (xmudbf != null))
                    xmudbf.UpdateFormFieldAnnotation(DocumentId, stniat, this);
            }
        }

        private double y;
        public double ulwumb
        {
            get => y;
            set
            {
                y = value;
                if ((DocumentId != null) && (stniat != null) && (xmudbf != null))
                    xmudbf.UpdateFormFieldAnnotation(DocumentId, stniat, this);
            }
        }

        private double width;
        public double ulwumc
        {
            get => width;
            set
            {
                width = value;
                if ((DocumentId != null) && (stniat != null) && (xmudbf != null))
                    xmudbf.UpdateFormFieldAnnotation(DocumentId, stniat, this);
            }
        }
        #endregion

        #region Constructors
        public vjrtwi() { }

        /// <summary>
        /// The first members are copied through setters while this instance's DocumentId, stniat
        /// and xmudbf are still unset, so none of them reports. The rest are written straight to
        /// fields. ObjNum is read through the source's getter, so a source that falls back to its
        /// parent's number passes that number to the copy as its own stored value.
        /// </summary>
        internal vjrtwi(vjrtwl source)
        {
            stnias = source.stnias;
            stniar = source.stniar;
            stniaq = source.stniaq;
            xmudbf = source.xmudbf;
            stniat = source.stniat;
            ObjNum = source.ObjNum;
            nameString = source.stniau;
            DocumentId = source.DocumentId;
            pageIndex = source.PageIndex;
            x = source.ulwuma;
            y = source.ulwumb;
            width = source.ulwumc;
            height = source.ulwumd;
            captionString = source.stniav;
        }
        #endregion
    }
}

/*
 * Models a toggle-style form field built from a list of widgets. Most of the field's values are
 * kept here, while page and placement are read from and written to the first widget. Setting the
 * host or the document id pushes the same value down to every widget. Most other setters call the
 * host's UpdateFormField, or SetFormFieldValue for the value, once both a document id and a host
 * are present. The value string reads back as 0 or 1 and is written through ydvwft as Off or as a
 * label from vqveyl.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Iron.Ocr.Extensions;
using EvtaLiaware;


namespace Iron.Ocr.Extensions
{
    internal class xjirqa : xjirqg, xjirqh, xjirqd, xjirqz, EvtaLiaware.IDocumentObject, xjirqe
    {
        #region Public properties
        public List<xjirqf> vqveyk
        {
            get
            {
                return this.widgets;
            }
            protected set
            {
                this.widgets = value;
            }
        }

        /// <summary>
        /// A new list is built on each read. ydvwft takes only index 1 from it, because 0 is
        /// written as Off rather than as index 0.
        /// </summary>
        public List<string> vqveyl
        {
            get
            {
                return new List<string>()
                {
                    "Toggle",
                    "Toggle Off"
                };
            }
        }

        public xjirqy yrpayi
        {
            get
            {
                return this.host;
            }
            set
            {
                this.host = value;
                // Every current widget gets the same host, so their own updates reach it too.
                foreach (var item in this.vqveyk)
                {
                    ((xjirqz)item).yrpayi = value;
                }
            }
        }

        #region Interface IDocumentObject
        public IPdfDocumentId PdfDocumentId
        {
            get { return this.documentId; }
            set 
            { 
                this.documentId = value;
                // Every current widget gets the same document id, which attaches or detaches them
                // together with the field.
                foreach(var item in this.vqveyk)
                {
                    item.PdfDocumentId = value;
                }
            }
        }
        #endregion

        public string vqveym
        {
            get
            {
                return this.caption;
            }
            set
            {
                this.caption = value;
                if (this.PdfDocumentId != null && yrpayi != null) this.yrpayi.UpdateFormField(this.PdfDocumentId, this);
            }
        }

        public xjirqt vqveyn
        {
            get
            {
                return this.flags;
            }
            set
            {
                this.flags = value;
                if (this.PdfDocumentId != null && yrpayi != null) this.yrpayi.UpdateFormField(this.PdfDocumentId, this);
            }
        }
        public string vqveyo { get { return "Button";} }

        public string vqveyp
        {
            get
            {
                return name;
            }
            protected set
            {
                name = value;
            }
        }

        public int vqveyq
        {
            get
            {
                return this.order;
            }
            set
            {
                this.order = value;
                if (this.PdfDocumentId != null && yrpayi != null) this.yrpayi.UpdateFormField(this.PdfDocumentId, this);
            }
        }

        public string vqveyr
        {
            get
            {
                return fullName;
            }
            set
            {
                fullName = value;
                if (this.PdfDocumentId != null && yrpayi != null) this.yrpayi.UpdateFormField(this.PdfDocumentId, this);
            }
        }
        public string vqveyu { get { return "F"; } }

        public bool vqveys
        {
            get
            {
                // Reads the ReadOnly bit of vqveyn. The setter sets or clears only that bit and
                // keeps the other flags.
                return this.vqveyn.HasFlag(xjirqt.ReadOnly);
            }
            set
            {
                if (value)
                    this.vqveyn |= xjirqt.ReadOnly;
                else
                    this.vqveyn &= ~xjirqt.ReadOnly;
                if (this.PdfDocumentId != null && yrpayi != null) this.yrpayi.UpdateFormField(this.PdfDocumentId, this);
            }
        }

        public string vqveyt
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
                if (this.PdfDocumentId != null && yrpayi != null) this.yrpayi.UpdateFormField(this.PdfDocumentId, this);
            }
        }

        public int uspnie
        {
            get
            {
                // A null value is treated as blank.
                string x = vqveyw?.ToLower().Trim();
                // The value is lowered and trimmed before comparing, so " OFF " gives 0 while
                // "Yes" or "Toggle Off" gives 1.
                if (string.IsNullOrWhiteSpace(x) || x == "off" || x == "no" || x == "unchecked" || x == "fake")
                    return 0;
                else
                    return 1;
            }
            set
            {
                // Writing reuses ydvwft, so the field keeps a label rather than the number, and an
                // attached field sends that label to the host.
                ydvwft(value);
            }
        }

        public xjirqu vqveyv
        {
            get { return xjirqu.CheckBox; }
        }

        public string vqveyw
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
                // Unlike the other setters, this one sends the new value itself to the host
                // through SetFormFieldValue.
                if (this.PdfDocumentId != null && yrpayi != null) this.yrpayi.SetFormFieldValue(this.PdfDocumentId, this, value);
            }
        }

        #region Interface IDocumentObject
        public uint ObjNum
        {
            get { return objNum; }
            set { objNum = value; }
        }
        public uint PageIndex
        {
            get
            {
                // A field with no widgets reports page 0, and setting the page then does nothing.
                // Otherwise only the first widget is read or moved.
                return this.vqveyk.Count == 0 ? 0 : this.vqveyk.First().PageIndex;
            }
            set
            {
                if (this.vqveyk.Count != 0)
                {
                    this.vqveyk.First().PageIndex = value;
                }
            }
        }
        #endregion

        public double ynttur
        {
            get
            {
                // The public constructor maps ynttur, ynttus, ynttut and ynttuu to left, top,
                // right and bottom. With no widgets, each of them reads -273 and writes are
                // dropped.
                return this.vqveyk.Count == 0 ? -273 : ((xjirqe)this.vqveyk.First()).ynttur;
            }
            set
            {
                if (this.vqveyk.Count != 0)
                {
                    ((xjirqe)this.vqveyk.First()).ynttur = value;
                }
            }
        }
        public double ynttus
        {
            get
            {
                return this.vqveyk.Count == 0 ? -273 : ((xjirqe)this.vqveyk.First()).ynttus;
            }
            set
            {
                if (this.vqveyk.Count != 0)
                {
                    ((xjirqe)this.vqveyk.First()).ynttus = value;
                }
            }
        }
        public double ynttut
        {
            get
            {
                return this.vqveyk.Count == 0 ? -273 : ((xjirqe)this.vqveyk.First()).ynttut;
            }
            set
            {
                if (this.vqveyk.Count != 0)
                {
                    ((xjirqe)this.vqveyk.First()).ynttut = value;
                }
            }
        }
        public double ynttuu
        {
            get
            {
                return this.vqveyk.Count == 0 ? -273 : ((xjirqe)this.vqveyk.First()).ynttuu;
            }
            set
            {
                if (this.vqveyk.Count != 0)
                {
                    ((xjirqe)this.vqveyk.First()).ynttuu = value;
                }
            }
        }
        #endregion

        #region Private fields
        List<xjirqf> widgets = new List<xjirqf>();
        private xjirqy host;
        private IPdfDocumentId documentId;
        private string caption;
        private xjirqt flags;
        private string name;
        private int order;
        private string fullName;
        private string description;
        private string value;
        private uint objNum;

        #endregion

        /// <summary>
        /// Shared by all instances. ydvwfu writes it as the value, and the uspnie getter reads it
        /// back as 1 because "n/a" is not one of the off words.
        /// </summary>
        public static string xejrnn = "N/A";

        #region Constructors

        internal xjirqa(xjirqd cFld)
        {
            // Each widget is copied into a new xjirqc that points back at this field. The
            // remaining values go into fields, not setters, so building the copy sends nothing to
            // the host.
            this.vqveyk = cFld.vqveyk.Select(a => new xjirqc(a) 
                { 
                    ynttuo = this
                }).Cast<xjirqf>().ToList();
            this.host = ((xjirqz)cFld).yrpayi;
            this.caption = cFld.vqveym;
            this.flags = cFld.vqveyn;
            this.fullName = cFld.vqveyr;
            this.ObjNum = cFld.ObjNum;
            this.documentId = cFld.PdfDocumentId;
            this.vqveyp = cFld.vqveyp;
            this.value = cFld.vqveyw;
        }

        /// <summary>
        /// Adopts the given widgets as they are, points each back at this field and gives it this
        /// field's document id. The name serves as both the full name and vqveyp.
        /// </summary>
        internal xjirqa(IPdfDocumentId docId, uint objNum, string name, string value, IEnumerable<xjirqf> fieldWidgets)
        {
            this.documentId = docId;
            this.ObjNum = objNum;
            this.fullName = name;
            this.vqveyp = name;
            this.value = value;
            this.vqveyk.AddRange(fieldWidgets);
            this.vqveyk.ForEach(a =>
            {
                a.ynttuo = this;
                a.PdfDocumentId = this.PdfDocumentId;
            });
        }

        /// <summary>
        /// Creates a detached field with a single widget on the given page and bounds. No document
        /// id or host is set, so the setters make no host calls until both are assigned.
        /// </summary>
        public xjirqa(string name, string value, uint pageIndex, double left, double top, double right, double bottom)
        {
            this.fullName = name;
            this.vqveyp = name;
            this.value = value;
            var newWidget = new xjirqc()
            {
                PageIndex = pageIndex,
                ynttur = left,
                ynttus = top,
                ynttut = right,
                ynttuu = bottom
            };
            newWidget.ynttuo = this;
            this.vqveyk.Add(newWidget);
        }
        #endregion

        /// <summary>
        /// Maps -1 or any negative value to 1 and any value above 1 to an exception. For example, 0
        /// gives "Off" and 1 gives "Toggle Off". The value is set through vqveyw, so the host is
        /// updated.
        /// </summary>
        public string ydvwft(int x = -1)
        {
            if (x < 0)
                x = 1;
            if(x > 1)
                throw new Exception("PdfFormFieldType value out of expected range");
            // After the checks above, x is 0 or 1, so vqveyl[x] can only take index 1, and the
            // label is read back from vqveyw for the return value.
            this.vqveyw = x == 0 ? "Off" : vqveyl[x];
            return this.vqveyw;
        }

        public void ydvwfu()
        {
            this.vqveyw = xejrnn;
        }
    }
}

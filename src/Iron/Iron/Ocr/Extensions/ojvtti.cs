/*
 * Represents a form field that owns a list of widget objects and keeps an ojvttu service in step
 * with its own state. The setters of xidgta, xidgtb, xidgte and xidgtf call UpdateFormField, and
 * the setter of xidgtk calls SetFormFieldValue. Each of these calls happens only when both
 * PdfDocumentId and xphwar are non-null. Assigning xphwar or PdfDocumentId copies the same value
 * onto every widget, while PageIndex and the four coordinate doubles read and write only the first
 * widget. The constructors write backing fields directly or use non-syncing setters, so building
 * an instance never triggers a sync call.
 */
using System.Collections.Generic;
using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions
{
    internal class ojvtti :
        ojvttd, ojvtsz, ojvttv, IDocumentObject, ojvtta
    {
        /// <summary>
        /// Widgets owned by this field. The constructors point each widget's ronkxz back at this
        /// instance, and PageIndex and the coordinate properties use only the entry at index 0.
        /// </summary>
        public List<ojvttb> xidgsy { get; protected set; } = new List<ojvttb>();

        public List<string> xidgsz { get; protected set; } = new List<string>();

        /// <summary>
        /// Each boolean property of this kind toggles one bit of xidgtb: true ORs the bit in, and
        /// false ANDs with its complement, so the other bits stay as they were. The write goes
        /// through the xidgtb setter, so changing a flag can trigger UpdateFormField.
        /// </summary>
        public bool qndxso
        {
            get => xidgtb.HasFlag(ojvttp.wdvccy);
            set
            {
                if (value) xidgtb |= ojvttp.wdvccy;
                else xidgtb &= ~ojvttp.wdvccy;
            }
        }

        public bool qndxsp
        {
            get => xidgtb.HasFlag(ojvttp.wdvccz);
            set
            {
                if (value) xidgtb |= ojvttp.wdvccz;
                else xidgtb &= ~ojvttp.wdvccz;
            }
        }

        private string? bjsgpj;

        public string? xidgta
        {
            get => bjsgpj;
            set
            {
                bjsgpj = value;
                // The sync is skipped until both the document id and the service exist; the
                // syncing setters below use the same guard.
                if (PdfDocumentId != null && xphwar != null)
                    xphwar.UpdateFormField(PdfDocumentId, this);
            }
        }

        private ojvttp bjsgpk;

        public ojvttp xidgtb
        {
            get => bjsgpk;
            set
            {
                bjsgpk = value;
                if (PdfDocumentId != null && xphwar != null)
                    xphwar.UpdateFormField(PdfDocumentId, this);
            }
        }

        public string? xidgtc => ojvttv.ojvtua;

        private string? bjsgpl;

        public string? xidgtd
        {
            get => bjsgpl;
            protected set => bjsgpl = value;
        }

        private int bjsgpm;

        public int xidgte
        {
            get => bjsgpm;
            set
            {
                bjsgpm = value;
                if (PdfDocumentId != null && xphwar != null)
                    xphwar.UpdateFormField(PdfDocumentId, this);
            }
        }

        private string bjsgpn;

        public string xidgtf
        {
            get => bjsgpn;
            set
            {
                bjsgpn = value;
                if (PdfDocumentId != null && xphwar != null)
                    xphwar.UpdateFormField(PdfDocumentId, this);
            }
        }

        public string? xidgti => ojvttd.ojvtud;

        public bool qndxsq
        {
            get => xidgtb.HasFlag(ojvttp.wdvccv);
            set
            {
                if (value) xidgtb |= ojvttp.wdvccv;
                else xidgtb &= ~ojvttp.wdvccv;
            }
        }

        public bool qndxsr
        {
            get => xidgtb.HasFlag(ojvttp.wdvccs);
            set
            {
                if (value) xidgtb |= ojvttp.wdvccs;
                else xidgtb &= ~ojvttp.wdvccs;
            }
        }

        public bool qndxss
        {
            get => xidgtb.HasFlag(ojvttp.wdvccw);
            set
            {
                if (value) xidgtb |= ojvttp.wdvccw;
                else xidgtb &= ~ojvttp.wdvccw;
            }
        }

        public bool xidgtg
        {
            get => xidgtb.HasFlag(ojvttp.wdvccr);
            set
            {
                if (value) xidgtb |= ojvttp.wdvccr;
                else xidgtb &= ~ojvttp.wdvccr;
            }
        }

        private string? bjsgpo;

        public string? xidgth
        {
            get => bjsgpo;
            // Unlike its neighbours, this setter only stores the value and sends nothing to
            // xphwar.
            set => bjsgpo = value;
        }

        private string? bjsgpp;

        public string? xidgtk
        {
            get => bjsgpp;
            set
            {
                bjsgpp = value;
                // Value changes go to SetFormFieldValue together with the new value, not to
                // UpdateFormField.
                if (PdfDocumentId != null && xphwar != null)
                    xphwar.SetFormFieldValue(PdfDocumentId, this, value);
            }
        }

        private ojvttu bjsgpq;

        public ojvttu xphwar
        {
            get => bjsgpq;
            set
            {
                bjsgpq = value;
                // Each widget is cast to ojvttv to reach its xphwar, so a widget that does not
                // implement that interface throws InvalidCastException here.
                foreach (var widget in xidgsy)
                    ((ojvttv)widget).xphwar = value;
            }
        }

        private IPdfDocumentId bjsgpr;

        public IPdfDocumentId PdfDocumentId
        {
            get => bjsgpr;
            set
            {
                bjsgpr = value;
                // Keeps every widget tied to the same document id as the field.
                foreach (var widget in xidgsy)
                    widget.PdfDocumentId = value;
            }
        }

        private uint bjsgps;

        public uint ObjNum
        {
            get => bjsgps;
            set => bjsgps = value;
        }

        public uint PageIndex
        {
            get
            {
                // With no widgets the page reads as 0, and a write is silently dropped.
                if (xidgsy.Count == 0)
                    return 0;
                
                return xidgsy.First().PageIndex;
            }
            set
            {
                if (xidgsy.Count == 0)
                    return;
                
                xidgsy.First().PageIndex = value;
            }
        }

        public ojvttq xidgtj => ojvttq.ojvtsm;

        public double yyhgvk
        {
            get
            {
                // The four coordinate properties share this rule: with an empty widget list they
                // read 0.0 and ignore writes.
                if (xidgsy.Count == 0)
                    return default;
                
                return ((ojvtta) xidgsy.First()).yyhgvk;
            }
            set
            {
                if (xidgsy.Count == 0)
                    return;
                
                ((ojvtta) xidgsy.First()).yyhgvk = value;
            }
        }

        public double yyhgvl
        {
            get
            {
                if (xidgsy.Count == 0)
                    return default;
                
                return ((ojvtta) xidgsy.First()).yyhgvl;
            }
            set
            {
                if (xidgsy.Count == 0)
                    return;
                
                ((ojvtta) xidgsy.First()).yyhgvl = value;
            }
        }

        public double yyhgvm
        {
            get
            {
                if (xidgsy.Count == 0)
                    return default;
                
                return ((ojvtta) xidgsy.First()).yyhgvm;
            }
            set
            {
                if (xidgsy.Count == 0)
                    return;
                
                ((ojvtta) xidgsy.First()).yyhgvm = value;
            }
        }

        public double yyhgvn
        {
            get
            {
                if (xidgsy.Count == 0)
                    return default;
                
                return ((ojvtta) xidgsy.First()).yyhgvn;
            }
            set
            {
                if (xidgsy.Count == 0)
                    return;
                
                ((ojvtta) xidgsy.First()).yyhgvn = value;
            }
        }

        internal ojvtti(ojvtsz ywuhef)
        {
            // The copy constructor wraps each source widget in a new ojvtsy through ngbhqr, so the
            // copy owns fresh widgets whose ronkxz is this instance.
            xidgsy = ywuhef.xidgsy.Select(ngbhqr).Cast<ojvttb>().ToList();
            // This assignment runs after the list is built, so the property setter can pass the
            // service on to the new widgets.
            xphwar = ((ojvttv)ywuhef).xphwar;

            // Backing fields are assigned directly, so copying does not call UpdateFormField or
            // SetFormFieldValue.
            bjsgpj = ywuhef.xidgta;
            bjsgpk = ywuhef.xidgtb;
            bjsgpn = ywuhef.xidgtf;
            bjsgpm = ywuhef.xidgte;
            ObjNum = ywuhef.ObjNum;
            // Assigned through the property so that every copied widget receives the id as well.
            PdfDocumentId = ywuhef.PdfDocumentId;
            xidgtd = ywuhef.xidgtd;
            bjsgpp = ywuhef.xidgtk;
        }
        
        internal ojvtti(IPdfDocumentId ywuhef, uint ywuheg, string? ywuheh, string? ywuhei, IEnumerable<ojvttb> ywuhej)
        {
            // The backing field is set directly, and the loop below hands the same id to each
            // widget. xphwar stays unset, so no sync runs until it is assigned.
            bjsgpr = ywuhef;
            ObjNum = ywuheg;
            // The one string argument fills both xidgtf and xidgtd.
            bjsgpn = ywuheh!;
            xidgtd = ywuheh!;
            bjsgpp = ywuhei;
            xidgsy.AddRange(ywuhej);
            xidgsy.ForEach(widget =>
            {
                widget.ronkxz = this;
                widget.PdfDocumentId = ywuhef;
            });
        }

        /// <summary>
        /// Public constructor that creates exactly one ojvtsy widget at the given page with the
        /// four coordinates. PdfDocumentId and xphwar start null, so no setter syncs until both are
        /// assigned.
        /// </summary>
        public ojvtti(string ywuhef, string? ywuheg, uint ywuheh, double ywuhei, double ywuhej, double ywuhek, double ywuhel)
        {
            bjsgpn = ywuhef;
            xidgtd = ywuhef;
            bjsgpp = ywuheg;
            xidgsy.Add(new ojvtsy
            {
                PageIndex = ywuheh,
                yyhgvk = ywuhei,
                yyhgvl = ywuhej,
                yyhgvm = ywuhek,
                yyhgvn = ywuhel,
                ronkxz = this
            });
        }
        
        private ojvtsy ngbhqr(ojvttb ywuhef)
        {
            // Builds a widget from the source one through ojvtsy's copying constructor and
            // attaches it to this field.
            return new ojvtsy(ywuhef) {ronkxz = this};
        }
    }
}

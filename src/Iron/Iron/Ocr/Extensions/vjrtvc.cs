/*
 * Holds an editable, JSON-serializable copy of a document path object: shape points, colors, fill
 * and stroke settings, transform and layout anchoring. The vjrtuy copy constructor also takes the
 * document link xmudbf and the wlov* values, while the IDocumentPathObject one brings only public
 * shape data. Once DocumentId and xmudbf are both set, each setter on the drawing properties
 * stores the value and then hands the whole object to xmudbf.UpdatePathObject. wrjknr finds the
 * matching entry in the document's GetOcgs list through wlovpy.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using EvtaLiaware;
using EvtaLiaware.Abstractions;
using EvtaLiaware.Abstractions.Pdf;
using EvtaLiaware.Abstractions.Relative;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    [JsonObject(MemberSerialization.OptIn)]
    public class vjrtvc : vjrtuy, vjrtve, IJsonSerializable, IDocumentPathObject, IDocumentLayoutFriendly, ICloneable
    {
        [JsonConstructor]
        internal vjrtvc()
        {
        }
        /// <summary>
        /// Writes backing fields instead of the drawing properties, so building the copy sends no
        /// UpdatePathObject call even though the link is already set; AnchorOrigin is not copied.
        /// </summary>
        internal vjrtvc(vjrtuy pathObject)
        {
            DocumentId = pathObject.DocumentId;
            ObjNum = pathObject.ObjNum;
            xmudbf = pathObject.xmudbf;
            PageIndex = pathObject.PageIndex;
            Matrix = pathObject.Matrix;
            BoundingBox = pathObject.BoundingBox;
            AnchorStyle = pathObject.AnchorStyle;
            ZOrder = pathObject.ZOrder;
            ZPosition = pathObject.ZPosition;
            sxhosk = pathObject.FillColor;
            sxhosn = pathObject.StrokeColor;
            sxhosg = pathObject.Points;
            sxhoso = pathObject.Scale;
            sxhosp = pathObject.Translate;
            sxhosq = pathObject.Rotation;
            sxhosl = pathObject.FillMode;
            sxhosm = pathObject.IsStroked;
            wlovpy = pathObject.wlovpy;
            wlovpz = pathObject.wlovpz;
            wlovqa = pathObject.wlovqa;
            wlovqb = pathObject.wlovqb;
            wlovqc = pathObject.wlovqc;
            wlovqd = pathObject.wlovqd;
        }
        /// <summary>
        /// xmudbf stays null here, so setters change local values only and wrjknr returns null
        /// until a document link is assigned.
        /// </summary>
        internal vjrtvc(IDocumentPathObject pathObject)
        {
            DocumentId = pathObject.DocumentId;
            ObjNum = pathObject.ObjNum;
            PageIndex = pathObject.PageIndex;
            Matrix = pathObject.Matrix;
            BoundingBox = pathObject.BoundingBox;
            AnchorStyle = pathObject.AnchorStyle;
            ZOrder = pathObject.ZOrder;
            ZPosition = pathObject.ZPosition;
            sxhosk = pathObject.FillColor;
            sxhosn = pathObject.StrokeColor;
            sxhosg = pathObject.Points;
            sxhoso = pathObject.Scale;
            sxhosp = pathObject.Translate;
            sxhosq = pathObject.Rotation;
            sxhosl = pathObject.FillMode;
            sxhosm = pathObject.IsStroked;
        }
        
        protected bool sxhosm;
        [JsonProperty]
        public int wlovpy { get; internal set; } = -1;
        public uint ObjNum { get; set; }
        public vjrtxf xmudbf { get; set; }
        [JsonProperty]
        public LayoutAnchorOrigins AnchorOrigin { get; set; }
        [JsonProperty]
        public LayoutAnchorStyles AnchorStyle { get; set; } = (LayoutAnchorStyles)vjruap.xybvfi(4);
        [JsonProperty]
        public RelativeZOrder ZOrder { get; set; }
        public long ZPosition { get; set; }
        /// <summary>
        /// Returns the first GetOcgs entry whose pnavoy equals wlovpy, fetching the list on every
        /// call; it returns null when wlovpy is under the threshold, the link or id is missing, the
        /// list is null or nothing matches.
        /// </summary>
        public vjrtuv wrjknr()
        {
            if (wlovpy < vjruap.xybvfi(0) || xmudbf == null || DocumentId == null)
                return null;
            var ocgs = xmudbf.GetOcgs(DocumentId);
            if (ocgs == null)
                return null;
            foreach (var ocg in ocgs)
            {
                if (ocg.pnavoy == wlovpy)
                    return ocg;
            }
            return null;
        }
        [JsonProperty]
        public float wlovpz { get; set; } = vjruap.xybvfk(6);
        [JsonProperty]
        public vjrtuz wlovqa { get; set; }
        [JsonProperty]
        public vjrtva wlovqb { get; set; }
        [JsonProperty]
        public IReadOnlyList<float> wlovqc { get; set; } = Array.Empty<float>();
        [JsonProperty]
        public float wlovqd { get; set; }
        [JsonProperty]
        public uint PageIndex { get; set; }

        /// <summary>
        /// Setting replaces the collection reference and pushes the update; changing the contents
        /// of a list obtained from the getter sends nothing.
        /// </summary>
        [JsonProperty]
        public IReadOnlyCollection<IPdfPathSegment> Points
        {
            get => sxhosg;
            set
            {
                sxhosg = value;
                if (DocumentId != null && xmudbf != null)
                    xmudbf.UpdatePathObject(DocumentId, this);
            }
        }
        protected IReadOnlyCollection<IPdfPathSegment> sxhosg = new List<vjrtvb>();
        public IDocumentId DocumentId { get; set; }
        [JsonProperty]
        public RectangleF BoundingBox { get; set; } = RectangleF.Empty;
        [JsonProperty]
        public MatrixStruct Matrix { get; private set; } = new MatrixStruct(){A = vjruap.xybvfl(23), B = vjruap.xybvfl(1), C = vjruap.xybvfl(1), D = vjruap.xybvfl(23), E = vjruap.xybvfl(1), F = vjruap.xybvfl(1)};
        public Color FillColor
        {
            get => sxhosk;
            set
            {
                sxhosk = value;
                if (DocumentId != null && xmudbf != null)
                    xmudbf.UpdatePathObject(DocumentId, this);
            }
        }
        protected Color sxhosk = Color.Black;
        /// <summary>
        /// Carries FillColor through JSON as a packed ARGB integer, so the default opaque black
        /// becomes -16777216; the setter writes the field directly, so loading sends no document
        /// update.
        /// </summary>
        [JsonProperty]
        public int rdygmu
        {
            get => sxhosk.ToArgb();
            set => sxhosk = Color.FromArgb(value);
        }
        [JsonProperty]
        public PathFillModes FillMode
        {
            get => sxhosl;
            set
            {
                sxhosl = value;
                if (DocumentId != null && xmudbf != null)
                    xmudbf.UpdatePathObject(DocumentId, this);
            }
        }
        protected PathFillModes sxhosl = (PathFillModes)(-1);
        [JsonProperty]
        public bool IsStroked {
            get => sxhosm;
            set
            {
                sxhosm = value;
                if (DocumentId != null && xmudbf != null)
                    xmudbf.UpdatePathObject(DocumentId, this);
            }
        }
        public Color StrokeColor
        {
            get => sxhosn;
            set
            {
                sxhosn = value;
                if (DocumentId != null && xmudbf != null)
                    xmudbf.UpdatePathObject(DocumentId, this);
            }
        }
        protected Color sxhosn = Color.Black;
        /// <summary>
        /// Does for StrokeColor what rdygmu does for FillColor.
        /// </summary>
        [JsonProperty]
        public int rdygmv
        {
            get => sxhosn.ToArgb();
            set => sxhosn = Color.FromArgb(value);
        }
        /// <summary>
        /// Scale, Translate and Rotation are not marked for JSON, so a reloaded copy gets the field
        /// initializers below.
        /// </summary>
        public PointF Scale
        {
            get => sxhoso;
            set
            {
                sxhoso = value;
                if (DocumentId != null && xmudbf != null)
                    xmudbf.UpdatePathObject(DocumentId, this);
            }
        }
        protected PointF sxhoso = new PointF((float)vjruap.xybvfk(6), (float)vjruap.xybvfk(6));
        public PointF Translate
        {
            get => sxhosp;
            set
            {
                sxhosp = value;
                if (DocumentId != null && xmudbf != null)
                    xmudbf.UpdatePathObject(DocumentId, this);
            }
        }
        protected PointF sxhosp = new PointF((float)vjruap.xybvfk(0), (float)vjruap.xybvfk(0));
        public double Rotation
        {
            get => sxhosq;
            set
            {
                sxhosq = value;
                if (DocumentId != null && xmudbf != null)
                    xmudbf.UpdatePathObject(DocumentId, this);
            }
        }
        protected double sxhosq;
        
        /// <summary>
        /// With opt-in serialization and default settings only [JsonProperty] members are written,
        /// leaving out DocumentId, ObjNum, xmudbf, ZPosition and the plain color properties.
        /// </summary>
        public string ToJson() => Newtonsoft.Json.JsonConvert.SerializeObject(this);
        /// <summary>
        /// MemberwiseClone is shallow: the clone shares the Points collection, DocumentId and
        /// xmudbf, so its setters push updates to the same document.
        /// </summary>
        public object Clone() => MemberwiseClone();
    }
}

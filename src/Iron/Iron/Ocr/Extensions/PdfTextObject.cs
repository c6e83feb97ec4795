using Newtonsoft.Json;
using System;
using System.Drawing;
using EvtaLiaware.Abstractions;
using EvtaLiaware.Abstractions.Pdf;


namespace Iron.Ocr.Extensions

{

    [JsonObject(MemberSerialization.OptIn)]
    public partial class PdfTextObject : IPdfTextObject, IPdfDocumentLinked, IPdfDocumentObject, IDocumentObject, IDocumentTextObject, IBoundedPdfDocumentObject, IBounded, EvtaLiaware.ITransformable, IColored, ICloneable, IJsonSerializable
    {
        /// <summary>
        /// Set directly by the constructors and TextFont, so changing the font never writes back to
        /// the document.
        /// </summary>
        private PdfTextFont font;
        private float fontSize = 12f;
        private bool isBold;
        private bool isItalic;
        private TextRenderModes renderMode;
        /// <summary>
        /// Backing fields are assigned directly in the copy constructors so that copying never
        /// triggers a write back to the document.
        /// </summary>
        protected string contents = "";
        protected Color fillColor = Color.Black;
        protected Color strokeColor = Color.Black;
        protected PointF scale = new PointF(1f, 1f);
        protected PointF translate = new PointF(0f, 0f);
        protected double rotation;

        /// <summary>
        /// Gets or sets the document that holds this object.
        /// </summary>
        public PdfDocument PdfDocument { get; set; }

        public uint ObjNum { get; set; }

        /// <summary>
        /// Only members marked JsonProperty are serialized, because the class opts in; the document
        /// link, ids and position are left out.
        /// </summary>
        [JsonProperty]
        public uint PageIndex { get; set; }

        public IDocumentId DocumentId { get; set; }

        [JsonProperty]
        public RectangleF BoundingBox { get; set; } = RectangleF.Empty;

        [JsonProperty]
        public EvtaLiaware.MatrixStruct Matrix { get; internal set; } = new EvtaLiaware.MatrixStruct { A = 1, B = 0, C = 0, D = 1, E = 0, F = 0 };

        [JsonProperty]
        public int ContentStart { get; set; }

        [JsonConstructor]
        internal PdfTextObject() { }

        /// <summary>
        /// Goes through the public setters, but no document is linked yet, so nothing is written
        /// back.
        /// </summary>
        internal PdfTextObject(string contents, double left, double top, PdfFontData font, float fontSize) 
        {
            Contents = contents;
            FontSize = fontSize;
            TextFont = new PdfTextFont((IDocumentFontObject)font);
            Left = left;
            Top = top;
        }

        /// <summary>
        /// Copies through the fields rather than the setters so that building the copy does not
        /// update the document it is linked to.
        /// </summary>
        internal PdfTextObject(IPdfTextObject obj)
        {
            DocumentId = obj.DocumentId;
            ObjNum = obj.ObjNum;
            PageIndex = obj.PageIndex;
            PdfDocument = ((IPdfDocumentLinked)obj).PdfDocument;
            BoundingBox = obj.BoundingBox;
            fillColor = obj.FillColor;
            strokeColor = obj.StrokeColor;
            contents = obj.Contents;
            ContentStart = obj.ContentStart;
            scale = obj.Scale;
            translate = obj.Translate;
            rotation = obj.Rotation;
            Matrix = obj.Matrix;
            // Assumes the source font is a PdfFont underneath; any other font type makes this cast
            // throw.
            font = new PdfTextFont((PdfFont)(object)obj.Font);
            fontSize = obj.FontSize;
            OCGIndex = obj.OCGIndex;
        }

        /// <summary>
        /// Unlike the overload above, this leaves PdfDocument and OCGIndex unset, so the copy has
        /// no layer and never writes back until a document is attached.
        /// </summary>
        internal PdfTextObject(IDocumentTextObject obj)
        {
            DocumentId = obj.DocumentId;
            ObjNum = obj.ObjNum;
            PageIndex = obj.PageIndex;
            BoundingBox = obj.BoundingBox;
            fillColor = obj.FillColor;
            strokeColor = obj.StrokeColor;
            contents = obj.Contents;
            ContentStart = obj.ContentStart;
            scale = obj.Scale;
            translate = obj.Translate;
            rotation = obj.Rotation;
            Matrix = obj.Matrix;
            font = new PdfTextFont(obj.Font);
            fontSize = obj.FontSize;
        }

        /// <summary>
        /// Returns null unless the object is linked to both a document and an id.
        /// </summary>
        public IDocumentCharCollection GetChars()
        {
            if (DocumentId != null && PdfDocument != null)
            {
                return PdfDocument.GetCharacters(DocumentId, this);
            }
            return null;
        }

        /// <summary>
        /// Gets or sets the contents of the text object. This can be edited, but should have a common width if using underlines.
        /// </summary>
        [JsonProperty]
        public string Contents
        {
            get => contents;
            // Every setter follows this pattern: store the value, then push the whole object back
            // to the document only while both the id and the document are set.
            set { contents = value; if (DocumentId != null && PdfDocument != null) { PdfDocument.UpdateTextObject(DocumentId, this); } }
        }

        /// <summary>
        /// Gets or sets the object's Fill Color.
        /// </summary>
        [JsonProperty]
        public Color FillColor
        {
            get => fillColor;
            set { fillColor = value; if (DocumentId != null && PdfDocument != null) { PdfDocument.UpdateTextObject(DocumentId, this); } }
        }

        /// <summary>
        /// Gets or sets the object's Stroke Color. This is the outer outline.
        /// </summary>
        [JsonProperty]
        public Color StrokeColor
        {
            get => strokeColor;
            set { strokeColor = value; if (DocumentId != null && PdfDocument != null) { PdfDocument.UpdateTextObject(DocumentId, this); } }
        }

        /// <summary>
        /// Gets the object's Font.
        /// </summary>
        public IDocumentFontObject Font => font;

        /// <summary>
        /// Gets or sets the object's Font.
        /// </summary>
        [JsonProperty]
        public PdfTextFont TextFont
        {
            // Throws if the font was assigned as another IDocumentFontObject type.
            get => (PdfTextFont)Font;
            set => font = value;
        }

        /// <summary>
        /// Gets or sets the object's Font Size.
        /// </summary>
        [JsonProperty]
        public float FontSize
        {
            get => fontSize;
            set { fontSize = value; if (DocumentId != null && PdfDocument != null) { PdfDocument.UpdateTextObject(DocumentId, this); } }
        }

        /// <summary>
        /// Gets or sets whether the font is bold.
        /// </summary>
        public bool IsBold
        {
            get => isBold;
            set { isBold = value; if (DocumentId != null && PdfDocument != null) { PdfDocument.UpdateTextObject(DocumentId, this); } }
        }

        /// <summary>
        /// Gets or sets whether the font is italic.
        /// </summary>
        public bool IsItalic
        {
            get => isItalic;
            set { isItalic = value; if (DocumentId != null && PdfDocument != null) { PdfDocument.UpdateTextObject(DocumentId, this); } }
        }

        /// <summary>
        /// Gets or sets the text render mode.
        /// </summary>
        [JsonProperty]
        public TextRenderModes RenderMode
        {
            get => renderMode;
            set { renderMode = value; if (DocumentId != null && PdfDocument != null) { PdfDocument.UpdateTextObject(DocumentId, this); } }
        }

        /// <summary>
        /// Gets or sets the Scale of the object.
        /// </summary>
        public PointF Scale
        {
            get => scale; set
            {
                scale = value; if (DocumentId != null && PdfDocument != null)
                { PdfDocument.UpdateTextObject(DocumentId, this); }
            }
        }

        /// <summary>
        /// Gets or sets the Translation of the object.
        /// </summary>
        public PointF Translate
        {
            get => translate; set
            {
                translate = value; if (DocumentId != null && PdfDocument != null)
                { PdfDocument.UpdateTextObject(DocumentId, this); }
            }
        }

        /// <summary>
        /// Gets or sets the Rotation of the object.
        /// </summary>
        public double Rotation
        {
            get => rotation; set
            {
                rotation = value; if (DocumentId != null && PdfDocument != null)
                { PdfDocument.UpdateTextObject(DocumentId, this); }
            }
        }

        /// <summary>
        /// Unlike the other position members, Left and Top only hold values and never update the
        /// document.
        /// </summary>
        public double? Left { get; set; }

        public double? Top { get; set; }

        public RelativeZOrder ZOrder { get; set; } = RelativeZOrder.AboveContent;

        public long ZPosition { get; set; }

        [JsonProperty]
        public int OCGIndex { get; internal set; } = -1;

        /// <summary>
        /// If the text object is a part of an Optional Content Group (often a layer), this will return that object.
        /// If it isn't a part of an OCG, it will return null.
        /// </summary>
        public PdfOCG GetOcg()
        {
            // Returns null when there is no group index or no linked document to look it up in.
            if (OCGIndex < 0 || PdfDocument == null || DocumentId == null) return null;

            var ocgs = PdfDocument.GetOcgs(DocumentId);
            if (ocgs == null) return null;

            foreach (PdfOCG ocg in ocgs)
            {
                // Matches on the group's Index value, not on its position in the list.
                if (ocg.Index == OCGIndex) return ocg;
            }

            return null;
        }

        public string ToJson()
        {
            // Writes type names into the JSON so that it can be read back as the same types.
            var jSettings = new JsonSerializerSettings()
            {
                TypeNameHandling = TypeNameHandling.Objects,
                Formatting = Formatting.Indented
            };
            return JsonConvert.SerializeObject(this, jSettings);
        }

    }
}

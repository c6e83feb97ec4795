using Newtonsoft.Json;
using System.Drawing;
using EvtaLiaware;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Holds text with associated position within a PDF document.
    /// A Font (IDocumentFontObject), FillColor (Color) and StrokeColor
    /// (Color) properties also make this a configurable PDF text object.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ueucmk : ueucmj, ueuclm, IDocumentObject, IDocumentTextObject, IBounded, IColored, ITransformable, IJsonSerializable
    {
        private ueucnk client;
        private uint objNum;

        private uint pageIndex;
        private IDocumentId documentId;

        private MatrixStruct matrix;

        private ueucme font;

        /// <summary>
        /// Empty until set; assigning it never pushes an update to the document.
        /// </summary>
        private System.Drawing.RectangleF boundingBox = System.Drawing.RectangleF.Empty;
        public ueucnk xywhst { get => client; set => client = value; }

        public uint ObjNum { get => objNum; set => objNum = value; }
        /// <summary>
        /// ObjNum, DocumentId and the client are not serialized, so a deserialized object is
        /// detached.
        /// </summary>
        [JsonProperty] 
        public uint PageIndex { get => pageIndex; set => pageIndex = value; }

        public IDocumentId DocumentId { get => documentId; set => documentId = value; }

        /// <summary>
        /// The bounding box describing the position of the text object.
        /// </summary>
        [JsonProperty]
        public System.Drawing.RectangleF BoundingBox
        {
            get => boundingBox;
            set => boundingBox = value;
        }

        /// <summary>
        /// The transformation matrix of the object.
        /// </summary>
        [JsonProperty]
        public MatrixStruct Matrix
        {
            get => matrix;
            // Assigned only by the copy constructor or JSON.
            private set => matrix = value;
        }

        // The Text object content
        protected string pfgaaj = "";
        /// <summary>
        ///     Returns or sets the text of this text object.
        /// </summary>
        [JsonProperty]
        public string Contents
        {
            get => pfgaaj;
            set { pfgaaj = value; if (DocumentId != null && xywhst != null) xywhst.UpdateTextObject(DocumentId, this); }
        }

        // The Fill Color object content
        protected Color pfgaak = Color.Black;
        /// <summary>
        ///     Returns or sets the fill color of this text object.
        /// </summary>
        [JsonProperty]
        public Color FillColor
        {
            get => pfgaak;
            set { pfgaak = value; if (DocumentId != null && xywhst != null) xywhst.UpdateTextObject(DocumentId, this); }
        }

        // The Stroke Color object content
        protected Color pfgaal = Color.Black;
        /// <summary>
        ///     Returns or sets the stroke color of this text object.
        /// </summary>
        [JsonProperty]
        public Color StrokeColor {
            get => pfgaal;
            set { pfgaal = value; if (DocumentId != null && xywhst != null) xywhst.UpdateTextObject(DocumentId, this); }
        }

        /// <summary>
        /// Font details.
        /// </summary>
        public IDocumentFontObject Font 
        { 
            // Font and bkvxgm share one field; only bkvxgm is serialized and settable, and setting
            // it pushes no update.
            get => font;
        }

        /// <summary>
        /// Font details.
        /// </summary>
        [JsonProperty]
        public ueucme bkvxgm
        {
            get => (ueucme)font;
            set => font = value;
        }

        // The Font Size of the text object
        private float fontSize = (17);
        /// <summary>
        ///     Returns or sets the font size of this text object.
        /// </summary>
        [JsonProperty]
        public float FontSize
        {
            get => fontSize;
            set { fontSize = value; if (DocumentId != null && xywhst != null) xywhst.UpdateTextObject(DocumentId, this); }
        }

        private TextRenderModes renderMode;
        /// <summary>
        ///     Returns or sets the render mode of this text object.
        /// </summary>
        [JsonProperty]
        public TextRenderModes RenderMode {
            get => renderMode;
            set { renderMode = value; if (DocumentId != null && xywhst != null) xywhst.UpdateTextObject(DocumentId, this); }
        }

        // Positional scale of the text content
        protected PointF pfgaap = new PointF((6), (6));
        /// <summary>
        ///     Returns or sets the scale of the text in both dimensions.
        /// </summary>
        public PointF Scale
        {
            get => pfgaap;
            set { pfgaap = value; if (DocumentId != null && xywhst != null) xywhst.UpdateTextObject(DocumentId, this); }
        }

        // Positional translation of the text content
        protected PointF pfgaaq = new PointF((3), (3));
        /// <summary>
        ///     Returns or sets the translation of the text in both dimensions.
        /// </summary>
        public PointF Translate {
            get => pfgaaq;
            set { pfgaaq = value; if (DocumentId != null && xywhst != null) xywhst.UpdateTextObject(DocumentId, this); }
        }

        [JsonConstructor]
        internal ueucmk() { }

        /// <summary>
        /// Assigns backing fields directly so construction pushes no updates. RenderMode and
        /// PageIndex are not copied and keep their defaults.
        /// </summary>
        internal ueucmk(ueucmj source)
        {
            DocumentId = source.DocumentId;
            ObjNum = source.ObjNum;
            xywhst = source.xywhst;
            BoundingBox = source.BoundingBox;
            pfgaak = source.FillColor;
            pfgaal = source.StrokeColor;
            pfgaaj = source.Contents;
            pfgaap = source.Scale;
            pfgaaq = source.Translate;
            Matrix = source.Matrix;
            // source.Font must be a ueucmh or the cast throws.
            font = new ueucme((ueucmh)source.Font);
            fontSize = source.FontSize;
        }

        /// <summary>
        /// Returns a JSON Serialization of the PDF object's critical properties such as text, position and orientations.
        /// </summary>
        public string ToJson()
        {
            // Auto writes a $type entry only where the runtime type differs from the declared
            // type.
            var jsonSerializerSettings = new JsonSerializerSettings
            {
                TypeNameHandling = TypeNameHandling.Auto,
                Formatting = Formatting.Indented
            };
            return JsonConvert.SerializeObject(this, jsonSerializerSettings);
        }
    }
}

/*
 * Holds an image placed on a document page with its scale, translation, rotation, matrix and
 * bounding box, and keeps a document service in step with edits. The setters for Image, Scale,
 * Translate and Rotation store the new value. When both DocumentId and Service are set, they then
 * call Service.UpdateImageObject with this object. The two internal constructors copy state from
 * an existing document object. ToJson writes the opt-in members with the image converter
 * registered.
 */
using System;
using System.Drawing;
using Newtonsoft.Json;
using EvtaLiaware;

namespace Iron.Ocr.Extensions
{
    [JsonObject(MemberSerialization.OptIn)]
    public partial class ImageObject : DocumentObject, IDocumentServiceObject, IDocumentObject, IDocumentImageObject, IBoundedDocumentObject, IBounded, ITransformable, ICloneable, IJsonSerializable
    {
        /// <summary>
        /// The constructors assign these backing fields directly, so copying state never triggers
        /// the service update that the property setters send.
        /// </summary>
        protected IAnyImage image;
        /// <summary>
        /// Objects built by the parameterless constructor start with an identity scale of (1, 1)
        /// and a zero translation of (0, 0).
        /// </summary>
        protected PointF scale = new PointF(1, 1);
        protected PointF translate = new PointF(0, 0);
        protected double rotation;

        /// <summary>
        /// Reference to the parent document service.
        /// </summary>
        public DocumentService Service { get; set; }

        [JsonProperty(ItemConverterType = typeof(JsonIAnyImageConverterSystemDrawingWrapper))]
        public IAnyImage Image
        {
            get { return image; }
            set
            {
                image = value;
                // The flag stays true while the object is detached and is reset to false only
                // after the service update returns; for example, a null DocumentId leaves it true.
                IsRasterized = true;
                if (DocumentId != null && Service != null)
                {
                    Service.UpdateImageObject(DocumentId, this);
                    IsRasterized = false;
                }
            }
        }

        public bool IsRasterized { get; private set; }

        public uint ObjNum { get; set; }        
        
        [JsonProperty]
        public uint PageIndex { get; set; }

        public IDocumentId DocumentId { get; set; }

        [JsonProperty]
        public RectangleF BoundingBox { get; set; }

        [JsonProperty]
        public MatrixStruct Matrix { get; private set; }

        public PointF Scale
        {
            get { return scale; }
            set
            {
                scale = value;
                if (DocumentId != null && Service != null)
                {
                    Service.UpdateImageObject(DocumentId, this);
                }
            }
        }

        public PointF Translate
        {
            get { return translate; }
            set
            {
                translate = value;
                if (DocumentId != null && Service != null)
                {
                    Service.UpdateImageObject(DocumentId, this);
                }
            }
        }

        public double Rotation
        {
            get { return rotation; }
            set
            {
                rotation = value;
                if (DocumentId != null && Service != null)
                {
                    Service.UpdateImageObject(DocumentId, this);
                }
            }
        }


        /// <summary>
        /// Json.NET uses this constructor when deserializing, so only members marked JsonProperty
        /// get values; Service and DocumentId stay null until assigned.
        /// </summary>
        [JsonConstructor]
        internal ImageObject() : base()
        {

        }

        internal ImageObject(DocumentObject documentObject)
        {
            DocumentId = documentObject.DocumentId;
            ObjNum = documentObject.ObjNum;
            Service = documentObject.Service;
            PageIndex = documentObject.PageIndex;
            scale = documentObject.Scale;
            translate = documentObject.Translate;
            rotation = documentObject.Rotation;
            Matrix = documentObject.Matrix;
            BoundingBox = documentObject.BoundingBox;
            image = documentObject.Image;
            IsRasterized = documentObject.IsRasterized;
        }

        /// <summary>
        /// Unlike the DocumentObject overload, this copies neither Service nor IsRasterized, so
        /// later setter calls reach no service until Service is assigned.
        /// </summary>
        internal ImageObject(IDocumentImageObject documentImageObject)
        {
            DocumentId = documentImageObject.DocumentId;
            ObjNum = documentImageObject.ObjNum;
            PageIndex = documentImageObject.PageIndex;
            scale = documentImageObject.Scale;
            translate = documentImageObject.Translate;
            rotation = documentImageObject.Rotation;
            Matrix = documentImageObject.Matrix;
            BoundingBox = documentImageObject.BoundingBox;
            image = documentImageObject.Image;
        }

        #region JSON

        public string ToJson()
        {
            // Each call builds fresh settings with the image converter. Because of opt-in
            // serialization, the members declared here that get written are Image, PageIndex,
            // BoundingBox and Matrix, while Scale, Translate and Rotation are left out.
            var newtonsoftJsonSerializerSettings = new JsonSerializerSettings();

            var converter = new JsonIAnyImageConverterSystemDrawingWrapper();
            newtonsoftJsonSerializerSettings.Converters.Add(converter);

            string json = Newtonsoft.Json.JsonConvert.SerializeObject(this, newtonsoftJsonSerializerSettings);

            return json;
        }
        #endregion
    }
}

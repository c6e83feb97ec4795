/*
 * Holds managed copies of text objects read from a native PDF document and keeps a host informed
 * when they change. xjirpz builds its items in one of two ways: from an unmanaged array of
 * pointers, where it wraps each pointer in xjirpv and copies that into an xjirpy, or from another
 * collection. An xjirpy forwards changes to Color, Contents, Scale and Translate to the host, but
 * only once both a document id and a host are set. Removing an item through the collection tells
 * the host first, then detaches the item and renumbers the items after it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using Iron.Ocr.Extensions;
using EvtaLiaware;
using EvtaLiaware.Pdfium;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;


namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Only members marked JsonProperty are written. ObjNum, PdfDocumentId, Scale, Translate and
    /// the host are left out of ToJson, and after deserialization Scale and Translate keep their
    /// field defaults.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class xjirpy : xjirpx, xjirqz, EvtaLiaware.IDocumentObject, EvtaLiaware.IDocumentTextObject, EvtaLiaware.IBounded, EvtaLiaware.ITransformable, EvtaLiaware.IJsonSerializable
    {

        #region Private fields
        private xjirqy host;
        private uint objNum;
        private uint pageIndex;
        private IPdfDocumentId documentId;
        private RectangleF boundingBox = System.Drawing.RectangleF.Empty;
        private EvtaLiaware.MatrixStruct matrix;
        protected Color color = System.Drawing.Color.Black;
        protected string contents = "";
        /// <summary>
        /// These defaults stay in place whenever nothing else sets the fields, for example after
        /// JSON deserialization, because Scale and Translate are not serialized.
        /// </summary>
        protected PointF scale = new PointF(0.1f, 0.1f);
        protected PointF translate = new PointF(0.9f, 0.9f);
        #endregion


        #region Constructors
        [JsonConstructor()]
        internal xjirpy()
        {
        }

        /// <summary>
        /// Color, contents, scale and translate are written straight into the fields, which skips
        /// the host update their setters would make. The host is read through a cast to xjirqz, so
        /// an argument that does not also implement xjirqz throws InvalidCastException.
        /// </summary>
        internal xjirpy(xjirpx IDocumentTextObj)
        {
            this.PdfDocumentId = IDocumentTextObj.PdfDocumentId;
            this.ObjNum = IDocumentTextObj.ObjNum;
            this.PageIndex = IDocumentTextObj.PageIndex;
            this.yrpayi = ((xjirqz)IDocumentTextObj).yrpayi;
            this.BoundingBox = IDocumentTextObj.BoundingBox;
            this.color = IDocumentTextObj.Color;
            this.contents = IDocumentTextObj.Contents;
            this.scale = IDocumentTextObj.Scale;
            this.translate = IDocumentTextObj.Translate;
            this.Matrix = IDocumentTextObj.Matrix;
        }
        #endregion

        #region Public Properties
        public xjirqy yrpayi
        {
            get
            {
                return this.host;
            }
            set
            {
                this.host = value;
            }
        }

        #region Interface IDocumentObject
        public uint ObjNum
        {
            get { return this.objNum; }
            set { this.objNum = value; }
        }

        [JsonProperty]
        public uint PageIndex
        {
            get{ return this.pageIndex; }
            set{ pageIndex = value; }
        }

        public IPdfDocumentId PdfDocumentId
        {
            get { return this.documentId; }
            set { this.documentId = value; }
        }
        #endregion

        #region Interface IDocumentTextObject
        [JsonProperty]
        public RectangleF BoundingBox
        {
            get { return this.boundingBox; }
            set { this.boundingBox = value; }
        }

        [JsonProperty]
        public MatrixStruct Matrix
        {
            get { return this.matrix; }
            // The setter is private, so only the copy constructor and the JsonProperty-driven
            // deserializer set the matrix, and neither path notifies the host.
            private set { this.matrix = value; }
        }

        [JsonProperty]
        public Color Color
        {
            get { return this.color; }
            // The host is told only when the object is attached, meaning PdfDocumentId and the
            // host are both non-null. A detached or freshly deserialized object just stores the
            // value.
            set { this.color = value; if (this.PdfDocumentId != null && this.yrpayi != null) this.yrpayi.UpdateTextObject(this.PdfDocumentId, this); }
        }

        [JsonProperty]
        public string Contents
        {
            get { return this.contents; }
            set { this.contents = value; if (this.PdfDocumentId != null && this.yrpayi != null) this.yrpayi.UpdateTextObject(this.PdfDocumentId, this); }
        }

        public PointF Scale
        {
            get { return this.scale; }
            set { this.scale = value; if (this.PdfDocumentId != null && this.yrpayi != null) this.yrpayi.UpdateTextObject(this.PdfDocumentId, this); }
        }

        public PointF Translate
        {
            get { return this.translate; }
            set { this.translate = value; if (this.PdfDocumentId != null && this.yrpayi != null) this.yrpayi.UpdateTextObject(this.PdfDocumentId, this); }
        }
        #endregion
        #endregion


        #region Public methods

        #region Interface IJsonSerializable
        public string ToJson()
        {
            // Uses the default serializer settings, so no type names are embedded, unlike the
            // collection's ToJson.
            string tmp = JsonConvert.SerializeObject(this);
            return tmp;
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Because of the JsonObject attribute, Json.NET writes this collection as an object holding an
    /// Items member rather than as a bare array. Add, Remove, RemoveAt, Clear and IsReadOnly hide
    /// the base members rather than override them, so calls made through a base-typed or interface
    /// reference skip the document and host handling below.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class xjirpz : ObservableCollection<xjirpy>, xjirpw
    {

        #region Private fields
        
        readonly xjirqy host;
        readonly IPdfDocumentId documentId;

        #region Public properties

        [JsonProperty("Items")]
        public IList<xjirpy> qiwnnh
        {
            get 
            { 
                return base.Items; 
            }
            set
            {
                // Used when deserializing. The items are appended through base.Add after any
                // existing ones, so they keep whatever document id they carry and no host is told.
                foreach (var item in value) { base.Add(item); }
            }
        }
        #endregion

        #endregion

        #region Constructors

        [JsonConstructor()]
        internal xjirpz()
        {
        }

        /// <summary>
        /// Reads totalTextObj native pointers, turns each into an xjirpv that is given the host,
        /// and stores a managed xjirpy copy of it. When hasOwner is true, the pointer array itself
        /// is released after the loop.
        /// </summary>
        internal xjirpz(xjirqy host, IPdfDocumentId documentId, IntPtr textObjectPtrs, int totalTextObj, bool hasOwner = true)
        {
            this.host = host;
            this.documentId = documentId;

            // A zero count or a null array gives an empty collection, and this return also skips
            // the release below.
            if (totalTextObj == 0 || textObjectPtrs == IntPtr.Zero) return;

            var textObjects = new IntPtr[totalTextObj];
            // Copies the pointer values themselves, for example 3 entries into a 3-element IntPtr
            // array. A negative count makes the array allocation throw.
            System.Runtime.InteropServices.Marshal.Copy(textObjectPtrs, textObjects, 0, totalTextObj);

            for (int i = 0; i < totalTextObj; i += 1)
            {
                xjirpx f = new xjirpv(documentId, textObjects[i]);
                ((xjirqz)f).yrpayi = host;
                // The copy constructor reads the host from f, so setting it on the line above is
                // what links the managed item to the host.
                xjirpy textObject = new xjirpy(f);
                base.Add(textObject);
            }
            if (hasOwner)
                PdfiumInterop.FreeBytes(textObjectPtrs, 0);
        }
        /// <summary>
        /// Adds the same item instances through AddWithoutDocument, so they keep their own document
        /// ids rather than taking documentId.
        /// </summary>
        internal xjirpz(xjirqy host, IPdfDocumentId documentId, xjirpw cloningTextObjs)
        {
            this.host = host;
            this.documentId = documentId;
            foreach (var t in cloningTextObjs)
            {
                this.AddWithoutDocument(t);
            }
        }
        #endregion

        #region Overloaded methods
        public override int GetHashCode()
        {
            // A fixed seed is combined with each item's hash by XOR, so the result does not depend
            // on item order, and two items with equal hashes cancel out.
            int hash = 1 + 2 + 28 + 12 + 7 + 30 + 21 + 0 + 28 + 1100 - 5 + 6;

            foreach (var itemHash in this.Select(a => a.GetHashCode()))
            {
                hash ^= itemHash;
            }
            return hash;
        }
        #endregion

        #region Explicit Interface Implementations
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // This call resolves to the inherited generic GetEnumerator, not to this method, so it
            // does not recurse.
            return this.GetEnumerator();
        }
        #endregion


        #region Public methods
        /// <summary>
        /// Adds a text object to the document.
        /// </summary>
        public new void Add(xjirpy textObject)
        {
            // Stamping the collection's document id turns on the item's host updates if its host
            // is already set. The host itself is not assigned here.
            textObject.PdfDocumentId = this.documentId;

            base.Add(textObject);
        }

        internal void AddWithoutDocument(xjirpy textObject)
        {
            base.Add(textObject);
        }

        public new void RemoveAt(int index)
        {
            // Going through Remove makes the host and renumbering steps run. An index out of range
            // throws from the indexer before anything changes.
            Remove(base[index]);
        }

        public new bool Remove(xjirpy textObject)
        {
            if (!Contains(textObject)) return false;
            // The host hears of the removal while the item still has its ObjNum and before its
            // document id is cleared.
            this.host?.RemoveTextObject(this.documentId, textObject);
            textObject.PdfDocumentId = null;

            // Closes the gap in object numbers: with items numbered 0, 1 and 2, removing 1 turns
            // the last item into 1. The removed item is not greater than its own number, so it is
            // untouched.
            foreach (var a in this)
                if (a.ObjNum > textObject.ObjNum)
                    a.ObjNum--;
            return base.Remove(textObject);
        }

        public new void Clear()
        {
            while (Count > 0) this.RemoveAt(0);
            // The loop has already emptied the list, so this only raises the base collection's
            // reset notification.
            base.Clear();
        }

        public string ToJson()
        {
            // TypeNameHandling.All writes $type entries for the collection and every item, so a
            // reader must use matching settings to get these types back.
            var settings = new JsonSerializerSettings
            {
                TypeNameHandling = TypeNameHandling.All,
                Formatting = Formatting.Indented
            };
            string tmp = JsonConvert.SerializeObject(this, settings);
            return tmp;
        }
        #endregion

        public new bool IsReadOnly
        {
            get { return false; }
        }
    }
}

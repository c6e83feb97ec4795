using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using EvtaLiaware;
using EvtaLiaware.Abstractions;
using EvtaLiaware.Abstractions.Pdf;
using EvtaLiaware.Pdfium;
using Newtonsoft.Json;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;


namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Image inside a PDF
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class vjrtur : vjrtuu
    {
        public vjrtxf xmudbf { get; set; }

        [JsonConstructor]
        internal vjrtur()
        {
        }

        /// <summary>
        /// Copies every field, including the document link and the pending-change flag, so the new
        /// object can write itself back to the same document.
        /// </summary>
        internal vjrtur(vjrtuu objectImage)
        {
            DocumentId = objectImage.DocumentId;
            ObjNum = objectImage.ObjNum;
            xmudbf = objectImage.xmudbf;
            PageIndex = objectImage.PageIndex;
            lyuvjx = objectImage.Scale;
            lyuvjy = objectImage.Translate;
            lyuvjz = objectImage.Rotation;
            Matrix = objectImage.Matrix;
            BoundingBox = objectImage.BoundingBox;
            lyuvjq = objectImage.Image;
            pkgopv = objectImage.pkgopv;
            ZOrder = objectImage.ZOrder;
            ZPosition = objectImage.ZPosition;
        }

        /// <summary>
        /// Leaves the document link unset, so until it is assigned, changing Scale, Translate,
        /// Rotation or Image alters only this object and not the document.
        /// </summary>
        internal vjrtur(IDocumentImageObject objectImage)
        {
            DocumentId = objectImage.DocumentId;
            ObjNum = objectImage.ObjNum;
            PageIndex = objectImage.PageIndex;
            lyuvjx = objectImage.Scale;
            lyuvjy = objectImage.Translate;
            lyuvjz = objectImage.Rotation;
            Matrix = objectImage.Matrix;
            BoundingBox = objectImage.BoundingBox;
            lyuvjq = objectImage.Image;
            ZOrder = objectImage.ZOrder;
            ZPosition = objectImage.ZPosition;
        }

        /// <summary>
        /// Scale starts at 1 on both axes and translation at the origin, so an object built without
        /// a source draws unscaled and unmoved.
        /// </summary>
        protected System.Drawing.PointF lyuvjx = new System.Drawing.PointF(1.0f, 1.0f);
        protected System.Drawing.PointF lyuvjy = new System.Drawing.PointF(0, 0);
        internal System.Drawing.PointF lyuvkc = new System.Drawing.PointF(1.0f, 1.0f);
        internal System.Drawing.PointF lyuvkd = new System.Drawing.PointF(0, 0);
        internal double lyuvke;

        /// <summary>
        /// Below this magnitude a scale axis is treated as zero and replaced by 1.
        /// </summary>
        const float MinimumScale = 1e-6f;

        /// <summary>
        /// Image of the image object
        /// </summary>
        [JsonProperty(ItemConverterType = typeof(vjrtyj))]
        public IAnyImage Image
        {
            get { return lyuvjq; }
            set
            {
                lyuvjq = value;

                // Marks the image as changed; the flag is cleared only after the write to the
                // document has been made.
                pkgopv = true;

                // Update the underlying PDF document
                if (this.DocumentId != null && xmudbf != null)
                {
                    xmudbf.UpdateImageObject(DocumentId, this);
                    pkgopv = false;
                }
            }
        }
        protected double lyuvjz = 0;
        protected IAnyImage lyuvjq;

        /// <summary>
        /// Whether the image has changes not yet written to the document
        /// </summary>
        public bool pkgopv { get; private set; }

        /// <summary>
        /// Identifier for the object within the document
        /// </summary>
        public uint ObjNum { get; set; }

        /// <summary>
        /// Identifier for the page the object is located on
        /// </summary>
        [JsonProperty]
        public uint PageIndex { get; set; }
        /// <summary>
        /// Identifier for the document
        /// </summary>
        public IDocumentId DocumentId { get; set; }
        /// <summary>
        ///Bounding box
        /// </summary>
        [JsonProperty]
        public System.Drawing.RectangleF BoundingBox { get; set; }
        /// <summary>
        /// Matrix which outlines how text should be rendered inside the original document
        /// </summary>
        [JsonProperty]
        public MatrixStruct Matrix { get; private set; }

        /// <summary>
        /// Image scale, applies only to the image object
        /// </summary>
        public System.Drawing.PointF Scale
        {
            get
            {
                return lyuvjx;
            }
            set
            {
                // A zero or near-zero scale would collapse the image, so that axis falls back to
                // 1. For example (0, 2) is stored as (1, 2), and (-0.5, 2) keeps its sign.
                float scaleX = Math.Abs(value.X) < MinimumScale ? 1 : value.X;
                float scaleY = Math.Abs(value.Y) < MinimumScale ? 1 : value.Y;
                lyuvjx = new System.Drawing.PointF(scaleX, scaleY);

                // Every change is written straight to the document; without both a document id and
                // a document, only the local value changes.
                if (this.DocumentId != null && xmudbf != null)
                    xmudbf.UpdateImageObject(DocumentId, this);
            }
        }
        /// <summary>
        /// Translation on the page, relative to left and bottom1, positive should move up
        /// </summary>
        public System.Drawing.PointF Translate
        {
            get
            {
                return lyuvjy;
            }
            set
            {
                lyuvjy = value;

                if (this.DocumentId != null && xmudbf != null)
                    xmudbf.UpdateImageObject(DocumentId, this);
            }
        }
        /// <summary>
        /// Rotation in clockwise degrees, applies only to the image object
        /// </summary>
        public double Rotation
        {
            get
            {
                return lyuvjz;
            }
            set
            {
                lyuvjz = value;

                if (this.DocumentId != null && xmudbf != null)
                    xmudbf.UpdateImageObject(DocumentId, this);
            }
        }

        /// <summary>
        /// Z Order
        /// </summary>
        public EvtaLiaware.Abstractions.RelativeZOrder ZOrder { get; set; }
        /// <summary>
        /// Z Position
        /// </summary>
        public long ZPosition { get; set; }

        /// <summary>
        /// Shallow copy of the object
        /// </summary>
        public object Clone()
        {
            // The image and the document link are shared with the copy, so writing through the
            // copy also changes the same document.
            return this.MemberwiseClone();
        }

        public string ToJson()
        {
            var settings = new JsonSerializerSettings();
            // The converter is needed so that the Image property, held as an interface, can be
            // serialized.
            settings.Converters.Add(new vjrtyj());
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, settings);
        }
    }

    /// <summary>
    /// Represents the collection of all images
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class vjrtus : System.Collections.ObjectModel.ObservableCollection<vjrtur>, vjrtut
    {
        /// <summary>
        /// Serialize or deserialize
        /// </summary>
        [JsonProperty("Items")]
        public IList<vjrtur> hcftyv
        {
            // Returns the live inner list, so changes made through it skip the document updates in
            // Add and Remove.
            get { return this.Items; }
            set
            {
                // Called during deserialization; it appends items as they are, without assigning
                // the owner document id.
                foreach (var item in value)
                    base.Add(item);
            }
        }

        readonly IDocumentId ownerDocumentId;
        readonly vjrtxf ownerDocument;

        /// <summary>
        /// Serialize or deserialize
        /// </summary>
        [JsonConstructor]
        internal vjrtus()
        {
        }

        /// <summary>
        /// Initialize and stores PDF image objects from the exiting fpdf_page
        /// </summary>
        internal vjrtus(vjrtxf pdfDoc,
            IDocumentId documentId,
            System.IntPtr bufferPointer,
            int itemCount,
            bool freeBuffer = true)
        {
            ownerDocument = pdfDoc;
            this.ownerDocumentId = documentId;

            // With no items or a null pointer, the buffer is never read or freed.
            if (itemCount == 0 || bufferPointer == System.IntPtr.Zero)
                return;

            // Each entry is a native image object pointer; the count must match the native buffer
            // or the copy reads past it.
            System.IntPtr[] buffer = new System.IntPtr[itemCount];

            // Copy all image object pointers to a buffer
            Marshal.Copy(bufferPointer, buffer, 0, itemCount);

            // Hold and Access the linked memory as managed memory
            for (int i = 0; i < itemCount; i += 1)
            {
                vjrtuu nativeObj = new vjrtvo(documentId, buffer[i]);
                nativeObj.xmudbf = pdfDoc;
                // Copying the native object into a managed one keeps the values, together with the
                // document link set just before.
                vjrtur managedObj = new vjrtur(nativeObj);
                base.Add(managedObj);
            }

            // Free unmanaged memory
            if (freeBuffer)
                PdfiumInterop.FreeBytes(bufferPointer, 0);
        }

        /// <summary>
        /// Initializes an image collection from a collection of images
        /// </summary>
        internal vjrtus(vjrtxf pdfDoc,
            IDocumentId documentId,
            vjrtut imageCollection)
        {
            ownerDocument = pdfDoc;
            this.ownerDocumentId = documentId;

            // Uses the internal add, so each image keeps its own document id.
            foreach (var managedObj in imageCollection)
                irxveb(managedObj);
        }

        public override int GetHashCode()
        {
            // XOR makes the result independent of item order, and two equal hashes cancel each
            // other out.
            int hash = 0x1A4;
            foreach (int managedObj in this.Select(m => m.GetHashCode()).ToList())
                hash ^= managedObj;
            return hash;
        }

        public string ToJson()
        {
            var settings = new JsonSerializerSettings();
            settings.Converters.Add(new vjrtyj());
            settings.TypeNameHandling = TypeNameHandling.Auto;
            settings.Formatting = Newtonsoft.Json.Formatting.Indented;
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, settings);
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        public void Add(vjrtur item)
        {
            // An image added from outside is bound to this collection's document.
            item.DocumentId = ownerDocumentId;
            base.Add(item);
        }
        internal void irxveb(vjrtur item)
        {
            base.Add(item);
        }
        public void RemoveAt(int index)
        {
            this.Remove(this[index]);
        }
        public new bool Remove(vjrtur item)
        {
            if (!Contains(item)) return false;
            // The image is removed from the document first; clearing its id afterwards stops later
            // edits to it from reaching the document.
            ownerDocument?.RemoveImageObject(ownerDocumentId, item);
            item.DocumentId = null;

            // Object numbers after the removed one shift down by one, to stay in line with the
            // document's renumbering.
            foreach (var managedObj in this)
                if (managedObj.ObjNum > item.ObjNum)
                    managedObj.ObjNum -= 1;

            return base.Remove(item);
        }

        public new void Clear()
        {
            // Removes items one by one so each one is also removed from the document and the
            // object numbers stay in step.
            while (this.Count > 0)
                this.RemoveAt(0);

            base.Clear();
        }

        /// <summary>
        /// Is read only
        /// </summary>
        public bool IsReadOnly => false;
    }
}

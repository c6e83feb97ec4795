/*
 * Holds the image objects and path objects of one document in observable lists, pairs each list
 * with the DocumentEditor and IDocumentId it belongs to, and serializes these types to JSON with
 * Newtonsoft. Collections built from native memory copy an unmanaged array of handles, wrap each
 * handle in a native object bound to the editor, and copy that into a managed DocumentObject or
 * DocumentPathObject. Removing an item tells the editor to remove it, clears the item's DocumentId
 * and shifts ObjNum down for the items after it. A DocumentPathObject sends itself back through
 * Editor.UpdatePathObject whenever a drawing property changes while it is bound to an editor and a
 * document. NativeOcrResultPage is a plain value struct whose constructor fills in starting
 * values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using EvtaLiaware;
using EvtaLiaware.Abstractions;
using EvtaLiaware.Pdfium;
namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Observable list of a document's image objects; with opt-in serialization only the Items
    /// property is written to JSON.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class DocumentObjectCollection : ObservableCollection<DocumentObject>, IImageObjectCollection, IDocumentImageObjectCollection<DocumentObject>, IEnumerable<DocumentObject>, IEnumerable, IList<DocumentObject>, ICollection<DocumentObject>, IJsonSerializable
    {
        /// <summary>
        /// Editor that receives removals; it stays null when the collection comes from the JSON
        /// constructor, and Remove then changes only the managed list.
        /// </summary>
        private readonly DocumentEditor m_doc;
        /// <summary>
        /// Stamped onto items by Add and passed to the editor on removal; it is null for JSON-built
        /// collections.
        /// </summary>
        private readonly IDocumentId m_id;

        [JsonProperty("Items")]
        public IList<DocumentObject> Items
        {
            // Returns the inner list from Collection<T>, so changes made directly to it raise no
            // change events and skip the DocumentId stamping done by Add.
            get => base.Items;

            // Appends rather than replaces, which lets JSON deserialization fill the collection
            // one item at a time; items added here keep whatever DocumentId they already had.
            set
            {
                foreach (var item in value)
                {
                    base.Add(item);
                }
            }
        }

        [JsonConstructor]
        internal DocumentObjectCollection() { }

        internal DocumentObjectCollection(DocumentEditor document, IDocumentId documentId, nint pointers, int count, bool freePointers = true)
        {
            m_doc = document;
            m_id = documentId;

            // Nothing is copied or freed on this path, so with count 0 and freePointers true the
            // caller still owns the buffer.
            if (count == 0 || pointers == IntPtr.Zero)
            {
                return;
            }

            var handles = new nint[count];
            // Reads count pointer-sized handles from the unmanaged array; it has to happen before
            // FreeBytes below, because the handles cannot be read after the buffer is freed.
            Marshal.Copy(pointers, handles, 0, count);
            for (var index = 0; index < count; index += 1)
            {
                // Each native wrapper is bound to the editor before DocumentObject copies from it,
                // so the copy takes over that editor binding.
                IImageObject nativeObject = new NativeDocumentImageObject(documentId, handles[index]);
                ((IEditorBound)nativeObject).Editor = document;
                var item = new DocumentObject(nativeObject);
                base.Add(item);
            }

            // The array buffer is freed only after every handle has been wrapped; callers that
            // keep ownership of the buffer pass false.
            if (freePointers)
            {
                PdfiumInterop.FreeBytes(pointers, 0);
            }
        }

        internal DocumentObjectCollection(DocumentEditor document, IDocumentId documentId, IImageObjectCollection source)
        {
            m_doc = document;
            m_id = documentId;

            // The cast throws InvalidCastException if source does not enumerate DocumentObject;
            // AddInternal keeps each item's own DocumentId instead of stamping m_id.
            foreach (var item in (IEnumerable<DocumentObject>)source)
            {
                AddInternal(item);
            }
        }

        public override int GetHashCode()
        {
            // The result is a seed XORed with every item hash, so item order does not matter and
            // an empty list returns the seed alone. Example: two items that both hash to 5 cancel
            // out, giving the seed again. The value changes whenever the contents change.
            int hash = ConstantPool.GetInt32(1106);
            foreach (int itemHash in this.Select(item => item.GetHashCode()))
            {
                hash ^= itemHash;
            }
            return hash;
        }

        public string ToJson()
        {
            // DocumentObjectJsonConverter decides how each item is written; the output is
            // indented.
            var settings = new JsonSerializerSettings() { Converters = { new DocumentObjectJsonConverter() }, TypeNameHandling = (TypeNameHandling)ConstantPool.GetInt32(9), Formatting = Formatting.Indented };
            var json = JsonConvert.SerializeObject(this, settings);
            return json;
        }

        #region internal

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// These members use new rather than override, so a call through a reference typed as
        /// Collection&lt;T&gt; or ObservableCollection&lt;T&gt; reaches the base method and skips
        /// the stamping and removal bookkeeping here.
        /// </summary>
        public new void Add(DocumentObject item)
        {
            // Ties the item to this collection's document before it joins the list.
            item.DocumentId = m_id;
            base.Add(item);
        }

        internal void AddInternal(DocumentObject item)
        {
            base.Add(item);
        }

        public new void RemoveAt(int index)
        {
            // A bad index throws from the base indexer before anything is removed; the actual work
            // happens in Remove.
            Remove(base[index]);
        }

        public new bool Remove(DocumentObject removed)
        {
            // Items not in the list return false with no editor call, so they are not renumbered.
            if (!Contains(removed)) return false;
            // Runs while the item is still in the list and before its DocumentId is cleared.
            m_doc?.RemoveImageObject(m_id, removed);
            removed.DocumentId = null;
            // Closes the gap in numbering. Example: with ObjNum 0, 1, 2 and 3, removing 1 turns 2
            // and 3 into 1 and 2; the removed item keeps its own number, since it is not greater
            // than itself.
            foreach (var item in this)
            {
                if (item.ObjNum > removed.ObjNum)
                {
                    item.ObjNum -= 1;
                }
            }
            return base.Remove(removed);
        }

        public new void Clear()
        {
            // Removing one item at a time from the front sends each one through Remove, so the
            // editor removes every item.
            while (Count > 0)
            {
                RemoveAt(0);
            }
            base.Clear();
        }
        public bool IsReadOnly => false;
        #endregion
    }
}
namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Serializable data for one point of a path: its coordinate, whether it closes the figure, and
    /// its segment type.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    internal class PathSegment : IPathSegment
    {
        private PointF _coordinate;
        private bool _isClose;
        private PathSegmentTypes _type;
        [JsonProperty]
        public PointF Coordinate { get { return _coordinate; } set { _coordinate = value; } }
        [JsonProperty]
        public bool IsClose { get { return _isClose; } set { _isClose = value; } }
        [JsonProperty]
        public PathSegmentTypes Type { get { return _type; } set { _type = value; } }
    }
}
namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Managed copy of a path object. The drawing-property setters push the whole object to the
    /// editor, but only while both DocumentId and Editor are set, and otherwise they change only
    /// the local value.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class DocumentPathObject : IPathObject, IEditorBound, IDocumentObject, IDocumentPathObject, IBoundedDocumentObject, IBounded, ITransformable, IColored, ICloneable, IDocumentLayoutFriendly, IJsonSerializable
    {
        private DocumentEditor _editor;
        private uint _objNum;
        private LayoutAnchorOrigins _anchorOrigin;
        private LayoutAnchorStyles _anchorStyle = (LayoutAnchorStyles)ConstantPool.GetInt32(4);
        private LayoutZOrders _zOrder = (LayoutZOrders)ConstantPool.GetInt32(1);
        private uint _pageIndex;
        protected IReadOnlyCollection<IPathSegment> _points = new List<PathSegment>();
        private IDocumentId _documentId;
        private RectangleF _boundingBox = RectangleF.Empty;
        /// <summary>
        /// Starting values come from ConstantPool; the setter is private, so after construction
        /// only the copy constructors change Matrix.
        /// </summary>
        private MatrixStruct _matrix = new MatrixStruct
        {
            A = ConstantPool.GetDouble(16),
            B = ConstantPool.GetDouble(1),
            C = ConstantPool.GetDouble(1),
            D = ConstantPool.GetDouble(16),
            E = ConstantPool.GetDouble(1),
            F = ConstantPool.GetDouble(1)
        };
        protected Color _fillColor = Color.Black;
        /// <summary>
        /// Starts at -1 cast to PathFillModes, which is used as-is unless a source or a setter
        /// replaces it.
        /// </summary>
        protected PathFillModes _fillMode = unchecked((PathFillModes)(-1));
        protected bool _isStroked;
        protected Color _strokeColor = Color.Black;
        protected PointF _scale = new PointF(ConstantPool.GetSingle(5), ConstantPool.GetSingle(5));
        protected PointF _translate = new PointF(ConstantPool.GetSingle(9), ConstantPool.GetSingle(9));
        protected double _rotation;

        public DocumentEditor Editor { get { return _editor; } set { _editor = value; } }

        public uint ObjNum { get { return _objNum; } set { _objNum = value; } }

        [JsonProperty]
        public LayoutAnchorOrigins AnchorOrigin { get { return _anchorOrigin; } set { _anchorOrigin = value; } }

        [JsonProperty]
        public LayoutAnchorStyles AnchorStyle { get { return _anchorStyle; } set { _anchorStyle = value; } }

        [JsonProperty]
        public LayoutZOrders ZOrder { get { return _zOrder; } set { _zOrder = value; } }

        [JsonProperty]
        public uint PageIndex { get { return _pageIndex; } set { _pageIndex = value; } }

        [JsonProperty]
        public IReadOnlyCollection<IPathSegment> Points
        {
            get { return _points; }
            set
            {
                // Stores the given collection reference, so later changes to that collection are
                // not pushed until Points is assigned again.
                _points = value;
                // Unbound objects, such as ones just read from JSON, only change locally here.
                if (DocumentId != null && Editor != null)
                {
                    Editor.UpdatePathObject(DocumentId, this);
                }
            }
        }

        public IDocumentId DocumentId { get { return _documentId; } set { _documentId = value; } }

        [JsonProperty]
        public RectangleF BoundingBox { get { return _boundingBox; } set { _boundingBox = value; } }

        [JsonProperty]
        public MatrixStruct Matrix { get { return _matrix; } private set { _matrix = value; } }

        public Color FillColor
        {
            get { return _fillColor; }
            set
            {
                _fillColor = value;
                if (DocumentId != null && Editor != null)
                {
                    Editor.UpdatePathObject(DocumentId, this);
                }
            }
        }

        [JsonProperty]
        public int FillColorArgb { get { return _fillColor.ToArgb(); } set { _fillColor = Color.FromArgb(value); } }

        [JsonProperty]
        public PathFillModes FillMode
        {
            get { return _fillMode; }
            set
            {
                _fillMode = value;
                if (DocumentId != null && Editor != null)
                {
                    Editor.UpdatePathObject(DocumentId, this);
                }
            }
        }

        [JsonProperty]
        public bool IsStroked
        {
            get { return _isStroked; }
            set
            {
                _isStroked = value;
                if (DocumentId != null && Editor != null)
                {
                    Editor.UpdatePathObject(DocumentId, this);
                }
            }
        }

        public Color StrokeColor
        {
            get { return _strokeColor; }
            set
            {
                _strokeColor = value;
                if (DocumentId != null && Editor != null)
                {
                    Editor.UpdatePathObject(DocumentId, this);
                }
            }
        }

        [JsonProperty]
        public int StrokeColorArgb { get { return _strokeColor.ToArgb(); } set { _strokeColor = Color.FromArgb(value); } }

        public PointF Scale
        {
            get { return _scale; }
            set
            {
                _scale = value;
                if (DocumentId != null && Editor != null)
                {
                    Editor.UpdatePathObject(DocumentId, this);
                }
            }
        }

        public PointF Translate
        {
            get { return _translate; }
            set
            {
                _translate = value;
                if (DocumentId != null && Editor != null)
                {
                    Editor.UpdatePathObject(DocumentId, this);
                }
            }
        }

        public double Rotation
        {
            get { return _rotation; }
            set
            {
                _rotation = value;
                if (DocumentId != null && Editor != null)
                {
                    Editor.UpdatePathObject(DocumentId, this);
                }
            }
        }

        [JsonConstructor]
        internal DocumentPathObject() { }
        /// <summary>
        /// Every cast throws InvalidCastException if source lacks that interface. Properties whose
        /// setters push to the editor are copied through their fields, so building the copy sends
        /// nothing back. AnchorOrigin is not copied and keeps its default.
        /// </summary>
        internal DocumentPathObject(IPathObject source)
        {
            DocumentId = ((IDocumentObject)source).DocumentId;
            ObjNum = ((IDocumentObject)source).ObjNum;
            Editor = ((IEditorBound)source).Editor;
            PageIndex = ((IDocumentObject)source).PageIndex;
            Matrix = ((ITransformable)source).Matrix;
            BoundingBox = ((IBounded)source).BoundingBox;
            AnchorStyle = ((IDocumentLayoutFriendly)source).AnchorStyle;
            ZOrder = ((IDocumentLayoutFriendly)source).ZOrder;
            _fillColor = ((IColored)source).FillColor;
            _strokeColor = ((IColored)source).StrokeColor;
            // Shares the source's segment collection instead of copying the segments.
            _points = ((IDocumentPathObject)source).Points;
            _scale = ((ITransformable)source).Scale;
            _translate = ((ITransformable)source).Translate;
            _rotation = ((ITransformable)source).Rotation;
            _fillMode = ((IDocumentPathObject)source).FillMode;
            _isStroked = ((IDocumentPathObject)source).IsStroked;
        }
        /// <summary>
        /// Unlike the IPathObject overload, this one does not copy Editor, so the setters send no
        /// updates until Editor is assigned.
        /// </summary>
        internal DocumentPathObject(IDocumentPathObject source)
        {
            DocumentId = ((IDocumentObject)source).DocumentId;
            ObjNum = ((IDocumentObject)source).ObjNum;
            PageIndex = ((IDocumentObject)source).PageIndex;
            Matrix = ((ITransformable)source).Matrix;
            BoundingBox = ((IBounded)source).BoundingBox;
            AnchorStyle = ((IDocumentLayoutFriendly)source).AnchorStyle;
            ZOrder = ((IDocumentLayoutFriendly)source).ZOrder;
            _fillColor = ((IColored)source).FillColor;
            _strokeColor = ((IColored)source).StrokeColor;
            _points = source.Points;
            _scale = ((ITransformable)source).Scale;
            _translate = ((ITransformable)source).Translate;
            _rotation = ((ITransformable)source).Rotation;
            _fillMode = source.FillMode;
            _isStroked = source.IsStroked;
        }

        public string ToJson()
        {
            // Uses default settings, so only the [JsonProperty] members are written; Editor,
            // ObjNum, DocumentId, Scale, Translate and Rotation are left out.
            var json = JsonConvert.SerializeObject(this);
            return json;
        }

        public object Clone()
        {
            throw new NotSupportedException();
        }
    }
}
namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Same behaviour as DocumentObjectCollection, but for path objects; removals go to
    /// RemovePathObject.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class DocumentPathObjectCollection : ObservableCollection<DocumentPathObject>, IPathObjectCollection, IDocumentPathObjectCollection<DocumentPathObject>, IEnumerable<DocumentPathObject>, IEnumerable, IList<DocumentPathObject>, ICollection<DocumentPathObject>, IJsonSerializable
    {
        private readonly DocumentEditor m_doc;
        private readonly IDocumentId m_id;

        [JsonProperty("Items")]
        public IList<DocumentPathObject> Items
        {
            get => base.Items;

            set
            {
                foreach (var item in value)
                {
                    base.Add(item);
                }
            }
        }

        [JsonConstructor]
        internal DocumentPathObjectCollection() { }

        /// <summary>
        /// Copies count handles out of the unmanaged array, wraps each in a
        /// NativeDocumentPathObject bound to the editor, copies it into a DocumentPathObject, and
        /// then frees the array if freePointers is true; a zero count or null pointer returns early
        /// without freeing.
        /// </summary>
        internal DocumentPathObjectCollection(DocumentEditor document, IDocumentId documentId, nint pointers, int count, bool freePointers = true)
        {
            m_doc = document;
            m_id = documentId;

            if (count == 0 || pointers == IntPtr.Zero)
            {
                return;
            }

            var handles = new nint[count];
            Marshal.Copy(pointers, handles, 0, count);
            for (var index = 0; index < count; index += 1)
            {
                IPathObject nativeObject = new NativeDocumentPathObject(documentId, handles[index]);
                ((IEditorBound)nativeObject).Editor = document;
                var item = new DocumentPathObject(nativeObject);
                base.Add(item);
            }

            if (freePointers)
            {
                PdfiumInterop.FreeBytes(pointers, 0);
            }
        }

        internal DocumentPathObjectCollection(DocumentEditor document, IDocumentId documentId, IDocumentPathObjectCollection<DocumentPathObject> source)
        {
            m_doc = document;
            m_id = documentId;

            foreach (var item in (IEnumerable<DocumentPathObject>)source)
            {
                AddInternal(item);
            }
        }
        public override int GetHashCode()
        {
            // XOR of item hashes over a seed, so order does not matter, equal hashes cancel, and
            // an empty list gives the seed.
            int hash = ConstantPool.GetInt32(1106);
            foreach (int itemHash in this.Select(item => item.GetHashCode()))
            {
                hash ^= itemHash;
            }
            return hash;
        }

        public string ToJson()
        {
            // No item converter is set here, so each DocumentPathObject is written through its own
            // [JsonProperty] members.
            var settings = new JsonSerializerSettings() { TypeNameHandling = (TypeNameHandling)ConstantPool.GetInt32(9), Formatting = Formatting.Indented };
            var json = JsonConvert.SerializeObject(this, settings);
            return json;
        }

        #region internal

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public new void Add(DocumentPathObject item)
        {
            item.DocumentId = m_id;
            base.Add(item);
        }

        internal void AddInternal(DocumentPathObject item)
        {
            base.Add(item);
        }

        public new void RemoveAt(int index)
        {
            Remove(base[index]);
        }

        public new bool Remove(DocumentPathObject removed)
        {
            if (!Contains(removed)) return false;
            // The editor removes the item before its DocumentId is cleared; later ObjNum values
            // then shift down by one to close the gap.
            m_doc?.RemovePathObject(m_id, removed);
            removed.DocumentId = null;
            foreach (var item in this)
            {
                if (item.ObjNum > removed.ObjNum)
                {
                    item.ObjNum -= 1;
                }
            }
            return base.Remove(removed);
        }

        /// <summary>
        /// Each item is removed from the front, so the editor sees every removal before the final
        /// base Clear.
        /// </summary>
        public new void Clear()
        {
            while (Count > 0)
            {
                RemoveAt(0);
            }
            base.Clear();
        }
        public bool IsReadOnly => false;
        #endregion
    }
}
namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Fields sit in memory in declaration order, which is the default layout for a C# struct, so
    /// reordering them changes that layout.
    /// </summary>
    internal struct NativeOcrResultPage
    {
        internal uint Flags;
        internal int Count;
        internal nint Handle;
        internal double Value1;
        internal double Value2;
        internal double Value3;
        internal double Value4;
        internal double Value5;
        internal double Value6;
        internal double Value7;
        internal double Value8;
        internal double Value9;
        internal int Mode;
        /// <summary>
        /// Runs only for an explicit new NativeOcrResultPage(); default(NativeOcrResultPage) and
        /// array elements skip it and leave every field zero, Mode included.
        /// </summary>
        public NativeOcrResultPage()
        {
            Value5 = ConstantPool.GetDouble(1);
            Value6 = ConstantPool.GetDouble(1);
            Value7 = ConstantPool.GetDouble(1);
            Value8 = ConstantPool.GetDouble(1);
            Value9 = ConstantPool.GetDouble(1);
            Flags = (uint)0;
            Count = 0;
            Handle = IntPtr.Zero;
            Value1 = ConstantPool.GetDouble(1);
            Value2 = ConstantPool.GetDouble(1);
            Value3 = ConstantPool.GetDouble(1);
            Value4 = ConstantPool.GetDouble(1);
            Mode = 1;
        }
    }
}

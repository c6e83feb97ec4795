/*
 * Holds the text objects of one document as an observable list. Items come from a native array of
 * object handles, each read through PdfTextObjectBase and copied into a managed PdfTextObject, or
 * from another collection; JSON restores them through the Items property. Removing an item
 * notifies the document, detaches the item and renumbers later items by ObjNum, and Clear and
 * RemoveAt use the same path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using EvtaLiaware;
using EvtaLiaware.Pdfium;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions;

[JsonObject(MemberSerialization.OptIn)]
public class PdfTextObjectCollection : ObservableCollection<PdfTextObject>, IPdfTextObjectCollection, IDocumentTextObjectCollection<PdfTextObject>, IEnumerable<PdfTextObject>, IEnumerable, IList<PdfTextObject>, ICollection<PdfTextObject>, IJsonSerializable
{
    /// <summary>
    /// Both stay null when the JSON constructor is used; Remove then skips the document call, and
    /// Add stamps a null DocumentId.
    /// </summary>
    private readonly PdfDocument _PdfDocument;
    private readonly IDocumentId _DocumentId;

    [JsonProperty("Items")]
    public IList<PdfTextObject> JsonItems
    {
        get
        {
            return Items;
        }
        set
        {
            // Deserialized items are appended with base.Add, so each keeps its DocumentId as read
            // instead of taking the collection's.
            foreach (PdfTextObject item in value)
            {
                base.Add(item);
            }
        }
    }

    [JsonConstructor]
    internal PdfTextObjectCollection()
    {
    }

    internal PdfTextObjectCollection(PdfDocument document, IDocumentId documentId, IntPtr nativeTextObjArrayPtr, int length, bool free = true)
    {
        _PdfDocument = document;
        _DocumentId = documentId;
        // An empty or null array returns before any copy is made, and the native array is not
        // freed on this path.
        if (length == 0 || nativeTextObjArrayPtr == IntPtr.Zero)
        {
            return;
        }
        IntPtr[] array = new IntPtr[length];
        Marshal.Copy(nativeTextObjArrayPtr, array, 0, length);
        for (int i = 0; i < length; i++)
        {
            // The native wrapper is disposed as soon as its data has been copied into a
            // PdfTextObject; Document is set first so the copy carries it.
            using (PdfTextObjectBase pdfImageObjectBase = new PdfTextObjectBase(documentId, array[i]))
            {
                pdfImageObjectBase.Document = document;
                PdfTextObject item = new PdfTextObject((IPdfTextObject)pdfImageObjectBase);
                base.Add(item);
            }
        }
        // When free is false, the caller keeps ownership of the native array and must release it.
        if (free)
        {
            PdfiumInterop.FreeBytes(nativeTextObjArrayPtr, 0);
        }
    }

    /// <summary>
    /// The copy constructor.
    /// </summary>
    internal PdfTextObjectCollection(PdfDocument document, IDocumentId documentId, IPdfTextObjectCollection pdfImageObjectCollection)
    {
        _PdfDocument = document;
        _DocumentId = documentId;
        foreach (PdfTextObject pdfImageObjectCollection2 in (IEnumerable<PdfTextObject>)pdfImageObjectCollection)
        {
            // InternalAdd keeps each item's own DocumentId instead of stamping the collection's.
            InternalAdd(pdfImageObjectCollection2);
        }
    }

    public override int GetHashCode()
    {
        // Item hashes are XORed onto a seed of 1234, so order does not matter, an empty collection
        // gives 1234, and two items with the same hash cancel out, since h ^ h = 0.
        int num = 1234;
        foreach (int item in this.Select((PdfTextObject pdfImageObject) => pdfImageObject.GetHashCode()))
        {
            num ^= item;
        }
        return num;
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    public void Add(PdfTextObject pdfImageObject)
    {
        // The collection's DocumentId is stamped on the item, so later edits to it write back to
        // this document once its Document is set.
        pdfImageObject.DocumentId = _DocumentId;
        base.Add(pdfImageObject);
    }

    internal void InternalAdd(PdfTextObject pdfImageObject)
    {
        base.Add(pdfImageObject);
    }

    public void RemoveAt(int index)
    {
        // This goes through Remove, so the document is notified and the ObjNums are shifted.
        Remove(base[index]);
    }

    public bool Remove(PdfTextObject pdfImageObject)
    {
        // The document, if any, is told first, and then the item is detached so later edits to it no longer
        // reach the document. Items with a higher ObjNum then shift down by one. For example,
        // removing 3 from 1..5 leaves 1, 2, 3, 4.
        _PdfDocument?.RemoveTextObject(_DocumentId, pdfImageObject);
        pdfImageObject.DocumentId = null;
        foreach (PdfTextObject item in this)
        {
            if (item.ObjNum > pdfImageObject.ObjNum)
            {
                PdfTextObject pdfTextObject = item;
                uint objNum = pdfTextObject.ObjNum;
                pdfTextObject.ObjNum = objNum - 1;
            }
        }
        return base.Remove(pdfImageObject);
    }

    public void Clear()
    {
        // Items are removed one at a time through RemoveAt, so each one is notified and detached;
        // the base clear then runs on an empty list.
        while (this.Count > 0)
        {
            RemoveAt(0);
        }
        base.Clear();
    }

    public string ToJson()
    {
        JsonSerializerSettings val = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto,
            Formatting = Formatting.Indented
        };
        string result = JsonConvert.SerializeObject(this, val);
        return result;
    }

    public bool IsReadOnly => false;
}

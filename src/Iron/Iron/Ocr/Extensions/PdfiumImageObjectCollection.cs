/*
 * Holds the image objects of one document and keeps their removal in step with the wrapper that
 * owns them. The native constructor copies page_object_count pointers out of an unmanaged array,
 * wraps each one, hands it the wrapper and can then free the array. Add stamps the collection's
 * document id on each item, while the other constructor and JSON loading keep the id each item
 * already has. Remove has the wrapper drop the object, clears its id and renumbers the objects
 * after it, and Clear goes through Remove for every item.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using EvtaLiaware.Abstractions;
using EvtaLiaware.Abstractions.Pdf;
using EvtaLiaware.Pdfium;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions;

[JsonObject(MemberSerialization.OptIn)]
public class PdfiumImageObjectCollection : ObservableCollection<PdfiumImageObject>, tetjgt,
    IDocumentImageObjectCollection<PdfiumImageObject>, IJsonSerializable
{
    private readonly tetjjf _PdfiumWrapper;
    private readonly IDocumentId _docId;

    [JsonConstructor]
    internal PdfiumImageObjectCollection()
    {
    }

    internal PdfiumImageObjectCollection(tetjjf PdfiumWrapper, IDocumentId docId, IntPtr bytes, int page_object_count,
        bool free_bytes = true)
    {
        _PdfiumWrapper = PdfiumWrapper;
        _docId = docId;
        // A zero count or null pointer leaves the collection empty, and the native buffer is not
        // freed on this path.
        if (page_object_count == 0 || bytes == IntPtr.Zero)
            return;

        var data = new IntPtr[page_object_count];
        Marshal.Copy(bytes, data, 0, page_object_count);

        for (var index = 0; index < page_object_count; index++)
        {
            // The wrapper is set on the source first because the image object constructor copies
            // it from there.
            tetjgu source = new tetjho(docId, data[index]);
            ((tetjhe)source).vrnejh = PdfiumWrapper;
            var item = new PdfiumImageObject(source);
            base.Add(item);
        }

        // Freeing is safe to defer until here because every pointer was already copied into data.
        if (free_bytes)
            PdfiumInterop.FreeBytes(bytes, 0);
    }

    internal PdfiumImageObjectCollection(tetjjf PdfiumWrapper, IDocumentId docId, tetjgt PdfiumImageObjects)
    {
        _PdfiumWrapper = PdfiumWrapper;
        _docId = docId;
        foreach (var imgObject in (IEnumerable<PdfiumImageObject>)PdfiumImageObjects) AddWithoutDocumentId(imgObject);
    }

    [JsonProperty(nameof(Items))]
    public IList<PdfiumImageObject> JsonItems
    {
        get => Items;
        // Items are appended through base.Add, so loaded objects keep their own DocumentId and any
        // existing items stay.
        set
        {
            foreach (var v in value) base.Add(v);
        }
    }

    public override int GetHashCode()
    {
        var hash = tetjmj.ahrtge(1150);
        // XOR makes the hash independent of order, but two equal item hashes cancel each other
        // out.
        foreach (var array in this.Select(image => image.GetHashCode())) hash ^= array;

        return hash;
    }

    /// <summary>
    ///     Exports the current object in JSON format
    /// </summary>
    public string ToJson()
    {
        var jsonSetings = new JsonSerializerSettings
        {
            Converters = { new tetjkh() },
            TypeNameHandling = (TypeNameHandling)tetjmj.ahrtge(8),
            Formatting = Formatting.Indented
        };
        var json = JsonConvert.SerializeObject(this, jsonSetings);
        return json;
    }


    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    public void Add(PdfiumImageObject item)
    {
        item.DocumentId = _docId;
        base.Add(item);
    }

    internal void AddWithoutDocumentId(PdfiumImageObject item)
    {
        base.Add(item);
    }

    public void RemoveAt(int index)
    {
        Remove(this[index]);
    }

    /// <summary>
    ///     Removes an object from the underlying PDF or Image frame and from
    ///     any collection it is stored in.
    /// </summary>
    public bool Remove(PdfiumImageObject item)
    {
        if (!Contains(item)) return false;
        _PdfiumWrapper?.RemoveImageObject(_docId, item);
        item.DocumentId = null;
        // Keeps object numbers contiguous: removing ObjNum 1 from 0, 1, 2 turns the 2 into 1.
        foreach (var o in this)
            if (o.ObjNum > item.ObjNum)
                o.ObjNum--;
        return base.Remove(item);
    }

    public void Clear()
    {
        while (Count > 0) RemoveAt(0);

        base.Clear();
    }

    public bool IsReadOnly => false;
}

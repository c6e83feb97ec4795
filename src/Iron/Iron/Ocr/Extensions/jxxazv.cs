/*
 * Exposes the vector path objects of a PDF document as editable managed objects and as an
 * observable, JSON-serialisable list. The collection builds its items from a native array of
 * pointers: each pointer is wrapped by xjirpt and copied into a PathObject, and the array is then
 * freed. While a PathObject has both a document id and an engine, changing its points, colours,
 * scale or translation pushes the object back through UpdatePathObject. Removing it from the
 * collection calls RemovePathObject, detaches it and renumbers the remaining items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using EvtaLiaware.Pdfium;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Opt-in serialisation writes only members marked JsonProperty, so ObjNum, the document id, the
/// engine, Scale and Translate stay out of the JSON.
/// </summary>
[JsonObject(MemberSerialization.OptIn)]
public class PathObject : xjirpd, xjirqz, EvtaLiaware.IDocumentObject, EvtaLiaware.IDocumentPathObject, EvtaLiaware.IBounded, EvtaLiaware.ITransformable, EvtaLiaware.IJsonSerializable
{
	private xjirqy engine;

	private uint objNum;

	private uint pageIndex;

	private EvtaLiaware.IPdfDocumentId pdfDocumentId;

	private RectangleF boundingBox;

	private EvtaLiaware.MatrixStruct matrix;

	protected IReadOnlyCollection<PointF> points = new List<PointF>();

	protected Color fillColor;

	protected Color strokeColor;

	protected PointF scale = new PointF(1f, 1f);

	protected PointF translate = new PointF(0f, 0f);

	public xjirqy yrpayi
	{
		get
		{
			return engine;
		}
		set
		{
			engine = value;
		}
	}

	public uint ObjNum
	{
		get
		{
			return objNum;
		}
		set
		{
			objNum = value;
		}
	}

	[JsonProperty]
	public uint PageIndex
	{
		get
		{
			return pageIndex;
		}
		set
		{
			pageIndex = value;
		}
	}

	/// <summary>
	/// Replacing the points re-sends the whole object to the engine when it is attached;
	/// BoundingBox is not recalculated here.
	/// </summary>
	[JsonProperty]
	public IReadOnlyCollection<PointF> Points
	{
		get
		{
			return points;
		}
		set
		{
			points = value;
			EvtaLiaware.IPdfDocumentId pdfDocumentId = PdfDocumentId;
			// Detached objects, lacking a document id (as after Remove) or an engine, only change
			// locally.
			if (pdfDocumentId != null && yrpayi != null)
			{
				yrpayi.UpdatePathObject(pdfDocumentId, this);
			}
		}
	}

	public EvtaLiaware.IPdfDocumentId PdfDocumentId
	{
		get
		{
			return pdfDocumentId;
		}
		set
		{
			pdfDocumentId = value;
		}
	}

	[JsonProperty]
	public RectangleF BoundingBox
	{
		get
		{
			return boundingBox;
		}
		set
		{
			boundingBox = value;
		}
	}

	[JsonProperty]
	public EvtaLiaware.MatrixStruct Matrix
	{
		get
		{
			return matrix;
		}
		private set
		{
			matrix = value;
		}
	}

	[JsonProperty]
	public Color FillColor
	{
		get
		{
			return fillColor;
		}
		set
		{
			fillColor = value;
			EvtaLiaware.IPdfDocumentId pdfDocumentId = PdfDocumentId;
			if (pdfDocumentId != null && yrpayi != null)
			{
				yrpayi.UpdatePathObject(pdfDocumentId, this);
			}
		}
	}

	[JsonProperty]
	public Color StrokeColor
	{
		get
		{
			return strokeColor;
		}
		set
		{
			strokeColor = value;
			EvtaLiaware.IPdfDocumentId pdfDocumentId = PdfDocumentId;
			if (pdfDocumentId != null && yrpayi != null)
			{
				yrpayi.UpdatePathObject(pdfDocumentId, this);
			}
		}
	}

	public PointF Scale
	{
		get
		{
			return scale;
		}
		set
		{
			scale = value;
			EvtaLiaware.IPdfDocumentId pdfDocumentId = PdfDocumentId;
			if (pdfDocumentId != null && yrpayi != null)
			{
				yrpayi.UpdatePathObject(pdfDocumentId, this);
			}
		}
	}

	public PointF Translate
	{
		get
		{
			return translate;
		}
		set
		{
			translate = value;
			EvtaLiaware.IPdfDocumentId pdfDocumentId = PdfDocumentId;
			if (pdfDocumentId != null && yrpayi != null)
			{
				yrpayi.UpdatePathObject(pdfDocumentId, this);
			}
		}
	}

	[JsonConstructor]
	internal PathObject()
	{
	}

	/// <summary>
	/// Writes backing fields rather than the notifying setters, so building a copy never calls
	/// UpdatePathObject.
	/// </summary>
	internal PathObject(xjirpd source)
	{
		PdfDocumentId = ((EvtaLiaware.IDocumentObject)source).PdfDocumentId;
		ObjNum = ((EvtaLiaware.IDocumentObject)source).ObjNum;
		yrpayi = ((xjirqz)source).yrpayi;
		PageIndex = ((EvtaLiaware.IDocumentObject)source).PageIndex;
		fillColor = ((EvtaLiaware.IDocumentPathObject)source).FillColor;
		strokeColor = ((EvtaLiaware.IDocumentPathObject)source).StrokeColor;
		points = ((EvtaLiaware.IDocumentPathObject)source).Points;
		scale = ((EvtaLiaware.ITransformable)source).Scale;
		translate = ((EvtaLiaware.ITransformable)source).Translate;
		Matrix = ((EvtaLiaware.ITransformable)source).Matrix;
		BoundingBox = ((EvtaLiaware.IBounded)source).BoundingBox;
	}

	public string ToJson()
	{
		return JsonConvert.SerializeObject(this);
	}
}
[JsonObject(MemberSerialization.OptIn)]
public class PathObjectCollection : ObservableCollection<PathObject>, xjirpc, EvtaLiaware.IDocumentPathObjectCollection<PathObject>, IEnumerable<PathObject>, IEnumerable, IList<PathObject>, ICollection<PathObject>, EvtaLiaware.IJsonSerializable
{
	private readonly xjirqy engine;

	private readonly EvtaLiaware.IPdfDocumentId documentId;

	/// <summary>
	/// Exposes the inner list as "Items" for JSON. The setter appends through base.Add, so
	/// deserialised items are not stamped with this collection's document id.
	/// </summary>
	[JsonProperty("Items")]
	public IList<PathObject> SerializedItems
	{
		get
		{
			return base.Items;
		}
		set
		{
			foreach (PathObject item in value)
			{
				base.Add(item);
			}
		}
	}

	[JsonConstructor]
	internal PathObjectCollection()
	{
	}

	/// <summary>
	/// pointer addresses count consecutive native pointers, one per path object, which Marshal.Copy
	/// reads into a managed array. With count 0 or a null pointer the collection stays empty and
	/// nothing is freed.
	/// </summary>
	internal PathObjectCollection(xjirqy engine, EvtaLiaware.IPdfDocumentId documentId, IntPtr pointer, int count, bool freeNative = true)
	{
		this.engine = engine;
		this.documentId = documentId;
		if (count == 0 || pointer == IntPtr.Zero)
		{
			return;
		}
		IntPtr[] array = new IntPtr[count];
		Marshal.Copy(pointer, array, 0, count);
		for (int i = 0; i < count; i++)
		{
			// The wrapper receives the engine before copying, so the PathObject inherits it
			// through yrpayi.
			xjirpd source = new xjirpt(documentId, array[i]);
			((xjirqz)source).yrpayi = engine;
			PathObject item = new PathObject(source);
			base.Add(item);
		}
		// Only the pointer array itself is released; pass false when the caller keeps ownership of
		// it.
		if (freeNative)
		{
			PdfiumInterop.FreeBytes(pointer);
		}
	}

	/// <summary>
	/// Reuses the items of another collection through AddExisting, so they keep their own document
	/// ids.
	/// </summary>
	internal PathObjectCollection(xjirqy engine, EvtaLiaware.IPdfDocumentId documentId, EvtaLiaware.IDocumentPathObjectCollection<PathObject> source)
	{
		this.engine = engine;
		this.documentId = documentId;
		foreach (PathObject item in (IEnumerable<PathObject>)source)
		{
			AddExisting(item);
		}
	}

	/// <summary>
	/// Seeded with 1111 and combined by XOR, so item order does not change the result and two items
	/// with equal hashes cancel out; an empty collection gives 1111.
	/// </summary>
	public override int GetHashCode()
	{
		int num = 1111;
		foreach (int item in this.Select((PathObject pathObject) => pathObject.GetHashCode()))
		{
			num ^= item;
		}
		return num;
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return GetEnumerator();
	}

	/// <summary>
	/// Hides the base Add and attaches the item to this collection's document, which turns on the
	/// item's update calls.
	/// </summary>
	public new void Add(PathObject item)
	{
		item.PdfDocumentId = documentId;
		base.Add(item);
	}

	internal void AddExisting(PathObject item)
	{
		base.Add(item);
	}

	public void RemoveAt(int index)
	{
		Remove(base[index]);
	}

	/// <summary>
	/// Order matters: the engine removes the item while it still carries its document id, and only
	/// then is the item detached, so later property changes stay local.
	/// </summary>
	public new bool Remove(PathObject item)
	{
		if (!base.Contains(item))
		{
			return false;
		}
		engine?.RemovePathObject(documentId, item);
		item.PdfDocumentId = null;
		// Keeps object numbers contiguous: removing ObjNum 1 from items 0,1,2,3 turns 2 and 3 into
		// 1 and 2. The removed item is not matched, since its number is not greater than itself.
		foreach (PathObject other in this)
		{
			if (other.ObjNum > item.ObjNum)
			{
				other.ObjNum--;
			}
		}
		return base.Remove(item);
	}

	/// <summary>
	/// Removes items one by one so the engine hears about each; ClearItems then raises the reset
	/// notification on the already empty list.
	/// </summary>
	public void Clear()
	{
		while (base.Count > 0)
		{
			RemoveAt(0);
		}
		ClearItems();
	}

	/// <summary>
	/// TypeNameHandling.Objects embeds $type for each object, so the items can be read back with
	/// their concrete types.
	/// </summary>
	public string ToJson()
	{
		JsonSerializerSettings settings = new JsonSerializerSettings
		{
			TypeNameHandling = TypeNameHandling.Objects,
			Formatting = Formatting.Indented
		};
		return JsonConvert.SerializeObject(this, settings);
	}

	public bool IsReadOnly => false;
}

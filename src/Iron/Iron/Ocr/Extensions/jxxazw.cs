/*
 * Exposes the image objects of a PDF document as editable managed objects and as an observable,
 * JSON-serialisable list, built from a native pointer array through xjirpp wrappers. While an
 * ImageObject is attached to a document and an engine, changes to Image, Scale or Translate are
 * pushed through UpdateImageObject. xulrpn records an image change that could not be pushed.
 * Removal from the collection goes through RemoveImageObject, detaches the item and renumbers the
 * rest, and JSON output relies on the xjirrh converter for images.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using Iron.Ocr.Extensions;
using EvtaLiaware.Pdfium;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Only JsonProperty members are serialised here: page index, image, bounding box and matrix.
/// </summary>
[JsonObject(MemberSerialization.OptIn)]
public class ImageObject : xjirpb, xjirqz, EvtaLiaware.IDocumentObject, EvtaLiaware.IDocumentImageObject, EvtaLiaware.IBounded, EvtaLiaware.ITransformable, EvtaLiaware.IJsonSerializable
{
	private xjirqy engine;

	protected EvtaLiaware.IAnyImage image;

	private bool unsynced;

	private uint objNum;

	private uint pageIndex;

	private EvtaLiaware.IPdfDocumentId pdfDocumentId;

	private RectangleF boundingBox;

	private EvtaLiaware.MatrixStruct matrix;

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

	/// <summary>
	/// This attribute and ToJson both register xjirrh for image values.
	/// </summary>
	[JsonProperty(ItemConverterType = typeof(xjirrh))]
	public EvtaLiaware.IAnyImage Image
	{
		get
		{
			return image;
		}
		set
		{
			// The flag is raised first and cleared only after UpdateImageObject returns, so a
			// detached object keeps xulrpn true until the image is set again while attached.
			image = value;
			xulrpn = true;
			EvtaLiaware.IPdfDocumentId pdfDocumentId = PdfDocumentId;
			if (pdfDocumentId != null && yrpayi != null)
			{
				yrpayi.UpdateImageObject(pdfDocumentId, this);
				xulrpn = false;
			}
		}
	}

	/// <summary>
	/// True when the image changed while the object lacked a document id or an engine; changes to
	/// Scale and Translate never touch it.
	/// </summary>
	public bool xulrpn
	{
		get
		{
			return unsynced;
		}
		private set
		{
			unsynced = value;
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
				yrpayi.UpdateImageObject(pdfDocumentId, this);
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
				yrpayi.UpdateImageObject(pdfDocumentId, this);
			}
		}
	}

	[JsonConstructor]
	internal ImageObject()
	{
	}

	/// <summary>
	/// Copies fields directly, including the unsynced flag, so the copy calls no engine update and
	/// keeps the source's pending state.
	/// </summary>
	internal ImageObject(xjirpb source)
	{
		PdfDocumentId = ((EvtaLiaware.IDocumentObject)source).PdfDocumentId;
		ObjNum = ((EvtaLiaware.IDocumentObject)source).ObjNum;
		yrpayi = ((xjirqz)source).yrpayi;
		PageIndex = ((EvtaLiaware.IDocumentObject)source).PageIndex;
		scale = ((EvtaLiaware.ITransformable)source).Scale;
		translate = ((EvtaLiaware.ITransformable)source).Translate;
		Matrix = ((EvtaLiaware.ITransformable)source).Matrix;
		BoundingBox = ((EvtaLiaware.IBounded)source).BoundingBox;
		image = ((EvtaLiaware.IDocumentImageObject)source).Image;
		xulrpn = source.xulrpn;
	}

	public string ToJson()
	{
		JsonSerializerSettings settings = new JsonSerializerSettings
		{
			Converters = new List<JsonConverter>
			{
				new xjirrh()
			}
		};
		return JsonConvert.SerializeObject(this, settings);
	}
}
[JsonObject(MemberSerialization.OptIn)]
public class ImageObjectCollection : ObservableCollection<ImageObject>, xjirpa, EvtaLiaware.IDocumentImageObjectCollection<ImageObject>, IEnumerable<ImageObject>, IEnumerable, IList<ImageObject>, ICollection<ImageObject>, EvtaLiaware.IJsonSerializable
{
	private readonly xjirqy engine;

	private readonly EvtaLiaware.IPdfDocumentId documentId;

	[JsonProperty("Items")]
	public IList<ImageObject> SerializedItems
	{
		get
		{
			return base.Items;
		}
		set
		{
			foreach (ImageObject item in value)
			{
				base.Add(item);
			}
		}
	}

	[JsonConstructor]
	internal ImageObjectCollection()
	{
	}

	/// <summary>
	/// Reads count pointers from pointer, wraps and copies each one, and frees the array only when
	/// freeNative is true. A zero count or null pointer leaves the list empty.
	/// </summary>
	internal ImageObjectCollection(xjirqy engine, EvtaLiaware.IPdfDocumentId documentId, IntPtr pointer, int count, bool freeNative = true)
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
			xjirpb source = new xjirpp(documentId, array[i]);
			((xjirqz)source).yrpayi = engine;
			ImageObject item = new ImageObject(source);
			base.Add(item);
		}
		if (freeNative)
		{
			PdfiumInterop.FreeBytes(pointer);
		}
	}

	/// <summary>
	/// Keeps the items of source as they are, including their document ids, by adding them through
	/// AddExisting.
	/// </summary>
	internal ImageObjectCollection(xjirqy engine, EvtaLiaware.IPdfDocumentId documentId, xjirpa source)
	{
		this.engine = engine;
		this.documentId = documentId;
		foreach (ImageObject item in (IEnumerable<ImageObject>)source)
		{
			AddExisting(item);
		}
	}

	/// <summary>
	/// XOR over item hashes starting from 1111, so the result does not depend on order; an empty
	/// collection yields 1111.
	/// </summary>
	public override int GetHashCode()
	{
		int num = 1111;
		foreach (int item in this.Select((ImageObject imageObject) => imageObject.GetHashCode()))
		{
			num ^= item;
		}
		return num;
	}

	/// <summary>
	/// Writes $type for each object and converts images with xjirrh.
	/// </summary>
	public string ToJson()
	{
		JsonSerializerSettings settings = new JsonSerializerSettings
		{
			Converters = new List<JsonConverter>
			{
				new xjirrh()
			},
			TypeNameHandling = TypeNameHandling.Objects,
			Formatting = Formatting.Indented
		};
		return JsonConvert.SerializeObject(this, settings);
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return GetEnumerator();
	}

	/// <summary>
	/// Stamps this collection's document id onto the item before adding it, so the item's setters
	/// start reaching the engine.
	/// </summary>
	public new void Add(ImageObject item)
	{
		item.PdfDocumentId = documentId;
		base.Add(item);
	}

	internal void AddExisting(ImageObject item)
	{
		base.Add(item);
	}

	/// <summary>
	/// Routes through Remove, so removing by index also notifies the engine and renumbers the rest.
	/// </summary>
	public void RemoveAt(int index)
	{
		Remove(base[index]);
	}

	/// <summary>
	/// The engine drops the item while it still carries the document id, and only afterwards is the
	/// item detached.
	/// </summary>
	public new bool Remove(ImageObject item)
	{
		if (!Contains(item))
		{
			return false;
		}
		engine?.RemoveImageObject(documentId, item);
		item.PdfDocumentId = null;
		// Items numbered above the removed one shift down by one; for example, removing 0 from
		// 0,1,2 leaves 0,1.
		foreach (ImageObject other in this)
		{
			if (other.ObjNum > item.ObjNum)
			{
				other.ObjNum--;
			}
		}
		return base.Remove(item);
	}

	/// <summary>
	/// Each RemoveAt notifies the engine and renumbers the rest; the final ClearItems raises the
	/// reset event.
	/// </summary>
	public void Clear()
	{
		while (base.Count > 0)
		{
			RemoveAt(0);
		}
		ClearItems();
	}

	public bool IsReadOnly => false;
}

/*
 * Keeps a document's path objects in an observable list, built from a native handle array or from
 * another collection, and tells a bound engine about removals. Each native handle is wrapped in an
 * oxyiyl tied to the engine and then copied into a DocumentPathObject. Remove tells the engine,
 * detaches the object and renumbers the objects after it. RemoveAt and Clear both go through
 * Remove.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using EvtaLiaware;
using EvtaLiaware.Drawing;
using EvtaLiaware.Logger;
using EvtaLiaware.Pdfium;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
	[JsonObject(MemberSerialization.OptIn)]
	public class DocumentPathObjectCollection : ObservableCollection<DocumentPathObject>, oxyixs, IDocumentPathObjectCollection<DocumentPathObject>, IEnumerable<DocumentPathObject>, global::System.Collections.IEnumerable, IList<DocumentPathObject>, ICollection<DocumentPathObject>, IJsonSerializable
	{
		private readonly oxyizw engine;

		private readonly IDocumentId documentId;

		[JsonProperty("Items")]
		public IList<DocumentPathObject> SerializedItems
		{
			get
			{
				return base.Items;
			}
			set
			{
				foreach (DocumentPathObject item in value)
				{
					base.Add(item);
				}
			}
		}

		public bool IsReadOnly
		{
			get
			{
				return oxyjch.gvdrlk(0) != 0;
			}
		}

		[JsonConstructor]
		internal DocumentPathObjectCollection()
		{
		}

		/// <summary>
		/// Returns with an empty list when there are no handles. Otherwise it copies the pointers
		/// into managed memory, wraps each one, and frees the native block only when freeHandles is
		/// true.
		/// </summary>
		internal DocumentPathObjectCollection(oxyizw engine, IDocumentId documentId, IntPtr handles, int count, bool freeHandles = true)
		{
			this.engine = engine;
			this.documentId = documentId;
			if (count == 0 || handles == IntPtr.Zero)
			{
				return;
			}
			IntPtr[] array = new IntPtr[count];
			Marshal.Copy(handles, array, oxyjch.gvdrlk(0), count);
			for (int i = oxyjch.gvdrlk(0); i < count; i += oxyjch.gvdrlk(1))
			{
				oxyixt item = new oxyiyl(documentId, array[i]);
				((oxyixx)item).usqkvg = engine;
				DocumentPathObject item2 = new DocumentPathObject(item);
				base.Add(item2);
			}
			if (freeHandles)
			{
				PdfiumInterop.FreeBytes(handles, oxyjch.gvdrlk(0));
			}
		}

		internal DocumentPathObjectCollection(oxyizw engine, IDocumentId documentId, IDocumentPathObjectCollection<DocumentPathObject> source)
		{
			this.engine = engine;
			this.documentId = documentId;
			foreach (DocumentPathObject item in (IEnumerable<DocumentPathObject>)source)
			{
				AddExisting(item);
			}
		}

		/// <summary>
		/// XORs item hashes over a fixed seed, so the result does not depend on order and equal
		/// hashes cancel in pairs.
		/// </summary>
		public override int GetHashCode()
		{
			int num = oxyjch.gvdrlk(1106);
			foreach (int item in this.Select((DocumentPathObject pathObject) => pathObject.GetHashCode()))
			{
				num ^= item;
			}
			return num;
		}

		global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// Always stamps this collection's id, even when it is null. Adding to a collection without
		/// an id therefore clears the object's DocumentId and stops its engine updates.
		/// </summary>
		public new void Add(DocumentPathObject pathObject)
		{
			pathObject.DocumentId = documentId;
			base.Add(pathObject);
		}

		/// <summary>
		/// Keeps the item's existing DocumentId; the copying constructor adds items this way.
		/// </summary>
		internal void AddExisting(DocumentPathObject pathObject)
		{
			base.Add(pathObject);
		}

		public new void RemoveAt(int index)
		{
			Remove(base[index]);
		}

		/// <summary>
		/// The engine removal happens before base.Remove. Only objects numbered above the removed
		/// one are shifted down.
		/// </summary>
		public new bool Remove(DocumentPathObject pathObject)
		{
			if (!Contains(pathObject)) return false;
			engine?.RemovePathObject(documentId, pathObject);
			pathObject.DocumentId = null;
			foreach (DocumentPathObject item in (ObservableCollection<DocumentPathObject>)this)
			{
				if (item.ObjNum > pathObject.ObjNum)
				{
					item.ObjNum -= (uint)oxyjch.gvdrlk(1);
				}
			}
			return base.Remove(pathObject);
		}

		/// <summary>
		/// Removing one item at a time gives each item its engine call. base.Clear then raises a
		/// reset notification even when the list is already empty.
		/// </summary>
		public new void Clear()
		{
			while (base.Count > oxyjch.gvdrlk(0))
			{
				RemoveAt(oxyjch.gvdrlk(0));
			}
			base.Clear();
		}

		public string ToJson()
		{
			return JsonConvert.SerializeObject((object)this, new JsonSerializerSettings
			{
				TypeNameHandling = (TypeNameHandling)oxyjch.gvdrlk(9),
				Formatting = (Formatting)oxyjch.gvdrlk(1)
			});
		}
	}
}

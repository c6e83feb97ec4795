/*
 * Keeps a document's image objects in an observable list and tells a bound engine when items are
 * removed. The list is filled from a native array of handles or from another collection. Each
 * handle is wrapped in an oxyiyh that gets the engine and then in an oxyixo. RemoveAt and Clear
 * both go through Remove, so every removal notifies the engine, detaches the item and renumbers
 * the objects after it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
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
	public class DocumentImageObjectCollection : ObservableCollection<oxyixo>, oxyixq, IDocumentImageObjectCollection<oxyixo>, IEnumerable<oxyixo>, global::System.Collections.IEnumerable, IList<oxyixo>, ICollection<oxyixo>, IJsonSerializable
	{
		/// <summary>
		/// This is null when the JSON constructor is used, and in that case Remove skips the engine
		/// call.
		/// </summary>
		private readonly oxyizw engine;

		private readonly IDocumentId documentId;

		[JsonProperty("Items")]
		public IList<oxyixo> SerializedItems
		{
			get
			{
				return base.Items;
			}
			// Appends through base.Add, so deserialized items keep their own DocumentId instead of
			// taking this collection's.
			set
			{
				foreach (oxyixo item in value)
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
		internal DocumentImageObjectCollection()
		{
		}

		internal DocumentImageObjectCollection(oxyizw engine, IDocumentId documentId, IntPtr handles, int count, bool freeHandles = true)
		{
			this.engine = engine;
			this.documentId = documentId;
			if (count == 0 || handles == IntPtr.Zero)
			{
				return;
			}
			// Copies the pointers into managed memory before the loop, so the native block can be
			// released at the end.
			IntPtr[] array = new IntPtr[count];
			Marshal.Copy(handles, array, oxyjch.gvdrlk(0), count);
			for (int i = oxyjch.gvdrlk(0); i < count; i += oxyjch.gvdrlk(1))
			{
				oxyixr item = new oxyiyh(documentId, array[i]);
				((oxyixx)item).usqkvg = engine;
				oxyixo item2 = new oxyixo(item);
				base.Add(item2);
			}
			if (freeHandles)
			{
				PdfiumInterop.FreeBytes(handles, oxyjch.gvdrlk(0));
			}
		}

		internal DocumentImageObjectCollection(oxyizw engine, IDocumentId documentId, oxyixq source)
		{
			this.engine = engine;
			this.documentId = documentId;
			foreach (oxyixo item in (IEnumerable<oxyixo>)source)
			{
				AddExisting(item);
			}
		}

		/// <summary>
		/// XORs every item's hash into a fixed seed, so item order does not matter. Two items with
		/// equal hashes cancel out, and an empty collection returns just the seed.
		/// </summary>
		public override int GetHashCode()
		{
			int num = oxyjch.gvdrlk(1106);
			foreach (int item in this.Select((oxyixo imageObject) => imageObject.GetHashCode()))
			{
				num ^= item;
			}
			return num;
		}

		public string ToJson()
		{
			List<JsonConverter> list = new List<JsonConverter>
			{
				new oxyjaj()
			};
			JsonSerializerSettings val = new JsonSerializerSettings
			{
				Converters = list,
				TypeNameHandling = (TypeNameHandling)oxyjch.gvdrlk(9),
				Formatting = (Formatting)oxyjch.gvdrlk(1)
			};
			return JsonConvert.SerializeObject((object)this, val);
		}

		global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public new void Add(oxyixo imageObject)
		{
			// With a null document id, the item's own DocumentId is left as it was.
			if (documentId != null)
			{
				imageObject.DocumentId = documentId;
			}
			base.Add(imageObject);
		}

		internal void AddExisting(oxyixo imageObject)
		{
			base.Add(imageObject);
		}

		public new void RemoveAt(int index)
		{
			Remove(base[index]);
		}

		/// <summary>
		/// Returns false without calling the engine when the item is not in the list. Objects with
		/// a higher ObjNum are lowered by a fixed step; the removed item and lower-numbered objects
		/// keep their numbers.
		/// </summary>
		public new bool Remove(oxyixo imageObject)
		{
			if (!Contains(imageObject)) return false;
			engine?.RemoveImageObject(documentId, imageObject);
			imageObject.DocumentId = null;
			foreach (oxyixo item in (ObservableCollection<oxyixo>)this)
			{
				if (item.ObjNum > imageObject.ObjNum)
				{
					item.ObjNum -= (uint)oxyjch.gvdrlk(1);
				}
			}
			return base.Remove(imageObject);
		}

		public new void Clear()
		{
			// Goes through RemoveAt so each item gets the engine call and the renumbering.
			// base.Clear then raises the reset notification.
			while (base.Count > oxyjch.gvdrlk(0))
			{
				RemoveAt(oxyjch.gvdrlk(0));
			}
			base.Clear();
		}
	}
}

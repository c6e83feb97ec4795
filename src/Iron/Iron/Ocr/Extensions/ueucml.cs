/*
 * Keeps one document's text objects as an observable list bound to a client and a document id, and
 * passes removals back to that client. Objects come from a native array of handles, from another
 * collection, or from JSON through Items. Add stamps each object with the collection's id, while
 * the internal add and the JSON setter leave ids as they are.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions
{ 
    [JsonObject(MemberSerialization.OptIn)]
    public class ueucml : ObservableCollection<ueucmk>, ueucmi, IDocumentTextObjectCollection<ueucmk>, IJsonSerializable
    {
        private readonly ueucnk owner;
        private readonly IDocumentId ownerId;

        [JsonProperty("Items")]
        public IList<ueucmk> coukqn
        {
            get => Items;
            // Adds through the base list so deserialized items keep their own DocumentId; after
            // the JSON constructor the collection's id is null.
            set { foreach (var item in value) base.Add(item); }
        }

        [JsonConstructor]
        internal ueucml() { }

        internal ueucml(ueucnk client, IDocumentId documentId, nint pointer, int count, bool freeMemory = true)
        {
            owner = client;
            ownerId = documentId;
            // A zero count or null pointer gives an empty collection, and the native buffer is
            // then not freed.
            if (count == 0 || pointer == nint.Zero)
                return;
            var result = new nint[count];
            System.Runtime.InteropServices.Marshal.Copy(pointer, result, (0), count);
            for (var i = (0); i < count; i += (1))
                using (var objId = new ueucmc(documentId, result[i]))
                {
                    objId.xywhst = client;
                    // The text object copies its fields from the temporary id object, which is
                    // disposed at the end of each pass.
                    var textObject = new ueucmk(objId);
                    base.Add(textObject);
                }
            if (freeMemory)
                EvtaLiaware.Pdfium.PdfiumInterop.FreeBytes(pointer, (0));
        }

        internal ueucml(ueucnk client, IDocumentId documentId, ueucmi source)
        {
            owner = client;
            ownerId = documentId;
            foreach (var txtObj in source)
                arihbb(txtObj);
        }

        public override int GetHashCode()
        {
            // Starts from a fixed seed and XORs in each item's hash, so item order does not change
            // the result.
            var num = (1112);
            System.Collections.Generic.IEnumerator<int> enumerator = System.Linq.Enumerable.Select(this, (ueucmk _) => _.GetHashCode()).GetEnumerator();
            while (enumerator.MoveNext())
            {
                int hashFromText = enumerator.Current;
                num ^= hashFromText;
            }
            return num;
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            => GetEnumerator();

        // hides the Add method so the added text object gets this collection's document id
        public new void Add(ueucmk textObject)
        {
            textObject.DocumentId = ownerId;
            base.Add(textObject);
        }
        internal void arihbb(ueucmk textObject)
            => base.Add(textObject);

        public new void RemoveAt(int index)
            => Remove(this[index]);

        public new bool Remove(ueucmk textObject)
        {
            if (!Contains(textObject)) return false;
            // The client is told to delete the object first; with no owner, as after JSON loading,
            // only the list changes.
            owner?.RemoveTextObject(ownerId, textObject);
            // Clearing the id stops the removed object's property setters from pushing further
            // updates to the client.
            textObject.DocumentId = null;
            // Items numbered above the removed one move down by one, so removing 2 from 1, 2, 3, 4
            // leaves 1, 2, 3.
            foreach (var item in this)
                if (item.ObjNum > textObject.ObjNum)
                    item.ObjNum--;
            return base.Remove(textObject);
        }

        public new void Clear()
        {
            // Removing one item at a time makes each removal reach the client and renumber the
            // rest.
            while (Count > (0))
                RemoveAt((0));
            base.Clear();
        }

        /// <summary>
        /// Returns a JSON Serialization of the PDF object's critical properties such as text, position and orientations.
        /// </summary>
        public string ToJson()
        {
            var jsonSerializerSettings = new JsonSerializerSettings
            {
                TypeNameHandling = TypeNameHandling.Auto,
                Formatting = Formatting.Indented
            };
            return JsonConvert.SerializeObject(this, jsonSerializerSettings);
        }

        public bool IsReadOnly
            => (false);
    }
}

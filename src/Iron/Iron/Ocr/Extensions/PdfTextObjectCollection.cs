/*
 * Builds a list of text objects from a native array of page-object pointers and keeps it in step
 * with the parent document. The constructor copies the pointers into managed memory and wraps each
 * one in a PdfBoundedObject. It then turns the wrappers into PdfTextObject items, either one per
 * object or merged line by line. Add stamps the collection's DocumentId on an item. Remove tells
 * the document, detaches the item and renumbers the ObjNum of later objects.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using EvtaLiaware.Pdfium;
using EvtaLiaware.Abstractions;
using EvtaLiaware.Abstractions.Pdf;


namespace Iron.Ocr.Extensions


{
    [JsonObject(MemberSerialization.OptIn)]
    public class PdfTextObjectCollection : ObservableCollection<PdfTextObject>, IPdfTextObjectCollection, IDocumentTextObjectCollection<PdfTextObject>, IJsonSerializable
    {
        private readonly PdfDocument _parentDocument;
        private readonly IDocumentId _documentId;
        /// <summary>
        /// Objects whose BoundingBox.Y values differ by at most 10 points count as one line; for
        /// example, -700 and -692 differ by 8 and are merged.
        /// </summary>
        private const float SameLineTolerance = 10f;

        /// <summary>
        /// The setter appends each item rather than replacing the list, and it uses base.Add, so
        /// items keep whatever DocumentId they carry.
        /// </summary>
        [JsonProperty("Items")]
        public new IList<PdfTextObject> Items { get => base.Items; set { foreach (var newObject in value) { base.Add(newObject); } } }

        [JsonConstructor]
        internal PdfTextObjectCollection() { }

        /// <summary>
        /// PdfBoundedObjectCollection.Add(object) is prefered over this method.
        /// </summary>
        internal PdfTextObjectCollection(
            PdfDocument parentDocument, IDocumentId documentId, IntPtr objectCollectionPtr, int count, bool freeMemory = true, bool mergeWordsNearby = false)
        {
            _parentDocument = parentDocument;
            _documentId = documentId;

            // An empty count or a null pointer yields an empty collection with only the parent and
            // id set.
            if (count == 0 || objectCollectionPtr == IntPtr.Zero) return;
            var pageObjects = new IntPtr[count];

            // Copies count pointer-sized entries out of the native buffer, so the loops below read
            // only the managed array.
            Marshal.Copy(objectCollectionPtr, pageObjects, 0, count);

            if (mergeWordsNearby)
            {
                ProcessMergeTextObject(documentId, pageObjects, count);
            }
            else
            {
                ProcessTextObject(documentId, pageObjects, count);
            }
            
            // The native pointer array is released only after every object has been wrapped and
            // converted.
            if(freeMemory) PdfiumInterop.FreeBytes(objectCollectionPtr, 0);
        }

        private void ProcessTextObject(IDocumentId documentId, IntPtr[] pageObjects, int count)
        {
            for (int i = 0; i < count; i++)
            {
                // The wrapper is disposed at the end of each iteration, so the PdfTextObject must
                // take its values in its constructor first.
                using var bounded = new PdfBoundedObject(documentId, pageObjects[i])
                {
                    PdfDocument = _parentDocument
                };
                PdfTextObject pdfTextObject = new PdfTextObject(bounded);
                base.Add(pdfTextObject);
            }
        }

        /// <summary>
        /// A group's reference Y is the Y of its first object and is not updated as objects join.
        /// For example, Y values -700, -695 and -689 split into two groups, because -689 is 11
        /// points from -700. Only consecutive objects are grouped, so the input order decides which
        /// objects merge.
        /// </summary>
        private void ProcessMergeTextObject(IDocumentId documentId, IntPtr[] pageObjects, int count)
        {
            //we join based off the y position in the document (height from bottom -ve values), we cannot assume an exact same number
            //over a span of text, so we compromise to say that if its within 10pts of each other height-wise we assume its the same, this gives
            //a good allowance for subscripts and continues across higher Y scales perfectly fine.
            List<PdfBoundedObject> currentTextCollection = null;
            float currentTextPosY = float.NaN;
            for (int i = 0; i < count; i++)
            {
                using var bounded = new PdfBoundedObject(documentId, pageObjects[i])
                {
                    PdfDocument = _parentDocument
                };

                // Whitespace-only objects are dropped and do not end the current group.
                if (string.IsNullOrWhiteSpace(bounded.Contents))
                {
                    continue;
                }

                var floatDifference = bounded.BoundingBox.Y;
                if (currentTextCollection != null && !float.IsNaN(currentTextPosY) && (Math.Abs(currentTextPosY - floatDifference) <= SameLineTolerance))
                {
                    currentTextCollection.Add(bounded);
                }
                else
                {
                    if (currentTextCollection != null && currentTextCollection.Count > 0)
                    {
                        // The previous group is flushed before the object that broke the line
                        // starts a new one.
                        base.Add(MergeWords(currentTextCollection));
                    }

                    currentTextCollection = new List<PdfBoundedObject>
                    {
                        bounded
                    };
                    currentTextPosY = floatDifference;
                }
            }

            // The last group has no following object to trigger its flush, so it is emitted here.
            if (currentTextCollection != null && currentTextCollection.Count > 0)
            {
                base.Add(MergeWords(currentTextCollection));
            }
        }

        

        /// <summary>
        /// Merges the pieces of one line into a single object. Pieces are sorted by X and their
        /// contents joined with no separator, then trimmed. Fields other than size and box come
        /// from the leftmost piece, including ObjNum and ContentStart. A single piece is converted
        /// unchanged.
        /// </summary>
        static PdfTextObject MergeWords(List<PdfBoundedObject> words)
        {
            if(words.Count == 1)
                return new PdfTextObject(words.First());

            //Sometimes each character in a word appears separately within the PDF file. To deal with this issue, we're joining the words back together 
            // into a single word object. 

            //The solution to this is to get all of the characters and sort the word by the X location of each char.         

            var orderedWords = words.OrderBy(word => word.BoundingBox.X).ToList();
            var firstWord = orderedWords.First();
            var finalTextObject = string.Join("", orderedWords.Select(x => x.Contents)).Trim();
            // The most frequent size wins, and ties go to the larger size; for example, sizes 10,
            // 10, 12 and 12 give 12.
            var fontSizes = orderedWords.GroupBy(x => x.FontSize).OrderByDescending(word => word.Count()).ThenByDescending(word => word.Key).First().Key; //find most common font size of the collection   
            
            //we need to calculate the bounding boxes of the word.
            var left = orderedWords.Min(x => x.BoundingBox.X);
            var right = orderedWords.Max(x => x.BoundingBox.Right);
            // Y is averaged rather than taken from one piece, which smooths small vertical offsets
            // such as subscripts.
            var bottom = orderedWords.Average(x => x.BoundingBox.Y); //bottom is Top on PDF coords is it knows it can represent the bottom like in PdfVisualCharTextObject.
            var top = orderedWords.Max(x => Math.Abs(x.BoundingBox.Height));

            // Height is stored as the negative of the largest absolute piece height, and width
            // runs from the smallest X to the largest Right.
            RectangleF boundingBox = new RectangleF(left, bottom, (right - left), -top);


            PdfBoundedObject newObject = new PdfBoundedObject
            {
                PageIndex = firstWord.PageIndex,
                ContentStart = firstWord.ContentStart,
                Contents = finalTextObject,
                FillColor = firstWord.FillColor,
                StrokeColor = firstWord.StrokeColor,
                FontSize = fontSizes,
                ObjNum = firstWord.ObjNum,
                DocumentId = firstWord.DocumentId,
                Scale = firstWord.Scale,
                Translate = firstWord.Translate,
                Rotation = firstWord.Rotation,
                BoundingBox = boundingBox,
                Matrix = firstWord.Matrix, 
                Font = firstWord.Font,
                PdfDocument = firstWord.PdfDocument
            };

            return new PdfTextObject(newObject);
        }

        internal PdfTextObjectCollection(PdfDocument parentDocument, IDocumentId documentId, IPdfTextObjectCollection textObjects)
        {
            _parentDocument = parentDocument;
            _documentId = documentId;

            // AddPrivate is used so each copied item keeps its existing DocumentId.
            foreach (PdfTextObject textObject in (IEnumerable<PdfTextObject>)textObjects)
            {
                AddPrivate(textObject);
            }
        }

        /// <summary>
        /// XOR makes the hash independent of item order, but two items with equal hashes cancel
        /// each other and leave only the seed.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = 0xE2E9ED6;
            foreach (var item in this.Select(x => x.GetHashCode()))
            {
                hashCode ^= item;
            }
            return hashCode;
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => this.GetEnumerator();

        public new void Add(PdfTextObject item) 
        {
            // With a DocumentId set, and PdfDocument set on the item, the item's property setters
            // push each change through UpdateTextObject.
            item.DocumentId = _documentId;
            base.Add(item);
        }

        internal void AddPrivate(PdfTextObject item) => base.Add(item);

        /// <summary>
        /// Routing through Remove keeps document notification and renumbering on this path too.
        /// </summary>
        public new void RemoveAt(int index) => Remove(Items[index]);

        public new bool Remove(PdfTextObject item)
        {
            // Items not in the collection cause no document call and no renumbering.
            if (!Contains(item)) return false;
            _parentDocument?.RemoveTextObject(_documentId, item);
            // Clearing DocumentId stops later edits to the detached item from reaching the
            // document.
            item.DocumentId = null;

            foreach (var otherObjs in this)
            {
                // Closes the numbering gap; for example, removing ObjNum 3 turns 4 and 5 into 3
                // and 4.
                if (otherObjs.ObjNum > item.ObjNum) otherObjs.ObjNum -= 1;
            }

            return base.Remove(item);
        }

        public new void Clear()
        {
            // Items are removed one at a time so each removal notifies the document and renumbers
            // the rest.
            while (Count > 0)
            {
                RemoveAt(0);
            }
            base.Clear();
        }

        public string ToJson()
        {
            var jSettings = new JsonSerializerSettings()
            {
                TypeNameHandling = TypeNameHandling.Objects,
                Formatting = Formatting.Indented
            };
            return JsonConvert.SerializeObject(this, jSettings);
        }

        public bool IsReadOnly => false;
    }
}

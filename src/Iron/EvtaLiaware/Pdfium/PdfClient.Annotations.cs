/*
 * Wraps the native annotation calls for a document page: adding link and text annotations, editing
 * and reading a text annotation, counting them and removing them. Each method passes the
 * document's NativeId and a page index to PdfiumInterop. A negative return is treated as failure
 * and turned into an exception by RetrieveNativeErrorAndThrow, which reads the native error text.
 * A PdfTextAnnotation carries its page and annotation index, so an object filled by
 * AddTextAnnotation or GetTextAnnotation can then be passed to EditTextAnnotation. Strings coming
 * back from the native side are copied into managed strings, and their native buffers are released
 * with FreeBytes.
 */
using System;
using Iron.Ocr.Extensions;

namespace EvtaLiaware.Pdfium
{
    partial class PdfClient
    {
        /// <summary>
        /// Width and height default to 100 by 20. All coordinates go unchanged to the native call,
        /// which returns the new annotation's index or a negative value on failure.
        /// </summary>
        public void AddLinkAnnotation(IPdfDocumentId id, string name, string url, int pageIndex, int x, int y, int width = 100, int height = 20)
        {
            int annotIndex = PdfiumInterop.AddLinkAnnotation(id.NativeId, pageIndex, name, url, x, y, width, height);
            if (annotIndex < 0)
            {
                // RetrieveNativeErrorAndThrow always throws, so this method returns normally only
                // when the native index is zero or more.
                RetrieveNativeErrorAndThrow("Error while adding link annotation");
            }
        }

        #region Annotations

        /// <summary>
        /// Returns the raw native result, but the annotation object gets that value minus one as
        /// its AnnotationIndex. For example, a native result of 3 leaves AnnotationIndex at 2 while
        /// the caller receives 3.
        /// </summary>
        public int AddTextAnnotation(IPdfDocumentId id, PdfTextAnnotation annot)
        {
            // These checks run before any native call, so an invalid id or a negative page raises
            // PdfException rather than PdfNativeException.
            if (!id.IsValid)
            {
                throw new PdfException("Invalid document ID when adding new text annotation");
            }
            if (annot.PageIndex < 0)
            {
                throw new PdfException("Invalid page index when adding new text annotation");
            }

            // Position and size come straight from the annotation object; the trailing 0 is a
            // fixed native argument.
            int annotIndex = PdfiumInterop.AddTextAnnotation(id.NativeId, annot.PageIndex, annot.Text, annot.Name, annot.X, annot.Y, annot.Width, annot.Height, 0);
            if (annotIndex < 0)
            {
                RetrieveNativeErrorAndThrow("Error while adding text annotation");
            }
            annot.AnnotationIndex = annotIndex - 1;
            return annotIndex;
        }

        public void EditTextAnnotation(IPdfDocumentId id, PdfTextAnnotation annot)
        {
            if (!id.IsValid)
            {
                throw new PdfException("Invalid document identifier for annotation editing");
            }
            if (annot.PageIndex < 0)
            {
                throw new PdfException("Invalid page index for annotation editing");
            }
            // AnnotationIndex must already be set, for example by AddTextAnnotation or
            // GetTextAnnotation. Only Text and Name are sent, so position and size are not changed
            // through this call.
            if (annot.AnnotationIndex < 0)
            {
                throw new PdfException("Invalid annotation index for annotation editing");
            }

            int result = PdfiumInterop.EditTextAnnotation(id.NativeId, annot.PageIndex, annot.AnnotationIndex, annot.Text, annot.Name);
            if (result < 0)
            {
                // The message reports the document id stored on the annotation, not the id
                // argument.
                RetrieveNativeErrorAndThrow($"Error while editing annotation {annot.AnnotationIndex} on page {annot.PageIndex} for document {annot.DocumentId.NativeId}");
            }
        }

        public PdfTextAnnotation GetTextAnnotation(IPdfDocumentId id, int pageIndex, int annotationIndex)
        {
            // A negative count throws before the annotation itself is read.
            int count = PdfiumInterop.GetAnnotationCount(id.NativeId, pageIndex);
            if (count < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while annotation count for document {id.NativeId}");
            }

            PdfTextAnnotation annot = null;

            // The native call hands back separate name and text buffers with their lengths. Each
            // buffer is converted and freed only when its length is positive; otherwise that
            // string stays empty.
            int resultAnnot = PdfiumInterop.GetAnnotation(id.NativeId, pageIndex, annotationIndex, out IntPtr namePtr, out int nameLength, out IntPtr textPtr, out int textLength);
            if (resultAnnot < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving annotation {annotationIndex} in page {pageIndex} from document {id.NativeId}");
            }
            else
            {
                string name = "";
                string text = "";
                
                if (nameLength > 0)
                {
                    name = StringMarshaler.PointerToString(namePtr, nameLength);
                    PdfiumInterop.FreeBytes(namePtr);
                }

                if (textLength > 0)
                {
                    text = StringMarshaler.PointerToString(textPtr, textLength);
                    PdfiumInterop.FreeBytes(textPtr);
                }

                // A new PdfDocumentId is built from the native id, so the result does not hold the
                // caller's id object.
                annot = new TextAnnotation(new PdfDocumentId(id.NativeId), pageIndex, annotationIndex, name, text);
            }

            return annot;
        }

        /// <summary>
        /// Here index is the page whose annotations are counted; zero is a valid result.
        /// </summary>
        public int GetAnnotationCount(IPdfDocumentId id, int index)
        {
            int result = PdfiumInterop.GetAnnotationCount(id.NativeId, index);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while annotation count for document {id.NativeId}");
            }
            return result;
        }

        /// <summary>
        /// Argument checks throw PdfException before the native call. On success the native result,
        /// zero or more, is returned.
        /// </summary>
        public int RemoveAnnotation(IPdfDocumentId id, int pageIndex, int annotIndex)
        {
            if (!id.IsValid)
            {
                throw new PdfException("Invalid document identifier for annotation removal");
            }
            if (pageIndex < 0)
            {
                throw new PdfException("Invalid page index for annotation removal");
            }
            if (annotIndex < 0)
            {
                throw new PdfException("Invalid annotation index for annotation removal");
            }

            int result = PdfiumInterop.RemoveAnnotation(id.NativeId, pageIndex, annotIndex);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while removing annotation {annotIndex} on page {pageIndex} for document {id.NativeId}");
            }
            return result;
        }
        #endregion
    }
}

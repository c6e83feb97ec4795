/*
 * Adds, lists and removes a document's bookmarks. Each bookmark is identified by its text together
 * with the text of its parent and of the bookmark before it. GetBookmarks asks the native side for
 * the count, then reads each bookmark by position, copying its three strings out of native buffers
 * and freeing them. Removal passes the same text, parent and previous triple, so values read by
 * GetBookmarks describe what to remove. A negative native result throws through
 * RetrieveNativeErrorAndThrow.
 */
using System.Collections.Generic;
using Iron.Ocr.Extensions;

namespace EvtaLiaware.Pdfium
{
    partial class PdfClient
    {

        #region Bookmarks

        /// <summary>
        /// A null parentText is sent as an empty string, while previousText is passed as given. The
        /// fixed arguments after pageIndex, a 1 and five zeros, are the same for every bookmark.
        /// </summary>
        public void AddBookmark(IPdfDocumentId id, string text, string parentText, string previousText, int pageIndex)
        {
            int result = PdfiumInterop.AddBookmark(id.NativeId, text, parentText??"", previousText, pageIndex, 1, 0, 0, 0, 0, 0);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while adding bookmark '{text}' to page {pageIndex} in document {id.NativeId}");
            }
        }

        public List<PdfBookmarkDetails> GetBookmarks(IPdfDocumentId id)
        {
            int count = PdfiumInterop.GetBookmarkCount(id.NativeId);
            if (count < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving bookmark count for document {id.NativeId}");
            }

            List<PdfBookmarkDetails> bookmarks = new List<PdfBookmarkDetails>();

            // Bookmarks are read in native order from 0 to count-1. A count of zero returns an
            // empty list.
            for (int i = 0; i < count; ++i)
            {
                string text = "";
                string parent = "";
                string previous = "";

                int result = PdfiumInterop.GetBookmark(id.NativeId, i, out var textPtr, out var textLength, out var parentPtr, out var parentLength, out var previousPtr, out var previousLength, out var pageIndex);
                if (result < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while retrieving bookmark {i} from document {id.NativeId}");
                }
                else 
                {                    
                    // Each of the three strings is converted, and its buffer freed, only when its
                    // length is positive; otherwise it stays empty.
                    if (textLength > 0)
                    {
                        text = StringMarshaler.PointerToString(textPtr, textLength);
                        PdfiumInterop.FreeBytes(textPtr);
                    }

                    if (parentLength > 0)
                    {
                        parent = StringMarshaler.PointerToString(parentPtr, parentLength);
                        PdfiumInterop.FreeBytes(parentPtr);
                    }

                    if (previousLength > 0)
                    {
                        previous = StringMarshaler.PointerToString(previousPtr, previousLength);
                        PdfiumInterop.FreeBytes(previousPtr);
                    }

                    bookmarks.Add(new PdfBookmarkDetails
                    {
                        Parent = parent,
                        Previous = previous,
                        PageIndex = pageIndex,
                        Text = text,
                    });
                }
            }

            return bookmarks;
        }

        public void RemoveBookmark(IPdfDocumentId id, PdfBookmark bookmark)
        {
            int result = PdfiumInterop.RemoveBookmark(id.NativeId, bookmark.Text, bookmark.Parent, bookmark.Previous);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while removing bookmark from document {id.NativeId}");
            }
        }

        /// <summary>
        /// Bookmarks are removed one at a time in list order. A failure throws at once, leaving the
        /// earlier ones already removed.
        /// </summary>
        public void RemoveBookmarks(IPdfDocumentId id, List<PdfBookmark> bookmarks)
        {
            for (int i = 0; i < bookmarks.Count; ++i)
            {
                int result = PdfiumInterop.RemoveBookmark(id.NativeId, bookmarks[i].Text, bookmarks[i].Parent, bookmarks[i].Previous);
                if (result < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while removing bookmark {i} from document {id.NativeId}");
                }
            }
        }

        #endregion
    }
}

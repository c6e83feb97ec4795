/*
 * Handles whole-document work through native calls: opening, closing and reference counting,
 * merging and inserting documents, and layering one page's objects onto others. It also reads
 * text, fonts, revisions and bytes, sets permissions, and draws text, headers, footers and
 * watermark images. Documents live on the native side and are referred to by an integer NativeId,
 * wrapped in PdfDocumentId. Most native calls signal failure with a negative value, some with any
 * value below one, and RetrieveNativeErrorAndThrow turns that into an exception. Buffers returned
 * by the native side are copied into managed memory and freed with FreeBytes, while arrays sent to
 * it go through HGlobal blocks freed right after the call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using EvtaLiaware.Drawing;
using EvtaLiaware.Pdfium;
using Iron.Ocr.Extensions;

namespace EvtaLiaware.Pdfium
{
    partial class PdfClient
    {
        #region Documents

        /// <summary>
        /// Copies the page objects of page backgroundPdfPageIndex in srcId onto each listed page of
        /// destId. IntoForeground uses the prepend call, IntoBackground uses the append call, and
        /// any other mode throws. A null or empty list means every destination page; a page count
        /// below one is treated as an error, so an empty destination throws.
        /// </summary>
        public void AddLayersFromAnotherPdf(IPdfDocumentId destId, PdfLayerMode layermode, IEnumerable<int> toPageIndexes, IPdfDocumentId srcId, int backgroundPdfPageIndex = 0)
        {
            if (toPageIndexes == null || !toPageIndexes.Any())
            {
                int pageCount = PdfiumInterop.GetPageCount(destId.NativeId);
                if (pageCount < 1)
                {
                    RetrieveNativeErrorAndThrow($"Error while retrieving page count for document {destId.NativeId}");
                }

                toPageIndexes = Enumerable.Range(0, pageCount); // apply to all pages of the document when the argument is null (or empty)
            }

            foreach (int toIndex in toPageIndexes)
            {
                int result;
                if (layermode == PdfLayerMode.IntoForeground)
                {
                    // The final 1 is the copy-annotations flag, the same argument
                    // MergePageObjectsAppend below derives from its bool, so annotations are
                    // always copied here.
                    result = PdfiumInterop.MergePageObjectsPrepend(srcId.NativeId, backgroundPdfPageIndex, destId.NativeId, toIndex, 1);
                }
                else if (layermode == PdfLayerMode.IntoBackground)
                {
                    result = PdfiumInterop.MergePageObjectsAppend(srcId.NativeId, backgroundPdfPageIndex, destId.NativeId, toIndex, 1);
                }
                else
                {
                    throw new Exception($"Invalid LayerMode: {layermode}");
                }

                if (result < 0)
                {
                    RetrieveNativeErrorAndThrow("Error while merging two pdf documents");
                }
            }
        }

        /// <summary>
        /// A null page list means every page. Listed pages must lie in 0..page_count-1, so for a
        /// 3-page document a page index of 3 throws ArgumentOutOfRangeException before anything is
        /// drawn. An empty list passes the check and draws nothing.
        /// </summary>
        public void AddTextHeadersAndFooters(IPdfDocumentId id, IronPdfHeaderFooterOptions options, IEnumerable<int> pages, string url, string htmlTitle, string pdfTitle)
        {
            int page_count = PdfiumInterop.GetPageCount(id.NativeId);
            if (page_count < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving page count for document {id}");
            }

            if (pages == null)
            {
                pages = Enumerable.Range(0, page_count); // apply to all pages of the document when the argument is null
            }

            if (pages.Any(p => p < 0 || p >= page_count))
            {
                throw new ArgumentOutOfRangeException("pages", "Invalid page number for headers/footers to document");
            }

            // Headers are drawn only when at least one header text is non-blank or a divider line
            // is requested; a null TextHeader skips them. Footers below follow the same rule.
            if (!string.IsNullOrWhiteSpace(options.TextHeader?.CenterText) ||
                !string.IsNullOrWhiteSpace(options.TextHeader?.LeftText) ||
                !string.IsNullOrWhiteSpace(options.TextHeader?.RightText) ||
                options.TextHeader?.DrawDividerLine == true)
            {
                AddTextHeaders(id, options, pages, url, htmlTitle, pdfTitle);
            }

            if (!string.IsNullOrWhiteSpace(options.TextFooter?.CenterText) ||
                !string.IsNullOrWhiteSpace(options.TextFooter?.LeftText) ||
                !string.IsNullOrWhiteSpace(options.TextFooter?.RightText) ||
                options.TextFooter?.DrawDividerLine == true)
            {
                AddTextFooters(id, options, pages, url, htmlTitle, pdfTitle);
            }
        }

        /// <summary>
        /// The native call returns the number of references still held, so 0 means none remain.
        /// Only negative values are failures.
        /// </summary>
        public int CloseDocument(IPdfDocumentId id)
        {
            int result = PdfiumInterop.CloseDocument(id.NativeId);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while closing document {id}");
            }

            Logger.Log($"Document {id} has {result} references remaining (-1)", ConsoleColor.DarkYellow);
            return result;
        }

        /// <summary>
        /// The color's four channels are packed into an RGBA8888 value passed as an IntPtr.
        /// Position, scale and rotation are passed through unchanged.
        /// </summary>
        public void DrawText(IPdfDocumentId id, string text, string fontName, double fontSize, int pageIndex, double x, double y, Color color, double scale, double rotation)
        {
            PdfiumInterop.DrawText(id.NativeId, pageIndex, text, x, y, fontName, (float)fontSize, (IntPtr)new RGBA8888()
            {
                R = color.R,
                G = color.G,
                B = color.B,
                A = color.A
            }, scale, rotation);
        }

        public byte[] GetBytes(IPdfDocumentId id, bool incremental)
        {
            IntPtr bytes_ptr = IntPtr.Zero;
            // incremental is sent as 1 or 0. The return value is the byte count, which sizes the
            // managed copy before the native buffer is freed.
            int bytes_count = PdfiumInterop.GetDocumentBytes(id.NativeId, out bytes_ptr, incremental ? 1 : 0);
            if (bytes_count < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving bytes for document {id.NativeId}");
            }

            byte[] data = new byte[bytes_count];
            Marshal.Copy(bytes_ptr, data, 0, bytes_count);
            PdfiumInterop.FreeBytes(bytes_ptr);
            return data;
        }

        // digital signatures exposed to reapplication
        public byte[] GetBytes(IPdfDocumentId id, bool incremental, List<PdfSignature> signatures)
        {
            IntPtr bytes_ptr = IntPtr.Zero;
            int bytes_count = PdfiumInterop.GetDocumentBytes(id.NativeId, out bytes_ptr, incremental ? 1 : 0);
            if (bytes_count < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving bytes for document {id.NativeId}");
            }

            byte[] data = new byte[bytes_count];
            Marshal.Copy(bytes_ptr, data, 0, bytes_count);
            PdfiumInterop.FreeBytes(bytes_ptr);
            // Signatures are reapplied to the saved bytes after the native buffer is freed. A null
            // list leaves the bytes as saved.
            data = ReApplyDigitalSignatures(id, signatures, data);
            return data;
        }

        // watermarking and signature reapplication
        public byte[] GetBytes(IPdfDocumentId id, bool incremental, bool isWatermarked, bool isDeveloperDebuggingInVisualStudio, List<PdfSignature> signatures)
        {
            // Watermarks are stamped into the native document before saving, so they appear in the
            // returned bytes and also remain in the open document. With the debugging flag set,
            // only the footer image is stamped; otherwise a background image is stamped first,
            // then a footer image.
            if (isWatermarked)
            {
                if (isDeveloperDebuggingInVisualStudio)
                {
                    Logger.Log("No license key detected, applying developer watermark", ConsoleColor.DarkYellow);
                    StampFooterWatermark(id, ResourcesExtensions.DevelopmentWatermarkBitmap());
                }
                else
                {
                    Logger.Log("No license key detected, applying trial watermarks", ConsoleColor.DarkYellow);
                    StampBackgroundWatermark(id, ResourcesExtensions.SmallBackgroundWatermarkBitmap());
                    StampFooterWatermark(id, ResourcesExtensions.TrialWatermarkBitmap());
                }
            }

            IntPtr bytes_ptr = IntPtr.Zero;
            int bytes_count = PdfiumInterop.GetDocumentBytes(id.NativeId, out bytes_ptr, incremental ? 1 : 0);
            if (bytes_count < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving bytes for document {id.NativeId}");
            }

            byte[] data = new byte[bytes_count];
            Marshal.Copy(bytes_ptr, data, 0, bytes_count);
            PdfiumInterop.FreeBytes(bytes_ptr);
            data = ReApplyDigitalSignatures(id, signatures, data);
            return data;
        }

        public List<string> GetFontInfo(IPdfDocumentId id)
        {
            List<string> all = new List<string>();
            int count;
            IntPtr namesPtr, lengthsPtr;
            // The native side returns two parallel arrays, each count entries long: pointers to
            // the name buffers and their lengths. Both arrays are copied out and freed, then each
            // name buffer is converted and freed in turn.
            count = PdfiumInterop.GetFontInfo(id.NativeId, out namesPtr, out lengthsPtr);

            IntPtr[] names = new IntPtr[count];
            int[] lengths = new int[count];
            Marshal.Copy(namesPtr, names, 0, count);
            Marshal.Copy(lengthsPtr, lengths, 0, count);
            PdfiumInterop.FreeBytes(namesPtr);
            PdfiumInterop.FreeBytes(lengthsPtr);

            for (int i = 0; i < count; ++i)
            {
                string name = StringMarshaler.PointerToString(names[i], lengths[i]);
                PdfiumInterop.FreeBytes(names[i]);
                // Everything up to and including the first plus sign is dropped, so a name such as
                // ABCDEF+Arial becomes Arial. A name without a plus sign is kept whole.
                if (name.Contains("+"))
                {
                    name = name.Substring(name.IndexOf("+") + 1);
                }

                all.Add(name);
            }

            return all;
        }

        public string GetPageText(IPdfDocumentId id, IEnumerable<int> pages)
        {
            return GetPageText(id, pages, true);
        }

        /// <summary>
        /// ValidatePages replaces a null page list with every page. Each page's text is trimmed,
        /// pages are joined by four newlines with no separator before the first, and the whole
        /// result is trimmed again. When isLicensed is false, the output is cut to its first 100
        /// characters followed by a fixed notice.
        /// </summary>
        public string GetPageText(IPdfDocumentId id, IEnumerable<int> pages, bool isLicensed = true)
        {
            ValidatePages(id, ref pages);

            string text = "";

            string pageSeparator = "\n\n\n\n";

            int pageCount = 0;

            foreach (int pageIndex in pages)
            {
                // A negative text length throws before the text is read. The text call then
                // returns its own length, and that is the length used.
                int length = PdfiumInterop.GetPageTextLength(id.NativeId, pageIndex);
                if (length < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while retrieving text length for page {pageIndex} in document {id.NativeId}");
                }

                IntPtr bytesPtr = IntPtr.Zero;

                int result = PdfiumInterop.GetPageText(id.NativeId, pageIndex, out bytesPtr);
                string page_text = "";
                if (result < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while retrieving text for page {pageIndex} in document {id.NativeId}");
                }
                else if (result > 0)
                {
                    page_text = StringMarshaler.PointerToString(bytesPtr, result);
                    PdfiumInterop.FreeBytes(bytesPtr);
                }
                // pageCount counts the pages seen, so the separator goes before every page but the
                // first, even when a page's text is empty.
                if (pageCount++ > 0)
                {
                    text += pageSeparator;
                }
                text += page_text.Trim();
            }
            text = text.Trim();

            if (!isLicensed)
            {
                text = text.Substring(0, Math.Min(text.Length, 100)) + "\n\n\n\nTo extract all of the page text, obtain a license key from https://pdf-vendor.example/licensing/";
            }

            return text;
        }

        /// <summary>
        /// Values below one are treated as failure, so a successful result is at least 1.
        /// </summary>
        public int GetRevisionCount(IPdfDocumentId id)
        {
            int result = PdfiumInterop.GetRevisionCount(id.NativeId);
            if (result < 1)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving revision count for document {id.NativeId}");
            }
            return result;
        }

        /// <summary>
        /// Zero bytes counts as failure here, as well as negative values.
        /// </summary>
        public byte[] GetRevision(IPdfDocumentId id, int index)
        {
            int bytes_count;
            IntPtr bytes_ptr;

            bytes_count = PdfiumInterop.GetRevision(id.NativeId, index, out bytes_ptr);
            if (bytes_count < 1)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving revision {index} of document {id.NativeId}");
            }
            byte[] data = new byte[bytes_count];
            Marshal.Copy(bytes_ptr, data, 0, bytes_count);
            PdfiumInterop.FreeBytes(bytes_ptr);
            return data;
        }

        public void GetPaperSizePreset(string name, out double widthOut, out double heightOut)
        {
            double width = 0, height = 0;

            // The native call fills the two locals by ref. They are copied to the out parameters
            // only once the result is not negative.
            int result = PdfiumInterop.GetPaperSizePreset(name, ref width, ref height);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving paper size for present named '{name}'");
            }

            widthOut = width;
            heightOut = height;
        }

        public PdfPermissions GetPermissions(IPdfDocumentId id)
        {
            // The native integer is cast straight to the PdfPermissions flags, with no sign check.
            return (PdfPermissions)PdfiumInterop.GetPermissions(id.NativeId);
        }

        public int IncrementReference(IPdfDocumentId id)
        {
            // Returns the reference count after incrementing; a value below one throws.
            // CloseDocument reports the count after lowering it.
            int result = PdfiumInterop.IncrementReference(id.NativeId);
            if (result < 1)
            {
                RetrieveNativeErrorAndThrow($"Error while incrementing reference for document {id.NativeId}");
            }

            Logger.Log($"Document {id} has {result} references remaining (+1)", ConsoleColor.DarkYellow);
            return result;
        }

        public void InsertPdf(IPdfDocumentId destId, IPdfDocumentId srcId, int atIndex = 0)
        {
            // Pages of srcId are inserted into destId at atIndex, which defaults to the front. A
            // result below one throws.
            int result = PdfiumInterop.InsertPdf(destId.NativeId, srcId.NativeId, atIndex);
            if (result < 1)
            {
                RetrieveNativeErrorAndThrow($"Error while inserting pages from one document {srcId.NativeId} to document {destId.NativeId}");
            }
        }

        /// <summary>
        /// The NativeIds are copied in enumeration order into an unmanaged int array, four bytes
        /// each. The native merge returns the id of a new document built from them, and the block
        /// is freed before that result is checked.
        /// </summary>
        public IPdfDocumentId Merge(IEnumerable<IPdfDocumentId> pdfs)
        {
            int num_documents = pdfs.Count();
            IntPtr docIdsPtr = Marshal.AllocHGlobal(4 * num_documents);

            Marshal.Copy(pdfs.Select(p => p.NativeId).ToArray(), 0, docIdsPtr, num_documents);

            int newDocId = PdfiumInterop.MergeDocuments(docIdsPtr, num_documents);
            Marshal.FreeHGlobal(docIdsPtr);

            if (newDocId < 0)
            {
                RetrieveNativeErrorAndThrow("Error while merging documents");
            }
            return new PdfDocumentId(newDocId);
        }

        public void MergePageObjectsAppend(IPdfDocumentId srcId, int srcPageIndex, IPdfDocumentId destId, int destPageIndex, bool copyAnnotations)
        {
            int result = PdfiumInterop.MergePageObjectsAppend(srcId.NativeId, srcPageIndex, destId.NativeId, destPageIndex, copyAnnotations ? 1 : 0);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while append document {destId} page {destPageIndex} to {srcId} page {srcPageIndex}");
            }
        }

        public IPdfDocumentId OpenDocument(Stream stream, string password, string ownerPassword)
        {
            return OpenDocument(stream, password, ownerPassword, false);
        }

        /// <summary>
        /// Reads the stream from its current position to the end in 16 KB chunks, then opens the
        /// collected bytes. The stream is neither closed nor rewound.
        /// </summary>
        public IPdfDocumentId OpenDocument(Stream stream, string password, string ownerPassword, bool trackChanges)
        {
            byte[] buffer = new byte[16 * 1024];
            byte[] array = null;
            using (MemoryStream ms = new MemoryStream())
            {
                int read;
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }

                array = ms.ToArray();
            }

            return OpenDocument(array, password, ownerPassword, trackChanges);
        }

        public IPdfDocumentId OpenDocument(byte[] data, string password, string ownerPassword)
        {
            return OpenDocument(data, password, ownerPassword, false);
        }

        /// <summary>
        /// The bytes are copied to an unmanaged block that is freed right after the native open
        /// call. Only one password is sent: the owner password if it is non-blank, else the user
        /// password, else an empty string.
        /// </summary>
        public IPdfDocumentId OpenDocument(byte[] data, string password, string ownerPassword, bool trackChanges)
        {
            IntPtr unmanagedPointer = Marshal.AllocHGlobal(data.Length);
            Marshal.Copy(data, 0, unmanagedPointer, data.Length);

            string ds = "";
            if (!string.IsNullOrWhiteSpace(ownerPassword))
            {
                ds = ownerPassword;
            }
            else if (!string.IsNullOrWhiteSpace(password))
            {
                ds = password;
            }

            int docId = PdfiumInterop.OpenDocument(unmanagedPointer, data.Length, ds, trackChanges ? 1 : 0);
            Marshal.FreeHGlobal(unmanagedPointer);
            if (docId < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while opening document from bytes");
            }
            return new PdfDocumentId(docId);
        }

        public IPdfDocumentId OpenDocument(string path, string password, string ownerPassword)
        {
            return OpenDocument(path, password, ownerPassword, false);
        }

        public IPdfDocumentId OpenDocument(string path, string password, string ownerPassword, bool trackChanges)
        {
            // A missing file throws ArgumentException before any native call.
            if (!File.Exists(path))
            {
                throw new ArgumentException($"Invalid file path '{path}'");
            }

            byte[] data = File.ReadAllBytes(path);

            return OpenDocument(data, password, ownerPassword, trackChanges);
        }

        /// <summary>
        /// Opens a document from a job result held natively under idIn. The password is chosen the
        /// same way as when opening from bytes.
        /// </summary>
        public IPdfDocumentId OpenDocumentFromJobResult(int idIn, string password, string owner_password)
        {
            string ds = "";
            if (!string.IsNullOrWhiteSpace(owner_password))
            {
                ds = owner_password;
            }
            else if (!string.IsNullOrWhiteSpace(password))
            {
                ds = password;
            }

            int result = PdfiumInterop.OpenDocumentFromJobResult(idIn, ds);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow("Error while opening document from job result");
            }
            Logger.Log($"Created document {result} from job result {idIn}", ConsoleColor.DarkYellow);
            return new PdfDocumentId(result);
        }
        
        public IPdfDocumentId OpenDocumentFromJobResultWithoutForms(int jobId, string password)
        {
            // Unlike OpenDocumentFromJobResult, the password is passed as given, with no fallback
            // to an owner password.
            int result = PdfiumInterop.OpenDocumentFromJobResultWithoutForms(jobId, password);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while open document from job {jobId}");
            }
            return new PdfDocumentId(result);
        }

        public void RemovePasswordsAndEncryption(IPdfDocumentId id)
        {
            int result = PdfiumInterop.RemoveDocumentSecurity(id.NativeId);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while removing security from document {id.NativeId}");
            }
        }

        public void ReplaceText(IPdfDocumentId id, int pageIndex, string oldText, string newText)
        {
            int result = PdfiumInterop.ReplaceText(id.NativeId, pageIndex, oldText, newText);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while replacing text '{oldText}' in document {id.NativeId}");
            }
        }

        /// <summary>
        /// Blank passwords are sent as empty strings, and the native call takes the user password
        /// before the owner password. The method returns a new id wrapping the native result, not
        /// the id passed in.
        /// </summary>
        public IPdfDocumentId SetPermissions(IPdfDocumentId id, PdfPermissions permissions, string ownerPassword, string userPassword)
        {
            if (string.IsNullOrWhiteSpace(ownerPassword))
            {
                ownerPassword = "";
            }
            if (string.IsNullOrWhiteSpace(userPassword))
            {
                userPassword = "";
            }
            int result = PdfiumInterop.SetPermissionsAndPasswords(id.NativeId, (int)permissions, userPassword, ownerPassword);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while setting permissions and passwords for document {id.NativeId}");
            }
            return new PdfDocumentId(result);
        }

        /// <summary>
        /// Tiles the bitmap over each page in three columns, each a third of the page width, with
        /// tile height following the bitmap's aspect ratio. The row count is the page height
        /// divided by the tile height, rounded half away from zero. Tiles for all pages are
        /// collected first and drawn in a single native call.
        /// </summary>
        public void StampBackgroundWatermark(IPdfDocumentId id, AnyBitmap bitmap)
        {
            IntPtr bitmap_ptr = bitmap.Scan0;
            int bitmap_len = Math.Abs(bitmap.Stride) * bitmap.Height;
            int num_pages = PdfiumInterop.GetPageCount(id.NativeId);
            double bitmapAspectRatio = (double)bitmap.Height / (double)bitmap.Width;
            List<int> pages = new List<int>();
            List<double> xs = new List<double>();
            List<double> ys = new List<double>();
            List<double> width = new List<double>();
            List<double> height = new List<double>();
            int result;
            double left = 0, right = 0, top = 0, bottom = 0;
            for (int pageIdx = 0; pageIdx < num_pages; pageIdx++)
            {
                left = 0;
                right = 0;
                top = 0;
                bottom = 0;
                result = PdfiumInterop.GetPageBounds(id.NativeId, pageIdx, ref left, ref right, ref top, ref bottom);
                if (result < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while retrieving bounds for page {pageIdx}");
                }

                double pageWidth = Math.Abs(right - left);
                double pageHeight = Math.Abs(top - bottom);

                // fill the background of the page with big watermarks (clip left/right/bottom off-page)
                double insertSectionX = pageWidth / 3;
                // Example: a 612 by 792 page with a bitmap twice as wide as tall gives 204 by 102
                // tiles. 792/102 ≈ 7.76 rounds to 8 rows, so 24 tiles go on the page.
                double insertSectionY = insertSectionX * bitmapAspectRatio;

                int numColumns = 3;
                int numRows = (int)Math.Round(pageHeight / insertSectionY, MidpointRounding.AwayFromZero);

                for (int c = 0; c < numColumns; c++)
                {
                    for (int r = 0; r < numRows; r++)
                    {
                        // watermarkTop holds the tile's x position, c times the tile width. The y
                        // value steps down from the page top by one tile height per row, so row r
                        // sits at top - (r+1) times the tile height.
                        double watermarkTop = c * insertSectionX;
                        double watermarkBottom = top - (insertSectionY * (r + 1));
                        pages.Add(pageIdx);
                        xs.Add(watermarkTop);
                        ys.Add(watermarkBottom);
                        width.Add(insertSectionX);
                        height.Add(insertSectionY);
                    }
                }
            }


            // Each list becomes an unmanaged array, four bytes per page index and eight per
            // double. All five arrays have the same length and order, so entry i of each describes
            // one tile.
            IntPtr pagesPtr = Marshal.AllocHGlobal(pages.Count * 4);
            Marshal.Copy(pages.ToArray(), 0, pagesPtr, pages.Count);

            IntPtr xsPtr = Marshal.AllocHGlobal(xs.Count * 8);
            Marshal.Copy(xs.ToArray(), 0, xsPtr, xs.Count);

            IntPtr ysPtr = Marshal.AllocHGlobal(ys.Count * 8);
            Marshal.Copy(ys.ToArray(), 0, ysPtr, ys.Count);

            IntPtr desiredWidthsPtr = Marshal.AllocHGlobal(width.Count * 8);
            Marshal.Copy(width.ToArray(), 0, desiredWidthsPtr, width.Count);

            IntPtr desiredHeightsPtr = Marshal.AllocHGlobal(height.Count * 8);
            Marshal.Copy(height.ToArray(), 0, desiredHeightsPtr, height.Count);

            // bitmap_len is |stride| times height, so a negative stride still gives the buffer
            // size. The final 4 is a fixed native argument.
            result = PdfiumInterop.DrawImages(id.NativeId, height.Count, pagesPtr, bitmap_ptr, bitmap_len, xsPtr, ysPtr, bitmap.Width, bitmap.Height, desiredWidthsPtr, desiredHeightsPtr, 4);

            Marshal.FreeHGlobal(pagesPtr);
            Marshal.FreeHGlobal(xsPtr);
            Marshal.FreeHGlobal(ysPtr);
            Marshal.FreeHGlobal(desiredWidthsPtr);
            Marshal.FreeHGlobal(desiredHeightsPtr);
            Marshal.FreeHGlobal(bitmap_ptr);

            if (result < 0)
            {
                RetrieveNativeErrorAndThrow("Error while stamping background watermarks");
            }
        }

        /// <summary>
        /// Centres one image per page along the bottom edge at y 0, 60% of the page width wide,
        /// with height from the bitmap's aspect ratio. A link annotation covering the same
        /// rectangle is added as each page is measured, but all the images are drawn in one call
        /// afterwards.
        /// </summary>
        public void StampFooterWatermark(IPdfDocumentId id, AnyBitmap bitmap)
        {
            IntPtr bitmap_ptr = bitmap.Scan0;
            int bitmap_len = Math.Abs(bitmap.Stride) * bitmap.Height;
            double bitmapAspectRatio = (double)bitmap.Height / (double)bitmap.Width;
            List<int> pages = new List<int>();
            List<double> xs = new List<double>();
            List<double> ys = new List<double>();
            List<double> width = new List<double>();
            List<double> height = new List<double>();

            int result;
            {
                int num_pages = PdfiumInterop.GetPageCount(id.NativeId);
                for (int page_index = 0; page_index < num_pages; page_index++)
                {
                    double left = 0, right = 0, top = 0, bottom = 0;
                    result = PdfiumInterop.GetPageBounds(id.NativeId, page_index, ref left, ref right, ref top, ref bottom);
                    if (result < 0)
                    {
                        RetrieveNativeErrorAndThrow($"Error while retrieving bounds for page {page_index}");
                    }

                    double pageWidth = Math.Abs(right - left);

                    // watermarking the footer of every page with links
                    double watermarkWidth = pageWidth * 0.60;
                    double watermarkHeight = watermarkWidth * bitmapAspectRatio;
                    // For a 612-wide page the image is 367.2 wide and x is 306 - 183.6 = 122.4.
                    // The link rectangle uses these values truncated to ints, 122 and 367.
                    double x = pageWidth / 2 - watermarkWidth / 2;
                    double y = 0;
                    pages.Add(page_index);
                    xs.Add(x);
                    ys.Add(y);
                    width.Add(watermarkWidth);
                    height.Add(watermarkHeight);
                    // The link target depends on the runtime language name and on whether a
                    // debugger is attached. Annotation names are numbered by page.
                    AddLinkAnnotation(id, $"IronPdfLinkPage{page_index}", (RuntimeLanguage.GetLanguageName() switch
                    {
                        "java" => "https://pdf-vendor.example/java/licensing/?utm_medium=watermark&utm_source=Release&utm_campaign=",
                        _ => "https://pdf-vendor.example/licensing/?utm_medium=watermark&utm_source=Release&utm_campaign="
                    }) + (System.Diagnostics.Debugger.IsAttached ? "Development" : "Deployment"), page_index, (int)x, (int)y, (int)watermarkWidth, (int)watermarkHeight);
                }
            }

            IntPtr pagesPtr = Marshal.AllocHGlobal(pages.Count * 4);
            Marshal.Copy(pages.ToArray(), 0, pagesPtr, pages.Count);

            IntPtr xsPtr = Marshal.AllocHGlobal(xs.Count * 8);
            Marshal.Copy(xs.ToArray(), 0, xsPtr, xs.Count);

            IntPtr ysPtr = Marshal.AllocHGlobal(ys.Count * 8);
            Marshal.Copy(ys.ToArray(), 0, ysPtr, ys.Count);

            IntPtr desiredWidthsPtr = Marshal.AllocHGlobal(width.Count * 8);
            Marshal.Copy(width.ToArray(), 0, desiredWidthsPtr, width.Count);

            IntPtr desiredHeightsPtr = Marshal.AllocHGlobal(height.Count * 8);
            Marshal.Copy(height.ToArray(), 0, desiredHeightsPtr, height.Count);

            result = PdfiumInterop.DrawImages(id.NativeId, width.Count, pagesPtr, bitmap_ptr, bitmap_len, xsPtr, ysPtr, bitmap.Width, bitmap.Height, desiredWidthsPtr, desiredHeightsPtr, 4);

            Marshal.FreeHGlobal(pagesPtr);
            Marshal.FreeHGlobal(xsPtr);
            Marshal.FreeHGlobal(ysPtr);
            Marshal.FreeHGlobal(desiredWidthsPtr);
            Marshal.FreeHGlobal(desiredHeightsPtr);
            Marshal.FreeHGlobal(bitmap_ptr);

            if (result < 0)
            {
                RetrieveNativeErrorAndThrow("Error while stamping footer watermarks");
            }
        }
        /// <summary>
        /// The font's ascent and descent are read once, and the margins are converted from
        /// centimetres to points. Every page index is checked against the page count before that
        /// page's bounds are read.
        /// </summary>
        private static void AddTextHeaders(IPdfDocumentId id, IronPdfHeaderFooterOptions options, IEnumerable<int> pages, string url, string htmlTitle, string pdfTitle)
        {
            float font_size = (float)options.TextHeader.FontSize;
            string font_name = options.TextHeader.FontType.Name;
            double font_ascent = 0, font_descent = 0;
            int result;

            result = PdfiumInterop.GetFontHeight(id.NativeId, font_name, font_size, ref font_ascent, ref font_descent);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving height for font '{font_name}' in document {id}");
            }

            double margin_left = PdfUnitConvertExtensions.CmToPoint(options.MarginLeft);
            double margin_right = PdfUnitConvertExtensions.CmToPoint(options.MarginRight);
            double margin_top = PdfUnitConvertExtensions.CmToPoint(options.MarginTop);
            int num_pages = PdfiumInterop.GetPageCount(id.NativeId);
            foreach (int idx in pages)
            {
                if (idx >= num_pages)
                {
                    throw new PdfException($"Invalid page index {idx} when adding text headers (document only contains {num_pages} pages)");
                }

                double left = 0, right = 0, top = 0, bottom = 0, page_h = 0, page_w = 0;
                result = PdfiumInterop.GetPageBounds(id.NativeId, idx, ref left, ref right, ref top, ref bottom);
                if (result < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while retrieving bounds for page {idx} in document {id}");
                }
                page_h = Math.Abs(top - bottom);
                page_w = Math.Abs(right - left);

                // Takes the lower of two baselines: margin_top plus the descent below the page
                // top, or the ascent below it. With page_h 792, margin_top 30, descent 2 and
                // ascent 10, header_y is min(760, 782) = 760.
                double header_y = Math.Min(page_h - margin_top - font_descent, page_h - font_ascent);

                // Each slot's template is expanded per page using the page count, first page
                // number, page index, url and titles. Blank slots become empty strings and are
                // skipped when drawing.
                string header_left_text = !string.IsNullOrWhiteSpace(options.TextHeader.LeftText) ? options.TextHeader.LeftText.ConvertToHeaderFooterString(num_pages, options.FirstPageNumber, idx, url, htmlTitle, pdfTitle) : string.Empty;
                string header_center_text = !string.IsNullOrWhiteSpace(options.TextHeader.CenterText) ? options.TextHeader.CenterText.ConvertToHeaderFooterString(num_pages, options.FirstPageNumber, idx, url, htmlTitle, pdfTitle) : string.Empty;
                string header_right_text = !string.IsNullOrWhiteSpace(options.TextHeader.RightText) ? options.TextHeader.RightText.ConvertToHeaderFooterString(num_pages, options.FirstPageNumber, idx, url, htmlTitle, pdfTitle) : string.Empty;
                ApplyTextHeadersFooters(id, options, idx, header_y, page_w, left, right, margin_left, margin_right, font_name, font_size, header_left_text, header_right_text, header_center_text, Color.Black);

                ApplyTextHeadersFootersDrawDividerLine(id, options, idx, font_ascent, header_y, margin_left, margin_right, true);
            }
        }

        private static void AddTextFooters(IPdfDocumentId id, IronPdfHeaderFooterOptions options, IEnumerable<int> pages, string url, string htmlTitle, string pdfTitle)
        {
            float font_size = (float)options.TextFooter.FontSize;
            string font_name = options.TextFooter.FontType.Name;
            double font_ascent = 0, font_descent = 0;
            int result;

            result = PdfiumInterop.GetFontHeight(id.NativeId, font_name, font_size, ref font_ascent, ref font_descent);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving height for font '{font_name}' in document {id}");
            }
            double margin_left = PdfUnitConvertExtensions.CmToPoint(options.MarginLeft);
            double margin_right = PdfUnitConvertExtensions.CmToPoint(options.MarginRight);
            double margin_bottom = PdfUnitConvertExtensions.CmToPoint(options.MarginBottom);
            int num_pages = PdfiumInterop.GetPageCount(id.NativeId);
            foreach (int idx in pages)
            {
                if (idx >= num_pages)
                {
                    throw new PdfException($"Invalid page index {idx} when adding text footers (document only contains {num_pages} pages)");
                }
                double left = 0, right = 0, top = 0, bottom = 0, page_h = 0, page_w = 0;
                result = PdfiumInterop.GetPageBounds(id.NativeId, idx, ref left, ref right, ref top, ref bottom);
                if (result < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while retrieving bounds for page {idx} in document {id}");
                }
                page_h = Math.Abs(top - bottom);
                page_w = Math.Abs(right - left);

                // Takes the higher of two baselines: the bottom margin less the ascent, measured
                // from the page bottom, or the descent below the bottom. With bottom 0,
                // margin_bottom 30, ascent 10 and descent 2, footer_y is max(20, -2) = 20.
                double footer_y = Math.Max(bottom + margin_bottom - font_ascent, bottom - font_descent);

                string footer_left_text = !string.IsNullOrWhiteSpace(options.TextFooter.LeftText) ? options.TextFooter.LeftText.ConvertToHeaderFooterString(num_pages, options.FirstPageNumber, idx, url, htmlTitle, pdfTitle) : string.Empty;
                string footer_right_text = !string.IsNullOrWhiteSpace(options.TextFooter.RightText) ? options.TextFooter.RightText.ConvertToHeaderFooterString(num_pages, options.FirstPageNumber, idx, url, htmlTitle, pdfTitle) : string.Empty;
                string footer_center_text = !string.IsNullOrWhiteSpace(options.TextFooter.CenterText) ? options.TextFooter.CenterText.ConvertToHeaderFooterString(num_pages, options.FirstPageNumber, idx, url, htmlTitle, pdfTitle) : string.Empty;
                ApplyTextHeadersFooters(id, options, idx, footer_y, page_w, left, right, margin_left, margin_right, font_name, font_size, footer_left_text, footer_right_text, footer_center_text, Color.Black);

                ApplyTextHeadersFootersDrawDividerLine(id, options, idx, font_ascent, footer_y, margin_left, margin_right, false);
            }
        }

        /// <summary>
        /// Left text starts at the left margin, and right text ends at the right margin using its
        /// measured width. Centre text is centred on half the page width. Widths are measured
        /// natively for each string in the given font and size.
        /// </summary>
        private static void ApplyTextHeadersFooters(IPdfDocumentId id, IronPdfHeaderFooterOptions options, int page, double y, double width, double left, double right, double marginLeft, double marginRight, string fontName, float fontSize, string leftText, string rightText, string centerText, Color color)
        {
            int result;
            double string_width = 0;

            if (!string.IsNullOrEmpty(leftText))
            {
                PdfiumInterop.DrawText(id.NativeId, page, leftText, left + marginLeft, y, fontName, fontSize, (IntPtr)new RGBA8888()
                {
                    R = color.R,
                    G = color.G,
                    A = color.A
                }, 1, 0);
            }
            if (!string.IsNullOrEmpty(rightText))
            {
                result = PdfiumInterop.GetStringWidth(id.NativeId, fontName, rightText, fontSize, ref string_width);
                if (result < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while retrieving width for string '{options.TextHeader.RightText}' in document {id}");
                }

                PdfiumInterop.DrawText(id.NativeId, page, rightText, right - string_width - marginRight, y, fontName, fontSize, (IntPtr)new RGBA8888()
                {
                    R = color.R,
                    G = color.G,
                    A = color.A
                }, 1, 0);
            }
            if (!string.IsNullOrEmpty(centerText))
            {
                result = PdfiumInterop.GetStringWidth(id.NativeId, fontName, centerText, fontSize, ref string_width);
                if (result < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while retrieving width for string '{options.TextHeader.CenterText}' in document {id}");
                }

                // For width 612 and a string 100 wide, the text starts at 306 - 50 = 256.
                PdfiumInterop.DrawText(id.NativeId, page, centerText, width / 2 - string_width / 2, y, fontName, fontSize, (IntPtr)new RGBA8888()
                {
                    R = color.R,
                    G = color.G,
                    A = color.A
                }, 1, 0);
            }
        }
        private static void ApplyTextHeadersFootersDrawDividerLine(IPdfDocumentId id, IronPdfHeaderFooterOptions options, int pageIndex, double fontAscent, double y, double marginLeft, double marginRight, bool? isHead = default)
        {
            // draw line above header, below footer text
            if (isHead == true && options.TextHeader.DrawDividerLine)
            {
                PdfiumInterop.DrawDividerLine(id.NativeId, pageIndex, y - 2, marginLeft, marginRight, options.TextHeader.DividerLineColor.R, options.TextHeader.DividerLineColor.G, options.TextHeader.DividerLineColor.B, options.TextHeader.DividerLineColor.A);
            }
            if ((isHead == false || !isHead.HasValue) && options.TextFooter.DrawDividerLine)
            {
                PdfiumInterop.DrawDividerLine(id.NativeId, pageIndex, y + fontAscent + 2, marginLeft, marginRight, options.TextFooter.DividerLineColor.R, options.TextFooter.DividerLineColor.G, options.TextFooter.DividerLineColor.B, options.TextFooter.DividerLineColor.A);
            }
        }

        /// <summary>
        /// Signatures are reapplied in list order, each to the output of the previous one, using
        /// the byte range GetSignatureByteRange returns for its SignatureIndex.
        /// </summary>
        private byte[] ReApplyDigitalSignatures(IPdfDocumentId id, List<PdfSignature> signatures, byte[] data)
        {
            if (signatures != null)
            {
                foreach (PdfSignature signature in signatures)
                {
                    data = PdfSigner.ReApplySignature(data, signature, GetSignatureByteRange(id, signature.SignatureIndex));
                }
            }
            return data;
        }

        /// <summary>
        /// Only a null list is filled in, with every page index. An empty or out-of-range list is
        /// left as given.
        /// </summary>
        private static void ValidatePages(IPdfDocumentId id, ref IEnumerable<int> pages)
        {
            if (pages == null)
            {
                int pageCount = PdfiumInterop.GetPageCount(id.NativeId);
                if (pageCount < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while retrieving page count for document {id.NativeId}");
                }
                pages = Enumerable.Range(0, pageCount); // apply to all pages of the document when the argument is null
            }
        }
        #endregion
    }
}

/*
 * Wraps a native PDF engine, reached through PdfiumInterop, for form fields, embedded and rendered
 * images, metadata, page edits, digital signatures and PDF/A and PDF/UA conversion. Most methods
 * follow one pattern: call the engine with the document's NativeId, treat a negative return as an
 * error and pass it to RetrieveNativeErrorAndThrow, and otherwise read the return value as a count
 * or byte length. Buffers the engine returns are copied into managed arrays or strings and then
 * released with PdfiumInterop.FreeBytes. Buffers this code allocates with Marshal.AllocHGlobal are
 * released with Marshal.FreeHGlobal right after the native call. Signing is done in managed code
 * by PdfSigner, and the engine only embeds the finished signature bytes and reads them back for
 * verification.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using EvtaLiaware.Drawing;
using Logger = EvtaLiaware.Logger;
using Iron.Ocr.Extensions;

namespace EvtaLiaware.Pdfium
{
    partial class PdfClient
    {
        /// <summary>
        /// Gets a list of choices for a combo box field
        /// </summary>
        public string[] GetComboBoxFieldOptions(IPdfDocumentId id, int pageIndex, int annotationIndex)
        {
            // Options whose native length is zero are returned as empty strings.
            int count = PdfiumInterop.GetFormFieldValueOptionsCount(id.NativeId, pageIndex, annotationIndex);
            string[] options = new string[count];
            int result;
            for (int i = 0; i < count; ++i)
            {
                // Each option's native buffer is converted with its explicit length and freed
                // before the next option is fetched, so at most one option buffer is held at a
                // time.
                result = PdfiumInterop.GetFormFieldValueOption(id.NativeId, pageIndex, annotationIndex, i, out var value);
                if (result < 0)
                {
                    // The option index is part of the message, so a failure on one option can be
                    // traced to its position in the list.
                    RetrieveNativeErrorAndThrow($"Error while retrieving option {i} for form field {annotationIndex} on page {pageIndex} in document {id.NativeId}");
                }
                else if(result > 0)
                {
                    options[i] = StringMarshaler.PointerToString(value, result);
                    PdfiumInterop.FreeBytes(value);
                }
                else
                {
                    options[i] = "";
                }
            }
            return options;
        }

        /// <summary>
        /// Gets the selected index for a combo box or list box field
        /// </summary>
        public int GetComboBoxSelectedIndex(IPdfDocumentId id, int pageIndex, int annotationIndex)
        {
            // The field value is matched against the options without regard to case or surrounding
            // whitespace. If nothing matches, the result is -1.
            List<string> valueOptions = GetComboBoxFieldOptions(id, pageIndex, annotationIndex).Select(o => o.ToLower().Trim()).ToList();

            // GetFormFieldValue returns an empty string for a zero-length value, and zero-length
            // options are also empty strings, so an empty field value matches the first empty
            // option if there is one.
            string value = GetFormFieldValue(id, pageIndex, annotationIndex).ToLower().Trim();

            // FindIndex returns the first match. For example, the options "Yes" and " yes " both
            // normalise to "yes", so a value of "YES" gives index 0 and the second option can
            // never be reported.
            int index = valueOptions.FindIndex(o => o == value);
            return index;
        }

        /// <summary>
        /// Walks pages 0 to the page count minus one and asks the engine for each page's fields, so
        /// the returned list is ordered by page and then by the engine's order within each page.
        /// </summary>
        public List<PdfFormField> GetFormFields(IPdfDocumentId id)
        {
            Logger.Log($"Retrieving form fields for document {id}", ConsoleColor.DarkYellow);
            List<PdfFormField> fields = new List<PdfFormField>();
            // GetPageCount handles a negative engine result itself, so num_pages here is the value
            // the engine reported.
            int num_pages = GetPageCount(id);
            for (int page = 0; page < num_pages; ++page)
            {
                int count;
                IntPtr annotIndexesPtr, namesLenPtr, namesPtr, valuesLenPtr, valuesPtr, richTextLenPtr, richTextPtr, typesPtr, pageIndexesPtr, lefts, tops, rights, bottoms;
                // The engine returns thirteen parallel arrays for each page. Each one is copied
                // into managed memory and freed before the strings are read.
                count = PdfiumInterop.GetFormFields(id.NativeId, page, out annotIndexesPtr, out namesLenPtr, out namesPtr, out valuesLenPtr, out valuesPtr, out richTextLenPtr, out richTextPtr, out typesPtr, out pageIndexesPtr, out lefts, out tops, out rights, out bottoms);
                // A negative count stands for an engine error for this page. Zero means the page
                // has no fields, and all thirteen arrays below are then empty.
                if (count < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while retrieving form fields for document {id}");
                }
                int[] annotIndexes = new int[count];
                int[] namesLengths = new int[count];
                IntPtr[] names = new IntPtr[count];
                int[] valuesLength = new int[count];
                IntPtr[] values = new IntPtr[count];
                int[] richTextLengths = new int[count];
                IntPtr[] richTexts = new IntPtr[count];
                int[] types = new int[count];
                int[] pageIndexes = new int[count];
                double[] left = new double[count];
                double[] top = new double[count];
                double[] right = new double[count];
                double[] bottom = new double[count];

                
                // Every outer buffer is copied and then freed straight away. Later code works only
                // on the managed copies.
                Marshal.Copy(annotIndexesPtr, annotIndexes, 0, count);
                PdfiumInterop.FreeBytes(annotIndexesPtr);

                Marshal.Copy(namesLenPtr, namesLengths, 0, count);
                PdfiumInterop.FreeBytes(namesLenPtr);

                // Only the string pointers are copied here. The outer pointer table can be freed
                // at once because the strings it points to stay allocated until each one is freed
                // in the loop below.
                Marshal.Copy(namesPtr, names, 0, count);
                PdfiumInterop.FreeBytes(namesPtr);

                Marshal.Copy(valuesLenPtr, valuesLength, 0, count);
                PdfiumInterop.FreeBytes(valuesLenPtr);

                // Values follow the same pattern as names: a table of pointers now, and one buffer
                // per field that is freed after it is read.
                Marshal.Copy(valuesPtr, values, 0, count);
                PdfiumInterop.FreeBytes(valuesPtr);

                Marshal.Copy(richTextLenPtr, richTextLengths, 0, count);
                PdfiumInterop.FreeBytes(richTextLenPtr);

                Marshal.Copy(richTextPtr, richTexts, 0, count);
                PdfiumInterop.FreeBytes(richTextPtr);

                Marshal.Copy(typesPtr, types, 0, count);
                PdfiumInterop.FreeBytes(typesPtr);

                Marshal.Copy(pageIndexesPtr, pageIndexes, 0, count);
                PdfiumInterop.FreeBytes(pageIndexesPtr);

                // The four bound arrays hold doubles and give each field's rectangle, taken in the
                // same order as the annotation indexes.
                Marshal.Copy(lefts, left, 0, count);
                PdfiumInterop.FreeBytes(lefts);

                Marshal.Copy(tops, top, 0, count);
                PdfiumInterop.FreeBytes(tops);

                Marshal.Copy(rights, right, 0, count);
                PdfiumInterop.FreeBytes(rights);

                Marshal.Copy(bottoms, bottom, 0, count);
                PdfiumInterop.FreeBytes(bottoms);

                // Every array is indexed by the same idx, so entry idx of each array describes the
                // same field.
                for (int idx = 0; idx < count; ++idx)
                {
                    // Each string is read using its own length entry and is then freed, so this
                    // loop owns and releases every per-field buffer.
                    string fieldName = StringMarshaler.PointerToString(names[idx], namesLengths[idx]);
                    PdfiumInterop.FreeBytes(names[idx]);

                    string fieldValue = StringMarshaler.PointerToString(values[idx], valuesLength[idx]);
                    PdfiumInterop.FreeBytes(values[idx]);

                    StringMarshaler.PointerToString(richTexts[idx], richTextLengths[idx]);
                    PdfiumInterop.FreeBytes(richTexts[idx]);

                    // The field is given the current loop page, not the page index the engine
                    // returned.
                    fields.Add(new FormField(id, annotIndexes[idx], fieldName, fieldValue, page, types[idx], left[idx], top[idx], right[idx], bottom[idx]));
                }
            }
            return fields;
        }

        /// <summary>
        /// Reads the field's flag word from the engine and tests one bit, without changing the
        /// document.
        /// </summary>
        public bool GetFormFieldIsReadOnly(IPdfDocumentId id, int pageIndex, int annotationIndex)
        {
            // A negative value is an engine error. Any value of zero or above is treated as a bit
            // field.
            int result = PdfiumInterop.GetFormFieldFlags(id.NativeId, pageIndex, annotationIndex);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving flags for annotation {annotationIndex} on page {pageIndex} in document {id.NativeId}");
            }
            // The lowest flag bit is the read-only flag.
            bool read_only = (result & 1) != 0;
            return read_only;
        }

        /// <summary>
        /// Returns the field's current value as text, or an empty string when the engine reports a
        /// zero length.
        /// </summary>
        public string GetFormFieldValue(IPdfDocumentId id, int pageIndex, int annotationIndex)
        {
            int length;
            IntPtr valuePtr;
            length = PdfiumInterop.GetFormFieldValue(id.NativeId, pageIndex, annotationIndex, out valuePtr);
            // Starting from an empty string means a zero-length result returns "" without reading
            // or freeing valuePtr.
            string value = "";
            if (length < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving value for form field {annotationIndex} on page {pageIndex} in document {id.NativeId}");
            }
            else if(length > 0)
            {
                // The buffer is converted and freed only when there is content. A zero length
                // leaves valuePtr untouched.
                value = StringMarshaler.PointerToString(valuePtr, length);
                PdfiumInterop.FreeBytes(valuePtr);
            }
            return value;
        }

        /// <summary>
        /// Renames a field by its full name and returns the name string the engine sends back,
        /// rather than echoing newFieldName.
        /// </summary>
        public string RenameFormField(IPdfDocumentId id, string currentFieldName, string newFieldName)
        {
            int length;
            IntPtr fieldNamePtr;
            length = PdfiumInterop.RenameFormField(id.NativeId, currentFieldName, newFieldName, out fieldNamePtr);
            if (length < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while renaming form field '{currentFieldName}' to '{newFieldName}' in document {id.NativeId}");
            }
            // The returned buffer is converted with the reported length and then freed.
            string name = StringMarshaler.PointerToString(fieldNamePtr, length);
            PdfiumInterop.FreeBytes(fieldNamePtr);
            return name;
        }

        public void SetFormFieldValue(IPdfDocumentId id, int pageIndex, int annotationIndex, string value)
        {
            // The value is passed as a managed string. The engine result is only checked for a
            // negative error code.
            int result = PdfiumInterop.SetFormFieldValue(id.NativeId, pageIndex, annotationIndex, value);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while setting form field {annotationIndex} value to '{value}' on page {pageIndex} in document {id.NativeId}");
            }
        }

        public void SetFormFieldIsReadOnly(IPdfDocumentId id, int pageIndex, int annotationIndex, bool value)
        {
            // A read-modify-write: the current flags are fetched first, so that only the read-only
            // bit is changed when they are written back.
            int flags = PdfiumInterop.GetFormFieldFlags(id.NativeId, pageIndex, annotationIndex);
            if (flags < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving flags for annotation {annotationIndex} on page {pageIndex} in document {id.NativeId}");
            }
            // Only the lowest bit is changed. All other flags keep their current values.
            int newFlags = flags;
            // For example, flags 6 with value true become 7, and flags 7 with value false become
            // 6.
            if (value)
            {
                newFlags |= 1;
            }
            else
            {
                newFlags &= ~1;
            }
            // If reading the flags failed, this write is not reached through the normal path, so
            // bad flags are not written back.
            int result = PdfiumInterop.SetFormFieldFlags(id.NativeId, pageIndex, annotationIndex, newFlags);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while setting flags for annotation {annotationIndex} on page {pageIndex} to {newFlags} in document {id.NativeId}");
            }
        }

        public void SetTextFieldFont(IPdfDocumentId id, string fieldName, FontTypes fontType, double fontSize)
        {
        }
        #region Images

        public void CompressImages(IPdfDocumentId id, int quality, bool useVisible)
        {
            // The quality number is passed to the engine unchanged, and the boolean becomes 1 or 0
            // for the native call.
            int result = PdfiumInterop.CompressImages(id.NativeId, quality, useVisible?1:0);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while compressing images for document {id.NativeId}");
            }
        }

        /// <summary>
        /// Draws one bitmap at a point on one page, scaled to the requested size. The raw pixel
        /// buffer is handed straight to the engine.
        /// </summary>
        public void DrawImage(IPdfDocumentId id, AnyBitmap bitmap, int pageIndex, double x, double y, double desiredWidth, double desiredHeight, PdfRasterBitmapFormat format = PdfRasterBitmapFormat.Alpha)
        {
            if (bitmap == null)
            {
                throw new ArgumentNullException("bitmap", "Invalid (null) bitmap for drawing images onto a document");
            }
            CropRectangle cropRect = new CropRectangle(0, 0, bitmap.Width, bitmap.Height);
            IntPtr bitmap_ptr = bitmap.Scan0;
            // Stride can be negative for bottom-up bitmaps, so its absolute value is used. For
            // example, a stride of 400 and a height of 50 give 20000 bytes.
            int bitmap_len = Math.Abs(bitmap.Stride) * bitmap.Height;

            // NoAlpha means three bytes per pixel and Alpha means four. Any other format is
            // rejected.
            int bpp;
            switch (format)
            {
                case PdfRasterBitmapFormat.NoAlpha:
                    bpp = 3;
                    break;
                case PdfRasterBitmapFormat.Alpha:
                    bpp = 4;
                    break;
                default:
                    throw new ArgumentException("Currently only Format32bppArgb and Format32bppRgb formats are supported");
            }

            // The engine gets the source size in pixels, the target size and position, and the
            // bytes per pixel chosen above, so it can walk the buffer correctly.
            int result = PdfiumInterop.DrawImage(id.NativeId, pageIndex, bitmap_ptr, bitmap_len, x, y, bitmap.Width, bitmap.Height, desiredWidth, desiredHeight, bpp);
            Marshal.FreeHGlobal(bitmap_ptr);

            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while drawing image");
            }
        }

        /// <summary>
        /// Places the same bitmap at several positions. Entry k of each list describes one
        /// placement, and pages may repeat.
        /// </summary>
        public void DrawImages(IPdfDocumentId id, AnyBitmap bitmap, List<int> pageIndices, List<double> xs, List<double> ys, List<double> desiredWidths, List<double> desiredHeights, PdfRasterBitmapFormat format = PdfRasterBitmapFormat.Alpha)
        {
            if (bitmap == null)
            {
                throw new ArgumentNullException("bitmap", "Invalid (null) bitmap for drawing images onto a document");
            }
            // All five lists must have the same length, because the engine reads them as parallel
            // arrays.
            if (pageIndices.Count != xs.Count || pageIndices.Count != ys.Count || pageIndices.Count != desiredWidths.Count || pageIndices.Count != desiredHeights.Count)
            {
                throw new ArgumentException($"Error while drawing images onto document: all list parameters must contain the same number of elements");
            }
            CropRectangle cropRect = new CropRectangle(0, 0, bitmap.Width, bitmap.Height);
            IntPtr bitmap_ptr = bitmap.Scan0;
            int bitmap_len = Math.Abs(bitmap.Stride) * bitmap.Height;

            int bpp;
            switch (format)
            {
                case PdfRasterBitmapFormat.NoAlpha:
                    bpp = 3;
                    break;
                case PdfRasterBitmapFormat.Alpha:
                    bpp = 4;
                    break;
                default:
                    throw new ArgumentException("Currently only Format32bppArgb and Format32bppRgb formats are supported");
            }

            // Four bytes are reserved per page index, which matches the size of an int that
            // Marshal.Copy writes.
            IntPtr pagesPtr = Marshal.AllocHGlobal(pageIndices.Count * 4);
            Marshal.Copy(pageIndices.ToArray(), 0, pagesPtr, pageIndices.Count);

            // Positions and sizes are doubles, so eight bytes are reserved per entry.
            IntPtr xsPtr = Marshal.AllocHGlobal(xs.Count * 8);
            Marshal.Copy(xs.ToArray(), 0, xsPtr, xs.Count);

            IntPtr ysPtr = Marshal.AllocHGlobal(ys.Count * 8);
            Marshal.Copy(ys.ToArray(), 0, ysPtr, ys.Count);

            IntPtr desiredWidthsPtr = Marshal.AllocHGlobal(desiredWidths.Count * 8);
            Marshal.Copy(desiredWidths.ToArray(), 0, desiredWidthsPtr, desiredWidths.Count);

            IntPtr desiredHeightsPtr = Marshal.AllocHGlobal(desiredHeights.Count * 8);
            Marshal.Copy(desiredHeights.ToArray(), 0, desiredHeightsPtr, desiredHeights.Count);

            // desiredWidths.Count is used as the number of placements. This is valid because the
            // length check above makes all five lists the same size.
            int result = PdfiumInterop.DrawImages(id.NativeId, desiredWidths.Count, pagesPtr, bitmap_ptr, bitmap_len, xsPtr, ysPtr, bitmap.Width, bitmap.Height, desiredWidthsPtr, desiredHeightsPtr, bpp);

            // The parameter buffers are freed before the result is checked, so they are released
            // whether or not the native call failed.
            Marshal.FreeHGlobal(pagesPtr);
            Marshal.FreeHGlobal(xsPtr);
            Marshal.FreeHGlobal(ysPtr);
            Marshal.FreeHGlobal(desiredWidthsPtr);
            Marshal.FreeHGlobal(desiredHeightsPtr);

            Marshal.FreeHGlobal(bitmap_ptr);

            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while drawing images");
            }
        }
        
        /// <summary>
        /// Returns each embedded image's encoded bytes as the engine gives them, plus a rectangle
        /// for each image in the parallel rects list.
        /// </summary>
        public List<byte[]> GetRawPageImages(IPdfDocumentId id, IEnumerable<int> pages, PdfPageRenderOptions options, out List<SixLabors.ImageSharp.RectangleF> rects)
        {
            // ValidatePages takes pages by ref, so it can replace the sequence before it is
            // enumerated below.
            ValidatePages(id, ref pages);
            List<byte[]> all = new List<byte[]>();
            rects = new List<SixLabors.ImageSharp.RectangleF>();
            foreach (int pageIdx in pages)
            {
                // iterate through all images and individually extract them
                int num_images = PdfiumInterop.GetPageImageCount(id.NativeId, pageIdx);
                // Images are requested one index at a time, from 0 up to the count the engine
                // reported for this page.
                for (int imageIdx = 0; imageIdx < num_images; imageIdx++)
                {
                    IntPtr bitmap_ptr = IntPtr.Zero;
                    // A positive result is the byte length of the image data at bitmap_ptr. The
                    // page position and size come back through the four out values.
                    int result = PdfiumInterop.GetPageImage(id.NativeId, pageIdx, imageIdx, (int)options, out bitmap_ptr, out double left, out double top, out double width, out double height);

                    SixLabors.ImageSharp.RectangleF rect = new SixLabors.ImageSharp.RectangleF()
                    {
                        X = (float)left,
                        Y = (float)top,
                        Width = (float)width,
                        Height = (float)height,
                    };
                    // Zero is handled as a failure just like a negative value, because a
                    // zero-length image cannot be copied.
                    if (result < 1)
                    {
                        //using Try/Catch here to allow for ignoring exceptions if we fail to retrieve images in 'unusual' formats
                        try
                        {
                            RetrieveNativeErrorAndThrow($"Error while retrieving image {imageIdx} on page {pageIdx} in document {id.NativeId}");
                        }
                        catch (Exception ex)
                        {
                            // The error text is compared after lowercasing, so any message that
                            // contains this phrase in any casing counts as a match.
                            string expectedError = "unsupported bpp value";
                            string actualError = ex.Message;
                            // Failures caused by an unsupported pixel depth are skipped with a
                            // warning. In this method, every other failure is rethrown.
                            if (actualError.ToLower().Contains(expectedError))
                            {
                                Logger.Log($"Warning! Skipping extraction of unsupported image {imageIdx} on page {pageIdx} in document {id.NativeId}", ConsoleColor.DarkYellow);
                                continue;
                            } 
                            else
                            {
                                throw;
                            }
                        }
                        
                    }
                    // The encoded bytes are copied into a managed array of exactly result bytes
                    // before the native buffer is freed.
                    byte[] page_image_data = new byte[result];
                    Marshal.Copy(bitmap_ptr, page_image_data, 0, result);
                    PdfiumInterop.FreeBytes(bitmap_ptr);

                    bitmap_ptr = IntPtr.Zero;

                    // A rect is added only together with its image, so rects[k] always describes
                    // all[k]. A skipped image adds neither.
                    rects.Add(rect);
                    all.Add(page_image_data);
                }
            }
            return all;
        }

        /// <summary>
        /// Like GetRawPageImages, but each image is decoded into an AnyBitmap and the source page
        /// of each image is reported in pageIndices.
        /// </summary>
        public List<AnyBitmap> GetPageImages(IPdfDocumentId id, IEnumerable<int> pages, PdfPageRenderOptions options, out List<SixLabors.ImageSharp.RectangleF> rects, out List<int> pageIndices)
        {
            ValidatePages(id, ref pages);

            List<AnyBitmap> all = new List<AnyBitmap>();

            rects = new List<SixLabors.ImageSharp.RectangleF>();
            pageIndices = new List<int>();
            foreach (int pageIdx in pages)
            {
                int num_images = PdfiumInterop.GetPageImageCount(id.NativeId, pageIdx);

                for (int img_idx = 0; img_idx < num_images; img_idx++)
                {
                    // Here result is again the byte length of the encoded image, and the bounds
                    // are the image's placement on the page.
                    int result = PdfiumInterop.GetPageImage(id.NativeId, pageIdx, img_idx, (int)options, out var bitmap_ptr, out var left, out var top, out var width, out var height);

                    SixLabors.ImageSharp.RectangleF rect = new SixLabors.ImageSharp.RectangleF()
                    {
                        X = (float)left,
                        Y = (float)top,
                        Width = (float)width,
                        Height = (float)height,
                    };
                    // A zero length is also sent down the error path, matching the raw variant.
                    if (result < 1)
                    {
                        //using Try/Catch here to allow for ignoring exceptions if we fail to retrieve images in 'unusual' formats
                        try
                        {
                            RetrieveNativeErrorAndThrow($"Error while retrieving image {img_idx} on page {pageIdx} in document {id.NativeId}");
                        }
                        catch (Exception ex)
                        {
                            string expectedError = "unsupported bpp value";
                            string actualError = ex.Message;
                            if (actualError.ToLower().Contains(expectedError))
                            {

                                Logger.Log($"Warning! Skipping extraction of unsupported image {img_idx} on page {pageIdx} in document {id.NativeId}", ConsoleColor.DarkYellow);
                                continue;
                            }
                            else
                            {
                                // Unlike the raw variant, every failure here is logged and the
                                // image is skipped.
                                Logger.Log($"Warning! Error while extracting image {img_idx} on page {pageIdx} in document {id.NativeId}: '{ex.Message}'", ex, ConsoleColor.DarkRed);
                                continue;
                            }
                        }
                    }
                    // The bytes are copied out and the native buffer is freed before decoding, so
                    // a decode failure cannot leave engine memory allocated.
                    byte[] page_image_data = new byte[result];
                    Marshal.Copy(bitmap_ptr, page_image_data, 0, result);
                    PdfiumInterop.FreeBytes(bitmap_ptr);

                    var ms = new System.IO.MemoryStream(page_image_data);
                    // The copied bytes are decoded by AnyBitmap.FromStream. A decode error is not
                    // caught here and leaves this method.
                    var bmp = AnyBitmap.FromStream(ms);
                    // The three output lists are filled together, so index k in bitmaps, rects and
                    // pageIndices refers to the same image.
                    pageIndices.Add(pageIdx);
                    rects.Add(rect);
                    all.Add(bmp);
                }
            }
            return all;
        }

        /// <summary>
        /// Renders whole pages to bitmaps at the given DPI, optionally limited by maximum pixel
        /// sizes, and returns each page's raw bitmap bytes in page order.
        /// </summary>
        public List<byte[]> RenderPageImages(IPdfDocumentId id, IEnumerable<int> pages, int? maxWidthPx, int? maxHeightPx, PdfPageRenderFlags flags, int dpi)
        {
            List<byte[]> all = new List<byte[]>();
            // The page count is read before the DPI check, but its error is only raised after the
            // DPI has passed validation.
            int pageCount = PdfiumInterop.GetPageCount(id.NativeId);

            // render DPI sanitation, min 10, max 2000 for pdfium
            if (dpi < 10 || dpi > 2000)
            {
                throw new ArgumentOutOfRangeException(nameof(dpi), dpi, $"Invalid dpi ({dpi}) specified for rendering page images of document {id.NativeId} (valid dpi range is 10 to 2000)");
            }

            if (pageCount < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving page count for document {id.NativeId}");
            }

            if (pages == null)
            {
                pages = Enumerable.Range(0, pageCount); // apply to all pages of the document when the argument is null
            }

            // Every requested index is checked before any page is rendered, so one bad index means
            // nothing is rendered.
            if (pages.Any(p => p < 0 || p >= pageCount))
            {
                throw new ArgumentOutOfRangeException("pages", "Invalid page number specified when rendering page images");
            }

            foreach (int pageIndex in pages)
            {
                double left = 0, right = 0, top = 0, bottom = 0;
                // The bounds are in the page's own units. Width is right minus left, and height is
                // top minus bottom.
                int result = PdfiumInterop.GetPageBounds(id.NativeId, pageIndex, ref left, ref right, ref top, ref bottom);
                if (result < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while retrieving bounds for page {pageIndex} in document {id.NativeId}");
                }

                var dimensions = CalculateWidthAndHeightByDPI(maxWidthPx, maxHeightPx, dpi, left, right, top, bottom);
                // The rounded sizes are cast to int when passed to the renderer, which truncates
                // them. For example, 386.36 becomes 386 pixels.
                var desiredWidthPx = dimensions.width;
                var desiredHeightPx = dimensions.height;

                // The page's stored rotation is passed to the renderer, so the bitmap shows the
                // page as it is rotated in the document.
                PdfPageRotation originalRotation = GetPageRotation(id, pageIndex);
                IntPtr bitmap_ptr = IntPtr.Zero;
                // Each page is rendered with its own rotation, at a size derived from the DPI and
                // the maximum dimensions.
                result = PdfiumInterop.RenderPageBitmap(id.NativeId, pageIndex, (int)desiredWidthPx, (int)desiredHeightPx, (int)originalRotation, (int)flags, out bitmap_ptr);
                if (result < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while rendering bitmap for page {pageIndex} in document {id.NativeId}");
                }

                // A non-negative result is the byte length of the rendered bitmap, which is copied
                // into a new array before the native buffer is freed.
                byte[] page_image_data = new byte[result];
                Marshal.Copy(bitmap_ptr, page_image_data, 0, result);

                PdfiumInterop.FreeBytes(bitmap_ptr);
                all.Add(page_image_data);
            }
            return all;
        }
        #endregion


        /// <summary>
        /// Calculates default width and height from the page size, then corrects them by passed maxWidth/maxHeight
        /// Aspect rate of the page is preserved by this correction.
        /// Highest value across width and height will be adjusted to the corresponding max value
        /// </summary>
        internal static (double width, double height) CalculateWidthAndHeightByDPI(int? maxWidthPx, int? maxHeightPx, int dpi, double left, double right, double top, double bottom)
        {
            // The size comes from the page bounds through ConvertPtsToPx at the given DPI. Right
            // minus left is the width and top minus bottom is the height.
            double width = PdfUnitConvertExtensions.ConvertPtsToPx(right - left, dpi);
            double height = PdfUnitConvertExtensions.ConvertPtsToPx(top - bottom, dpi);

            // A maximum only matters when it is smaller than the natural size, so images are never
            // scaled up.
            bool hasMaxWidth = maxWidthPx != null && maxWidthPx.Value < width;
            bool hasMaxHeight = maxHeightPx != null && maxHeightPx.Value < height;
            // The ratio is taken from the natural size, so each scaled result keeps the page's
            // proportions.
            double initialAspectRatio = width / height;

            double scaledWidth = width, scaledHeight = height;

            // With only a width limit, a 1000x500 natural size and a maximum width of 400 give
            // 400x200.
            if (hasMaxWidth)
            {
                if (hasMaxHeight)
                {
                    // When both maximums apply, the longer side is fitted and the other side
                    // follows the aspect ratio. An 850x1100 page with a 500x500 maximum becomes
                    // 386.36x500.
                    bool height_is_dominant = height > width;

                    // Only the longer natural side is compared. The shorter side is derived from
                    // the ratio and is not checked against its own maximum.
                    if (height_is_dominant)
                    {
                        scaledHeight = maxHeightPx.Value;
                        scaledWidth = initialAspectRatio * maxHeightPx.Value;
                    }
                    else
                    {
                        scaledWidth = maxWidthPx.Value;
                        scaledHeight = maxWidthPx.Value / initialAspectRatio;
                    }
                }
                else
                {
                    scaledWidth = maxWidthPx.Value;
                    scaledHeight = maxWidthPx.Value / initialAspectRatio;
                }
            }
            else if (hasMaxHeight)
            {
                // With only a height limit, an 800x1000 natural size and a maximum height of 500
                // give 400x500.
                scaledHeight = maxHeightPx.Value;
                scaledWidth = initialAspectRatio * maxHeightPx.Value;
            }

            // Both sizes are rounded to two decimals. For example, 500 divided by 1100/850 gives
            // about 386.3636, which is returned as 386.36.
            scaledWidth = Math.Round(scaledWidth, 2);
            scaledHeight = Math.Round(scaledHeight, 2);

            return (scaledWidth, scaledHeight);
        }
        #region Metadata

        /// <summary>
        /// Reads one document information entry by name and returns an empty string when the engine
        /// reports a zero length.
        /// </summary>
        public string GetMetadata(IPdfDocumentId id, string name)
        {
            int length;
            IntPtr valuePtr;
            length = PdfiumInterop.GetMetadataProperty(id.NativeId, name, out valuePtr);
            string value = "";
            // A negative length is an error. Zero means the entry is empty or absent, and the
            // pointer is then neither read nor freed.
            if (length < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving value of metadata property {name} in document {id.NativeId}");
            }
            else if (length > 0)
            {
                value = StringMarshaler.PointerToString(valuePtr, length);
                PdfiumInterop.FreeBytes(valuePtr);
            }
            return value;
        }

        /// <summary>
        /// Fetches all metadata as one native buffer and parses it into a dictionary.
        /// </summary>
        public Dictionary<string, string> GetMetadataDict(IPdfDocumentId id)
        {
            int length;
            IntPtr ptr;
            length = PdfiumInterop.GetMetadataDict(id.NativeId, out ptr);
            if (length < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while getting metadata dictionary from document {id}");
            }
            // The buffer is parsed by DictStringMarshaler.PointerToDict. The returned length is
            // used only to detect errors, not to limit the parse.
            Dictionary<string, string> dict = DictStringMarshaler.PointerToDict(ptr);
            PdfiumInterop.FreeBytes(ptr);
            return dict;
        }

        /// <summary>
        /// Lists the metadata key names. A non-negative engine result is taken as the number of
        /// keys in the native array.
        /// </summary>
        public List<string> GetMetadataKeys(IPdfDocumentId id)
        {
            int result;
            IntPtr ptr;
            result = PdfiumInterop.GetMetadataKeys(id.NativeId, out ptr);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving metadata keys for document {id.NativeId}");
            }
            // The count from the engine tells ArrayStringMarshaler how many strings to read from
            // ptr.
            string[] arr = ArrayStringMarshaler.PointerToArray(ptr, result);
            PdfiumInterop.FreeBytes(ptr);
            return arr.ToList();
        }

        public void RemoveMetadataKey(IPdfDocumentId id, string key)
        {
            // Removes one entry by key. Only a negative result counts as a failure.
            int result = PdfiumInterop.RemoveMetadataKey(id.NativeId, key);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while removing metadata key '{key}' in document {id}");
            }
        }

        /// <summary>
        /// Sets a single entry after checking that its key is ASCII. For example, "Auteür" has six
        /// characters but seven UTF-8 bytes, so it is rejected.
        /// </summary>
        public void SetMetadata(IPdfDocumentId id, string name, string value)
        {
            // The key must be ASCII: its UTF-8 byte count has to equal its length.
            if (System.Text.Encoding.UTF8.GetByteCount(name) != name.Length)
            {
                throw new Exception("Invalid metadata key '" + name + "': metadata keys can only contain ASCII characters");
            }
            int result = PdfiumInterop.SetMetadataProperty(id.NativeId, name, value);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while setting metadata property '{name}' to '{value}' in document {id.NativeId}");
            }
        }

        public void SetMetadataDict(IPdfDocumentId id, Dictionary<string, string> metadataDict)
        {
            // The whole dictionary is serialised into a single string by DictStringMarshaler, and
            // the engine receives that one string.
            int result = PdfiumInterop.SetMetadataDict(id.NativeId, DictStringMarshaler.DictionaryToString(metadataDict));
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while setting metadata dictionary from document {id}");
            }
        }
        #endregion

        #region Pages
        /// <summary>
        /// Creates a new document from the chosen pages of the source document and returns that new
        /// document's id.
        /// </summary>
        public IPdfDocumentId CopyPages(IPdfDocumentId srcId, IEnumerable<int> pageIndexes)
        {
            // Four bytes are reserved per page index. The result is the id of a new document
            // holding the copied pages.
            IntPtr pageIndexesPtr = Marshal.AllocHGlobal(4 * pageIndexes.Count());
            // pageIndexes is enumerated several times here and in the call below, so it must yield
            // the same sequence each time.
            Marshal.Copy(pageIndexes.ToArray(), 0, pageIndexesPtr, pageIndexes.Count());

            int result = PdfiumInterop.CopyDocumentPages(srcId.NativeId, pageIndexesPtr, pageIndexes.Count());
            // The index buffer is freed straight after the call and before the result is checked.
            Marshal.FreeHGlobal(pageIndexesPtr);

            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while copying pages from document {srcId.NativeId} to a new document");
            }

            // A non-negative result is the native id of the new document, which is wrapped in a
            // PdfDocumentId.
            return new PdfDocumentId(result);
        }

        /// <summary>
        /// Flattens each chosen page with the given style and returns one result per page, in the
        /// order the pages were given.
        /// </summary>
        public List<PdfFlattenResult> FlattenPages(IPdfDocumentId id, IEnumerable<int> pages, PdfFlattenStyle style)
        {
            ValidatePages(id, ref pages);

            List<PdfFlattenResult> flattenResults = new List<PdfFlattenResult>();

            foreach (int pageIndex in pages)
            {
                int result = PdfiumInterop.FlattenPage(id.NativeId, pageIndex, (int)style);
                if (result < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while flattening page {pageIndex} of document {id.NativeId}");
                }
                // The engine's non-negative return code is cast directly to PdfFlattenResult.
                flattenResults.Add((PdfFlattenResult)result);
            }
            return flattenResults;
        }

        public void GetPageBounds(IPdfDocumentId id, int pageIndex, ref double left, ref double right, ref double top, ref double bottom)
        {
            // The engine writes the bounds into the caller's ref variables, so callers should
            // initialise them and read them after the call.
            int result = PdfiumInterop.GetPageBounds(id.NativeId, pageIndex, ref left, ref right, ref top, ref bottom);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving get page bound of document {id.NativeId}");
            }
        }

        /// <summary>
        /// Returns the engine's page count, or reports a negative value as an error.
        /// </summary>
        public int GetPageCount(IPdfDocumentId id)
        {
            int result = PdfiumInterop.GetPageCount(id.NativeId);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving page count of document {id.NativeId}");
            }
            return result;
        }

        /// <summary>
        /// Builds one paper size per page, in page order, from the bounds and rotation of each
        /// page.
        /// </summary>
        public List<PdfPaperSize> GetPageInfo(IPdfDocumentId id)
        {
            List<PdfPaperSize> all = new List<PdfPaperSize>();
            int num_pages = GetPageCount(id);
            for (int i = 0; i < num_pages; ++i)
            {
                double left = 0, right = 0, top = 0, bottom = 0;
                int result = PdfiumInterop.GetPageBounds(id.NativeId, i, ref left, ref right, ref top, ref bottom);
                if (result < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while retrieving bounds for page {i} of document {id.NativeId}");
                }
                PdfPageRotation rotation = GetPageRotation(id, i);
                // Math.Abs keeps the size positive whichever way round the engine reports top and
                // bottom or left and right.
                double height = Math.Abs(bottom - top);
                double width = Math.Abs(right - left);
                // The constructor takes height before width, so the argument order matters here.
                PdfPaperSize paperSize = new PdfPaperSize(height, width, rotation);

                all.Add(paperSize);
            }
            return all;
        }

        /// <summary>
        /// Single-page form of the page info query, returning a PdfPaperSize built from that page's
        /// bounds and rotation.
        /// </summary>
        public PdfPageInfo GetPageInfo(IPdfDocumentId id, int index)
        {
            double left = 0, right = 0, top = 0, bottom = 0;
            int result = PdfiumInterop.GetPageBounds(id.NativeId, index, ref left, ref right, ref top, ref bottom);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving bounds for page {index} of document {id.NativeId}");
            }

            // The rotation code from the engine is cast straight to PdfPageRotation.
            PdfPageRotation rotation = (PdfPageRotation)PdfiumInterop.GetPageRotation(id.NativeId, index);
            double height = Math.Abs(bottom - top);
            double width = Math.Abs(right - left);
            PdfPaperSize paperSize = new PdfPaperSize(height, width, rotation);

            return paperSize;
        }

        public PdfPageRotation GetPageRotation(IPdfDocumentId id, int pageIndex)
        {
            // The engine's rotation code is cast directly to the enum without an error check.
            return (PdfPageRotation)PdfiumInterop.GetPageRotation(id.NativeId, pageIndex);
        }

        /// <summary>
        /// Removes the given pages in a single pass and returns the page count the engine reports
        /// after the last removal.
        /// </summary>
        public int RemovePages(IPdfDocumentId id, IEnumerable<int> pagesIn)
        {
            int pageCount = PdfiumInterop.GetPageCount(id.NativeId);
            if (pageCount < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving page count for document {id.NativeId}");
            }
            // A null list means every page. The rule below that at least one page must remain then
            // rejects it, so null always leads to that exception.
            if (pagesIn == null)
            {
                pagesIn = Enumerable.Range(0, pageCount); // apply to all pages of the document when the argument is null
            }
            // All indexes are range-checked before anything is removed, so one bad index leaves
            // the document unchanged.
            if (pagesIn.Any(p => p < 0 || p >= pageCount))
            {
                throw new ArgumentOutOfRangeException("pagesIn", "Invalid page number for removing pages");
            }

            int num_pages = GetPageCount(id);

            // Duplicate pages are removed and the list is sorted, so indexes can be shifted as
            // earlier pages disappear.
            List<int> pages = pagesIn.Distinct().ToList();
            pages.Sort();

            // At least one page must remain, so removing every page is rejected.
            if (pages.Count >= num_pages)
            {
                throw new Exception($"Invalid number of pages for removal ({pages.Count}) from document {id.NativeId} with {num_pages} total pages");
            }
            for (int i = 0; i < pages.Count; ++i)
            {
                int page = pages[i];
                if (page < 0 || page >= num_pages)
                {
                    throw new Exception($"Invalid page index {page} for page removal from document {id.NativeId} with {num_pages} total pages");
                }
            }

            // Each later index drops by one for every earlier removal. For example, {1,3,5}
            // becomes {1,2,3}.
            for (int i = 0; i < pages.Count; ++i)
            {
                for (int j = i + 1; j < pages.Count; ++j)
                {
                    // The list is sorted and distinct, so each later entry is at least as large as
                    // the current one and is reduced by one for each earlier removal.
                    if (pages[j] >= pages[i])
                    {
                        pages[j] -= 1;
                    }
                }
            }

            for (int i = 0; i < pages.Count; ++i)
            {
                int pageIndex = pages[i];
                // num_pages is replaced by the engine's return value after each removal, and the
                // last value becomes the method's result.
                num_pages = PdfiumInterop.RemovePage(id.NativeId, pageIndex);
                if (num_pages < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while removing page {pageIndex} from document {id.NativeId}");
                }
            }

            // With an empty page list the removal loop does not run, and the original page count
            // is logged and returned.
            Logger.Log($"Successfully removed {pages.Count} pages; {num_pages} remaining", ConsoleColor.DarkYellow);
            return num_pages;
        }

        /// <summary>
        /// Sets a page's size to the given width and height. Sizes of zero or less are rejected
        /// before the engine is called.
        /// </summary>
        public void ResizePage(IPdfDocumentId id, int pageIndex, double width, double height)
        {
            if (width <= 0 || height <= 0)
            {
                throw new ArgumentException($"Invalid width ({width}) and/or height ({height}) for resizing a page");
            }

            int result = PdfiumInterop.ResizePage(id.NativeId, pageIndex, width, height);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while resizing page {pageIndex} in document {id.NativeId} to {width}x{height}");
            }
        }

        /// <summary>
        /// Applies one rotation to each listed page, or to every page when pages is null.
        /// </summary>
        public void SetPageRotation(IPdfDocumentId id, IEnumerable<int> pages, PdfPageRotation rotation)
        {
            int pageCount = PdfiumInterop.GetPageCount(id.NativeId);
            if (pageCount < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving page count for document {id.NativeId}");
            }
            if (pages == null)
            {
                pages = Enumerable.Range(0, pageCount); // apply to all pages of the document when the argument is null
            }
            // The whole list is validated before any page is rotated, so an out-of-range index
            // changes nothing.
            if (pages.Any(p => p < 0 || p >= pageCount))
            {
                throw new ArgumentOutOfRangeException("pages", "Invalid page number for setting page rotation");
            }
            foreach (int pageIndex in pages)
            {
                int result = PdfiumInterop.SetPageRotation(id.NativeId, pageIndex, (int)rotation);
                if (result < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while setting rotation for page {pageIndex} in document {id.NativeId}");
                }
            }
        }
        #endregion

        #region Signatures
        /// <summary>
        /// Signs the document with the signature's certificate, embeds the signature on the page,
        /// optionally adds a visible image, and returns the new signature's index.
        /// </summary>
        public int AddSignature(IPdfDocumentId id, PdfSignature signature, int pageIndex, PdfSignaturePermissions perms)
        {
            // These large bound values are passed to the engine unchanged.
            int[] bounds = new int[] { 999999999, 999999999, 999999999, 999999999 };

            System.Security.Cryptography.X509Certificates.X509Certificate2 bouncyKeys = signature.Certificate;
            // The key pair is taken from the certificate's PrivateKey, so the certificate must
            // carry a private key for signing to work.
            Org.BouncyCastle.Crypto.AsymmetricKeyParameter privateKeyParameter = Org.BouncyCastle.Security.DotNetUtilities.GetKeyPair(bouncyKeys.PrivateKey).Private;
            Org.BouncyCastle.X509.X509Certificate bouncyX509Certificate = Org.BouncyCastle.Security.DotNetUtilities.FromX509Certificate(bouncyKeys);
            string subFilterName = "Adobe.PPKMS";
            // The signature bytes are produced in managed code before anything is allocated
            // natively. The sub filter actually used comes back through actualSubFilterName.
            byte[] bouncySignature = PdfSigner.SignWithCertificate(privateKeyParameter, new[] { bouncyX509Certificate }, subFilterName, signature.DigestAlgorithm, out string actualSubFilterName);

            IntPtr nativeSignaturePointer = Marshal.AllocHGlobal(bouncySignature.Length);
            Marshal.Copy(bouncySignature, 0, nativeSignaturePointer, bouncySignature.Length);

            // Four ints need sixteen bytes. The number of bounds is passed to the engine as well.
            IntPtr nativeBoundsPointer = Marshal.AllocHGlobal(4 * bounds.Length);
            Marshal.Copy(bounds, 0, nativeBoundsPointer, bounds.Length);

            // When the signature has no date, the current local time is used.
            string dateTimeAsString = _dateFormatter.GetDateTimeFormatted(signature.SignedDate??DateTime.Now);
            Logger.Log($"Signing document {id.NativeId} with signature {signature.Name} of {bouncySignature.Length} bytes, using sub filter of {actualSubFilterName} ({privateKeyParameter.GetHashCode()})", ConsoleColor.DarkYellow);
            // Both the requested and the actual sub filter names go to the engine along with the
            // signature bytes and the descriptive fields.
            int result = PdfiumInterop.AddSignature(id.NativeId, pageIndex, signature.Name, signature.Location, dateTimeAsString, signature.Reason, signature.ContactInformation, subFilterName, actualSubFilterName, nativeSignaturePointer, bouncySignature.Length, nativeBoundsPointer, bounds.Length, (int)perms);
            Logger.Log($"Document {id.NativeId} signing result: {result}", ConsoleColor.DarkYellow);

            // Both unmanaged buffers are freed before the result is checked, so they are released
            // even when signing fails.
            Marshal.FreeHGlobal(nativeSignaturePointer);
            Marshal.FreeHGlobal(nativeBoundsPointer);

            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while adding signature");
            }


            // The visible image is added only after signing succeeded, and it is attached to the
            // signature index worked out from the engine's count.
            if (signature.VisibleProperties != null)
            {
                Logger.Log($"Adding signature image for document {id.NativeId}", ConsoleColor.DarkYellow);
                double x = signature.VisibleProperties.Bounds.X;
                double y = signature.VisibleProperties.Bounds.Y;
                double width = signature.VisibleProperties.Bounds.Width;
                double height = signature.VisibleProperties.Bounds.Height;
                AddSignatureImage(id, signature.VisibleProperties.Bitmap, signature.VisibleProperties.PageIndex, result - 1, x, y, width, height);
            }

            // The result is the signature count, so the new signature's index is one less. The
            // image step above uses the same index.
            return result - 1; // because it returns the number of existing signatures in this document, not the index of the new signature
        }

        /// <summary>
        /// Draws an image attached to an existing signature. The image is sent as encoded PNG bytes
        /// together with a separate alpha buffer.
        /// </summary>
        public void AddSignatureImage(IPdfDocumentId id, AnyBitmap bitmap, int pageIndex, int signatureIndex, double x, double y, double desiredWidth, double desiredHeight)
        {
            if (bitmap == null)
            {
                throw new ArgumentNullException("bitmap", "Invalid (null) bitmap for drawing images onto a document");
            }
            CropRectangle cropRect = new CropRectangle(0, 0, bitmap.Width, bitmap.Height);

            using (var ms = new System.IO.MemoryStream())
            {
                // The bitmap is sent as PNG, with its alpha channel passed separately.
                bitmap.ExportStream(ms, AnyBitmap.ImageFormat.Png, 100);
                // The PNG is encoded at quality 100 into memory, and its bytes are then copied to
                // unmanaged memory for the native call.
                byte[] pngBytes = ms.ToArray();

                IntPtr pngPtr = Marshal.AllocHGlobal(pngBytes.Length);
                Marshal.Copy(pngBytes, 0, pngPtr, pngBytes.Length);

                // For bitmaps without alpha support, alphaPtr is zero and len is 0, and the engine
                // receives them unchanged.
                ExtractAlphaData(bitmap, out var alphaPtr, out var len);
                int result = PdfiumInterop.AddSignatureImage(id.NativeId, pageIndex, signatureIndex, pngPtr, pngBytes.Length, x, y, bitmap.Width, bitmap.Height, desiredWidth, desiredHeight, 4, 1, alphaPtr, len);
                Marshal.FreeHGlobal(pngPtr);
                // Marshal.FreeHGlobal does nothing for a zero pointer, so this line is fine when
                // no alpha data was extracted.
                Marshal.FreeHGlobal(alphaPtr);

                if (result < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while drawing signature image");
                }
            }
        }
        #endregion


        /// <summary>
        /// Converts the document using the conformance profile resource and an ICC profile. Both
        /// are copied into unmanaged memory for the engine.
        /// </summary>
        public void ConvertToPdfA(IPdfDocumentId id, byte[] iccBytes)
        {
            IntPtr iccPtr = IntPtr.Zero;
            // Without ICC bytes, the bundled ICC profile is used.
            if (iccBytes == null || iccBytes.Length < 1)
            {
                // The bundled ICC profile is read in full into memory, and a buffer of its exact
                // length is allocated for it.
                using (var ms = new MemoryStream())
                {
                    using (var fileStream = ResourcesExtensions.IccProfileStream())
                    {
                        fileStream.CopyTo(ms);
                        iccBytes = ms.ToArray();
                        iccPtr = Marshal.AllocHGlobal(iccBytes.Length);
                    }
                }
            }
            else
            {
                iccPtr = Marshal.AllocHGlobal(iccBytes.Length);
            }
            // Whichever ICC source was used, its bytes are copied into the unmanaged buffer that
            // was sized for them.
            Marshal.Copy(iccBytes, 0, iccPtr, iccBytes.Length);


            using MemoryStream ms1 = new();
            // The conformance profile is read from resources on every call and passed to the
            // engine with its byte length.
            using var prf = ResourcesExtensions.ConformanceProfileStream();
            prf.CopyTo(ms1);
            var prfBytes = ms1.ToArray();
            IntPtr prfPtr = Marshal.AllocHGlobal(prfBytes.Length);
            Marshal.Copy(prfBytes, 0, prfPtr, prfBytes.Length);

            int result = PdfiumInterop.PdfA3Converter(id.NativeId, prfPtr, prfBytes.Length, iccPtr, iccBytes.Length);
            // Both profile buffers are freed before the result is checked, so they are released
            // whether or not the conversion succeeded.
            Marshal.FreeHGlobal(prfPtr);
            Marshal.FreeHGlobal(iccPtr);

            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while converting PDF/A-3A");
            }
        }

        /// <summary>
        /// Sends the bundled conformance profile to the engine's PDF/UA step, using the same load,
        /// copy and free pattern as ConvertToPdfA.
        /// </summary>
        public void ConvertToPdfUA(IPdfDocumentId id)
        {
            using MemoryStream ms1 = new();
            using var prf = ResourcesExtensions.ConformanceProfileStream();
            prf.CopyTo(ms1);
            var prfBytes = ms1.ToArray();
            IntPtr prfPtr = Marshal.AllocHGlobal(prfBytes.Length);
            Marshal.Copy(prfBytes, 0, prfPtr, prfBytes.Length);

            int result = PdfiumInterop.ApplyPdfUACompliance(id.NativeId, prfPtr, prfBytes.Length);
            Marshal.FreeHGlobal(prfPtr);

            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while converting PDF/A-3A");
            }
        }

        /// <summary>
        /// Returns a signature's byte range as ints, read from a native buffer whose length is
        /// given in bytes.
        /// </summary>
        public int[] GetSignatureByteRange(IPdfDocumentId id, int index)
        {
            int length;
            IntPtr bytes;
            length = PdfiumInterop.GetSignatureByteRange(id.NativeId, index, out bytes);
            // Zero is also treated as a failure, so an empty byte range is never returned as an
            // empty array.
            if (length < 1)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving byte range for signature {index} in document {id.NativeId}");
            }
            // The engine reports the length in bytes, so it is divided by four to give the number
            // of ints.
            int[] byteRange = new int[length / 4];
            // For example, 16 bytes give four ints. Integer division drops any remainder bytes.
            Marshal.Copy(bytes, byteRange, 0, length / 4);
            PdfiumInterop.FreeBytes(bytes);
            return byteRange;
        }

        public int GetSignatureCount(IPdfDocumentId id)
        {
            // The count is found by loading every signature in full through GetSignatures and then
            // counting them.
            return GetSignatures(id).Count;
        }

        public List<PdfSignatureVerificationResult> GetVerifiedSignatures(IPdfDocumentId id, byte[] data)
        {
            // The signatures are read from the engine, and their bytes are checked by PdfSigner
            // against the supplied document data.
            var sigs = GetSignatures(id);
            var results = PdfSigner.VerifySignaturesWithBouncy(sigs, data);
            return results;
        }

        public void RemoveSignatures(IPdfDocumentId id)
        {
            // Removes all signatures in one engine call, and only a negative result is reported as
            // an error.
            int result = PdfiumInterop.RemoveSignatures(id.NativeId);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while removing signatures in document {id.NativeId}");
            }
        }
        
        /// <summary>
        /// Reads every signature as sixteen parallel native arrays and turns each entry into a
        /// PdfDocumentSignature with its bytes, bounds, reason, location, contact and date.
        /// </summary>
        internal static List<PdfDocumentSignature> GetSignatures(IPdfDocumentId id)
        {
            var sigs = new List<PdfDocumentSignature>();
            int count;
            IntPtr optionsPtr, signatureSizesPtr, signaturesPtr, boundSizesPtr, boundsPtr, nameSizesPtr, namesPtr, reasonSizesPtr, reasonsPtr, locationSizesPtr, locationsPtr, contactSizesPtr, contactsPtr, dateSizesPtr, datePtr, pageIndexesPtr;
            count = PdfiumInterop.GetSignatures(id.NativeId, out optionsPtr, out signatureSizesPtr, out signaturesPtr, out boundSizesPtr, out boundsPtr, out nameSizesPtr, out namesPtr, out reasonSizesPtr, out reasonsPtr, out locationSizesPtr, out locationsPtr, out contactSizesPtr, out contactsPtr, out dateSizesPtr, out datePtr, out pageIndexesPtr);
            // A negative count is an engine error. Zero returns the empty list before any pointer
            // is read or freed.
            if (count < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving digital signatures");
            }
            else if(count < 1)
            {
                return sigs;
            }

            // The managed arrays are sized by count, and entry i of each array describes signature
            // i.
            int[] options = new int[count];
            int[] signatureSizes = new int[count];
            IntPtr[] signature = new IntPtr[count];
            byte[][] signaturesBytes = new byte[count][];
            int[] boundSizes = new int[count];
            IntPtr[] bounds = new IntPtr[count];
            int[][] numBounds = new int[count][];
            int[] nameSizes = new int[count];
            IntPtr[] names = new IntPtr[count];
            int[] reasonSizes = new int[count];
            IntPtr[] reasons = new IntPtr[count];
            int[] locationSizes = new int[count];
            IntPtr[] locations = new IntPtr[count];
            int[] contactSizes = new int[count];
            IntPtr[] contacts = new IntPtr[count];
            int[] dateSizes = new int[count];
            IntPtr[] dates = new IntPtr[count];
            int[] pageIndexes = new int[count];
            
            Marshal.Copy(optionsPtr, options, 0, count);
            PdfiumInterop.FreeBytes(optionsPtr);
            
            Marshal.Copy(signatureSizesPtr, signatureSizes, 0, count);
            PdfiumInterop.FreeBytes(signatureSizesPtr);

            // The pointer tables are copied and freed first. The per-signature buffers they point
            // to are freed inside the loop below.
            Marshal.Copy(signaturesPtr, signature, 0, count);
            PdfiumInterop.FreeBytes(signaturesPtr);

            Marshal.Copy(boundSizesPtr, boundSizes, 0, count);
            PdfiumInterop.FreeBytes(boundSizesPtr);

            Marshal.Copy(boundsPtr, bounds, 0, count);
            PdfiumInterop.FreeBytes(boundsPtr);

            Marshal.Copy(nameSizesPtr, nameSizes, 0, count);
            PdfiumInterop.FreeBytes(nameSizesPtr);

            Marshal.Copy(namesPtr, names, 0, count);
            PdfiumInterop.FreeBytes(namesPtr);

            Marshal.Copy(reasonSizesPtr, reasonSizes, 0, count);
            PdfiumInterop.FreeBytes(reasonSizesPtr);

            Marshal.Copy(reasonsPtr, reasons, 0, count);
            PdfiumInterop.FreeBytes(reasonsPtr);

            Marshal.Copy(locationSizesPtr, locationSizes, 0, count);
            PdfiumInterop.FreeBytes(locationSizesPtr);

            Marshal.Copy(locationsPtr, locations, 0, count);
            PdfiumInterop.FreeBytes(locationsPtr);

            Marshal.Copy(contactSizesPtr, contactSizes, 0, count);
            PdfiumInterop.FreeBytes(contactSizesPtr);

            Marshal.Copy(contactsPtr, contacts, 0, count);
            PdfiumInterop.FreeBytes(contactsPtr);

            Marshal.Copy(dateSizesPtr, dateSizes, 0, count);
            PdfiumInterop.FreeBytes(dateSizesPtr);

            Marshal.Copy(datePtr, dates, 0, count);
            PdfiumInterop.FreeBytes(datePtr);

            Marshal.Copy(pageIndexesPtr, pageIndexes, 0, count);
            PdfiumInterop.FreeBytes(pageIndexesPtr);

            for (int i = 0; i < count; ++i)
            {
                // The signature bytes are copied using their own size entry, so the signatures can
                // differ in length.
                signaturesBytes[i] = new byte[signatureSizes[i]];
                Marshal.Copy(signature[i], signaturesBytes[i], 0, signatureSizes[i]);
                PdfiumInterop.FreeBytes(signature[i]);

                // Each signature has its own number of bound ints, taken from boundSizes.
                numBounds[i] = new int[boundSizes[i]];
                Marshal.Copy(bounds[i], numBounds[i], 0, boundSizes[i]);
                PdfiumInterop.FreeBytes(bounds[i]);

                // The name is read only so that its buffer can be freed. The value is not stored.
                StringMarshaler.PointerToString(names[i], nameSizes[i]);
                PdfiumInterop.FreeBytes(names[i]);

                // Reason, location, contact and date are converted with their explicit lengths,
                // and each buffer is freed straight away.
                string reason = StringMarshaler.PointerToString(reasons[i], reasonSizes[i]);
                PdfiumInterop.FreeBytes(reasons[i]);

                string location = StringMarshaler.PointerToString(locations[i], locationSizes[i]);
                PdfiumInterop.FreeBytes(locations[i]);

                string contact = StringMarshaler.PointerToString(contacts[i], contactSizes[i]);
                PdfiumInterop.FreeBytes(contacts[i]);

                string dateStr = StringMarshaler.PointerToString(dates[i], dateSizes[i]);
                PdfiumInterop.FreeBytes(dates[i]);

                PdfDocumentSignature sig = new PdfDocumentSignature(signaturesBytes[i]);
                // A blank or whitespace-only date string leaves SignedDate unset.
                if (!string.IsNullOrWhiteSpace(dateStr))
                {
                    DateFormatter df = new DateFormatter();
                    // Parsed signing dates are converted to local time.
                    sig.SignedDate = df.GetDateTimeFromDateTimeString(dateStr).ToLocalTime();
                }

                // Bounds, reason, location and contact are set on every signature, whether or not
                // it has a date.
                sig.Bounds = numBounds[i];
                sig.Reason = reason;
                sig.Location = location;
                sig.ContactInformation = contact;
                sigs.Add(sig);
            }
            return sigs;
        }

        /// <summary>
        /// Bitmaps with no alpha support give a zero pointer and a length of zero.
        /// </summary>
        internal static void ExtractAlphaData(AnyBitmap bitmap, out IntPtr firstPixelAlphaData, out int alphaDataLength)
        {
            // The pointer is set to zero first, so it is already zero when the catch below runs.
            firstPixelAlphaData = IntPtr.Zero;
            try
            {
                // AnyBitmap.ExtractAlphaData produces the alpha bytes. A NotSupportedException
                // from it is the case this method handles.
                var alphaBytes = bitmap.ExtractAlphaData();
                alphaDataLength = alphaBytes.Length;
                // The caller owns this unmanaged copy and must release it with
                // Marshal.FreeHGlobal, as AddSignatureImage does.
                firstPixelAlphaData = Marshal.AllocHGlobal(alphaBytes.Length);
                Marshal.Copy(alphaBytes, 0, firstPixelAlphaData, alphaBytes.Length);
            }
            catch (NotSupportedException)
            {
                // Only the length needs setting here, because the pointer is still zero from
                // before the try block.
                alphaDataLength = 0;
            }

        }
    }

}

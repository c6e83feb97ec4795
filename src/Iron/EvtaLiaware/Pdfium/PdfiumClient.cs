using EvtaLiaware.Drawing;
using EvtaLiaware.Exceptions;
using EvtaLiaware.Pdfium.Capabilities;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;

namespace EvtaLiaware.Pdfium
{
    /// <summary>
    /// Provides a wrapper for unmanaged methods exposed by the native Pdfium PDF framework
    /// </summary>
    internal class PdfiumClient : IDisposable,IOpenDocument
    {
        #region "Fields"
        /// <summary>
        /// This flag is static and is guarded by the job-result mutex, so only the first instance
        /// initializes the native engine. Dispose clears it so that a later instance would
        /// initialize the engine again.
        /// </summary>
        private static bool _initialized = false;
        private bool _disposed;
        #endregion

        #region "Properties"
        /// <summary>
        /// The single shared client is created lazily on first access, so deployment of the native
        /// libraries and engine initialization happen once per process, and only when the client is
        /// first used.
        /// </summary>
        private static readonly Lazy<PdfiumClient> _instance = new Lazy<PdfiumClient>(PdfiumClient.Create);
        public static PdfiumClient Instance
        {
            get { return _instance?.Value; }
        }
        #endregion

        /// <summary>
        /// The native libraries must be deployed before the constructor runs, because the
        /// constructor immediately calls into the native engine.
        /// </summary>
        internal static PdfiumClient Create()
        {
            // NOTE: We first need to deploy the Pdfium library components
            //       using the DeploymentEngine, as by time we call any
            //       Pdfium API method, the libraries need to be already
            //       initialized and loaded
            EvtaLiaware.Deployment.DeploymentEngine.Deploy<PdfiumDeployment>(PdfiumDeployment.DeploymentDirectory, false);

            return new PdfiumClient();
        }

        /// <summary>
        /// The delegate is held in a static field so the garbage collector keeps it alive while
        /// native code holds the callback pointer registered with SetLogEvent.
        /// </summary>
        private static StringDelegate _eventLog = null;

        #region Constructors
        protected PdfiumClient()
        {
            PdfiumClientInit();
        }

        /// <summary>
        /// The finalizer calls Dispose, which is why Dispose swallows and logs shutdown errors
        /// instead of letting them escape.
        /// </summary>
        ~PdfiumClient()
        {
            Dispose();
        }
        #endregion

        #region Disposal
        /// <summary>
        /// Dispose is idempotent. The native shutdown runs only once per instance, and any failure
        /// during it is logged rather than thrown.
        /// </summary>
        public virtual void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            try
            {
                Logger.Log("Cleaning-up Pdfium client", ConsoleColor.DarkYellow);

                var success = PdfiumInterop.Shutdown() != 0;

                if (!success)
                {
                    RetrieveNativeErrorAndThrow("Error while shutting-down Pdfium");
                }
            }
            catch (Exception ex)
            {
                // NOTE: We do not want any errors to be thrown from
                //       the finalizer methods of the project
                Logger.Log("Warning! Error ignored while shutting down Pdfium", ex, ConsoleColor.DarkRed);
            }

            // The native log callback is cleared even when shutdown failed, so native code stops
            // calling into the managed delegate.
            PdfiumInterop.SetLogEvent(null);

            _disposed = true;
            // This resets the shared static flag, so any later client re-runs native
            // initialization.
            _initialized = false;
        }
        #endregion

        /// <summary>
        /// Initializes the PDFium Pdf client
        /// </summary>
        /// <exception cref="ApplicationException">Thrown when the method fails to initialize the Pdfium Pdf client using the client implementation specified by the constructor parameters specified</exception>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void PdfiumClientInit()
        {
            // Initialization is serialized on the job-result mutex, so concurrent constructors
            // cannot initialize the engine twice or create two result collections.
            lock (JobResultCollectionHolder.Mutex)
            {
                if (_initialized)
                {
                    return;
                }

                _eventLog = OnLog;
                PdfiumInterop.SetLogEvent(_eventLog);
                // The job result collection is created only once and then reused across
                // initializations, because its pointer lives in a shared holder.
                if (JobResultCollectionHolder.Pointer == IntPtr.Zero) PdfiumInterop.CreateJobResultCollection(out JobResultCollectionHolder.Pointer);

                // NOTE: We need to pass the log file path to the native Pdfium
                //       wrapper layer, so we ensure that native logging is
                //       enabled when it is needed
                var success = PdfiumInterop.InitializePdfEngine(
                    JobResultCollectionHolder.Pointer,
                    ((int)Logger.LoggingMode == 0 ? "" : Logger.LogFilePath)
                ) != 0;

                if (!success)
                {
                    RetrieveNativeErrorAndThrow("Error while initializing Pdfium");
                }

                // The flag is set only after initialization succeeded, so a failed attempt throws
                // and a later construction tries again.
                _initialized = true;

                Logger.Log("Successfully initialized local pdf client", ConsoleColor.DarkYellow);

            }

        }


        /// <summary>
        /// Adds an attachment
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="name">Name of the attachment</param>
        /// <returns></returns>
        public int AddAttachment(int id, string name)
        {
            var pdfium_Response = PdfiumInterop.AddAttachment(id, name);
            if (pdfium_Response < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while adding new attachment '{name}'");
            }

            return pdfium_Response;
        }

        /// <summary>
        /// Adds a link to the bottom of each PDF page
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="name">Name of the link</param>
        /// <param name="url">The URL that the link will point to</param>
        /// <param name="pageIndex">0-based index for the page onto which this link should be added. Page 0 is the first page - 1 is the last page</param>
        /// <param name="x">X coordinate from left of page</param>
        /// <param name="y">Y coordinate from bottom of page</param>
        /// <param name="width">Optional width of the link. Defaults to 100px</param>
        /// <param name="height">Optional height of the link. Defaults to 20px</param>
        public void AddLinkAnnotation(int id, string name, string url, int pageIndex, int x, int y, int width = 100, int height = 20)
        {
            var pdfium_Response = PdfiumInterop.AddLinkAnnotation(id, pageIndex, name, url, x, y, width, height);
            if (pdfium_Response < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while adding link annotation");
            }
        }

        /// <summary>
        /// Retrieves a document's saved revision count
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <returns>Count of revisions</returns>
        public int GetRevisionCount(int id)
        {
            var pdfium_Response = PdfiumInterop.GetRevisionCount(id);
            // A document always has at least one revision, so a result of zero is treated as a
            // failure along with negative values.
            if (pdfium_Response < 1)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving revision count for document {id}");
            }

            return pdfium_Response;
        }

        /// <summary>
        /// Retrieves a revision of a document
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="index">Index of the revision requested</param>
        /// <returns></returns>
        public byte[] GetRevision(int id, int index)
        {
            var length = PdfiumInterop.GetRevision(id, index, out IntPtr data);
            // A zero-length revision is treated as an error, so an empty buffer is never returned.
            if (length < 1)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving revision {index} of document {id}");
            }

            var revision = new byte[length];

            Marshal.Copy(data, revision, 0, length);

            // The buffer was allocated by the native layer and must be released through its own
            // free function, after the managed copy has been made.
            PdfiumInterop.FreeBytes(data, 1);

            return revision;
        }

        /// <summary>
        /// Applies the contents of the source PDF onto all pages of the destination PDF
        /// </summary>
        /// <param name="destId">ID of the destination PDF</param>
        /// <param name="layermode"></param>
        /// <param name="toPageIndexes">Optional. Destination page indices, between 0 and PageCount-1.
        ///                             If null, it will be set to 0 ... PageCount-1</param>
        /// <param name="srcId">ID of the source document</param>
        public void AddLayersFromAnotherPdfAllPages(int destId, LayerMode layermode, IEnumerable<int> toPageIndexes, int srcId)
        {
            // When no page list is given, every page of the destination document is targeted.
            if (toPageIndexes == null)
            {
                var pageCount = PdfiumInterop.GetPageCount(destId);

                if (pageCount < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while retrieving page count for document {destId}");
                }

                toPageIndexes = Enumerable.Range(0, pageCount);
            }

            // Each destination page i is paired with source page i, so the source document needs
            // at least as many pages as the highest destination index.
            foreach (var i in toPageIndexes)
            {
                int pdfium_Response;
                switch (layermode)
                {
                    case LayerMode.Foreground:
                        pdfium_Response = PdfiumInterop.MergePageObjectsAppend(srcId, i, destId, i, 1);
                        break;
                    case LayerMode.Background:
                        pdfium_Response = PdfiumInterop.MergePageObjectsPrepend(srcId, i, destId, i, 1);
                        break;
                    default:
                        throw new Exception("Invalid LayerMode: " + layermode);
                }

                if (pdfium_Response < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while merging two pdf documents");
                }
            }
        }

        /// <summary>
        /// Applies the contents of the source PDF onto pages of the destination PDF
        /// </summary>
        /// <param name="destId">ID of the destination PDF</param>
        /// <param name="layermode"></param>
        /// <param name="toPageIndexes">Optional. Destination page indices, between 0 and PageCount-1.
        ///                             If null, it will be set to 0 ... PageCount-1</param>
        /// <param name="srcId">ID of the source document</param>
        /// <param name="backgroundPdfPageIndex">The index of the page with which we will stamp.</param>
        /// if it == 0, the first page will stamp on all specified toPageIndexes in destId PDF, same as above!
        public void AddLayersFromAnotherPdf(int destId, LayerMode layermode, IEnumerable<int> toPageIndexes, int srcId, int backgroundPdfPageIndex = 0)
        {
            if (toPageIndexes == null)
            {
                var pageCount = PdfiumInterop.GetPageCount(destId);

                if (pageCount < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while retrieving page count for document {destId}");
                }

                toPageIndexes = Enumerable.Range(0, pageCount);
            }

            foreach (var i in toPageIndexes)
            {
                int pdfium_Response;
                switch (layermode)
                {
                    case LayerMode.Foreground:
                        // Every destination page is stamped with the same single source page,
                        // chosen by backgroundPdfPageIndex.
                        pdfium_Response = PdfiumInterop.MergePageObjectsAppend(srcId, backgroundPdfPageIndex, destId, i, 1);
                        break;
                    case LayerMode.Background:
                        pdfium_Response = PdfiumInterop.MergePageObjectsPrepend(srcId, backgroundPdfPageIndex, destId, i, 1);
                        break;
                    default:
                        throw new Exception("Invalid LayerMode: " + layermode);
                }

                if (pdfium_Response < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while merging two pdf documents");
                }
            }
        }

        /// <summary>
        /// Compresses the images in a document by re-sampling and then
        /// compressing them
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="quality">Any JPEG-style considerations.  For non-JPEG images, this may be expanded to allow non JPEG-based compression in the future</param>
        /// <param name="useVisible"></param>
        public void CompressImages(int id, int quality, bool useVisible)
        {
            var pdfium_Response = PdfiumInterop.CompressImages(id, quality, useVisible ? 1 : 0);
            if (pdfium_Response < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while compressing images for document {id}");
            }
        }

        /// <summary>
        /// Copies the specified pages into a new document
        /// </summary>
        /// <param name="srcId">ID of the source document from where to copy the pages from</param>
        /// <param name="pageIndexes">Indexes of the pages which should be copied from the source to the new document</param>
        /// <returns>ID of the new document holding the copied pages</returns>
        public int CopyPages(int srcId, IEnumerable<int> pageIndexes)
        {
            // The enumerable is enumerated several times here, so a lazy sequence must yield the
            // same items each time for the buffer size and the copied data to match.
            var pagesToCopy = Marshal.AllocHGlobal(sizeof(int) * pageIndexes.Count());
            Marshal.Copy(pageIndexes.ToArray(), 0, pagesToCopy, pageIndexes.Count());
            var pdfium_Response = PdfiumInterop.CopyDocumentPages(srcId, pagesToCopy, pageIndexes.Count());
            // The unmanaged index buffer is freed before the result is checked, so it is released
            // on the error path too.
            Marshal.FreeHGlobal(pagesToCopy);
            if (pdfium_Response < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while copying pages from document {srcId} to a new document");
            }

            return pdfium_Response;
        }


        /// <summary>
        /// Closes an opened Pdfium document, subject to reference counting
        /// </summary>
        /// <param name="id">ID of the document</param>
        public void CloseDocument(int id)
        {
            var pdfium_Response = PdfiumInterop.CloseDocument(id);
            if (pdfium_Response < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while closing document {id}");
            }

            // Closing decrements a native reference count, and the document is released only when
            // the returned count reaches zero.
            Logger.Log($"Document {id} has {pdfium_Response} references remaining", ConsoleColor.DarkYellow);
        }

        /// <summary>
        /// Draws an image onto the specified page of an opened document
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="bitmap">The bitmap that should be drawn onto the page</param>
        /// <param name="pageIndex">Page on which the image should be drawn</param>
        /// <param name="x">X coordinate from left of page for positioning the top-left of the image</param>
        /// <param name="y">Y coordinate from bottom of page for positioning the top-left of the image</param>
        /// <param name="desiredWidth">The desired width of the image</param>
        /// <param name="desiredHeight">The desired height of the image</param>
        /// <param name="format">Optional. Defaults to Format32bppArgb</param>
        public void DrawImage(int id, AnyBitmap bitmap, int pageIndex, double x, double y, 
            double desiredWidth, double desiredHeight, PixelFormat format = PixelFormat.Format32bppArgb)
        {
            if (bitmap == null)
            {
                throw new ArgumentNullException("bitmap", "Invalid (null) bitmap for drawing images onto a document");
            }

            // NOTE: Before we draw the watermarks onto all pages, we first need to save the source image
            //       pixel buffer so that we can pass it to the native layer. This can be achieved using
            //       .NET class unmanaged memory allocator to create an unmanaged pixel array, then passing
            //       the unmanaged object pointer to the native layer
            var img = ((Image<Rgba32>)bitmap);
            var scan0 = Scan0(img);

            // The value passed as stride is the total byte size of the pixel buffer, that is, the
            // row stride times the height. Example: a 10x5 RGBA32 image has a stride of 40, giving
            // 200.
            var stride = Math.Abs(Stride(img)) * img.Height;
            int bpp;
            // bpp is the byte count given to the native layer: 3 for Format32bppRgb and 4 for
            // Format32bppArgb. Both share the same 4-byte RGBA buffer produced by Scan0.
            switch (format)
            {
                case PixelFormat.Format32bppRgb:
                    bpp = 3;
                    break;
                case PixelFormat.Format32bppArgb:
                    bpp = 4;
                    break;
                default:
                    throw new ArgumentException("Currently only Format32bppArgb and Format32bppRgb formats are supported");
            }

            var pdfium_Response = PdfiumInterop.DrawImage(
                id, pageIndex, scan0, stride, x, y, 
                bitmap.Width, bitmap.Height, 
                desiredWidth, desiredHeight,
                bpp
            );

            // The pixel buffer is freed before the error check, so it is released even when
            // drawing fails.
            Marshal.FreeHGlobal(scan0);

            if (pdfium_Response < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while drawing image");
            }
        }
        public void DrawImages(int id, AnyBitmap bitmap,
            List<int> pageIndices, List<double> xs, List<double> ys,
            List<double> desiredWidths, List<double> desiredHeights, 
            PixelFormat format = PixelFormat.Format32bppArgb)
        {
            if (bitmap == null)
            {
                throw new ArgumentNullException("bitmap", "Invalid (null) bitmap for drawing images onto a document");
            }

            // The five lists are parallel arrays indexed by image placement, so their lengths must
            // match before being copied to unmanaged memory.
            if (pageIndices.Count != xs.Count ||
                pageIndices.Count != ys.Count ||
                pageIndices.Count != desiredWidths.Count ||
                pageIndices.Count != desiredHeights.Count)
            {
                throw new ArgumentException("Error while drawing images onto document: all list parameters must contain the same number of elements");
            }

            // NOTE: Before we draw the watermarks onto all pages, we first need to save the source image
            //       pixel buffer so that we can pass it to the native layer. This can be achieved using
            //       .NET class unmanaged memory allocator to create an unmanaged pixel array, then passing
            //       the unmanaged object pointer to the native layer
            var img = ((Image<Rgba32>)bitmap);
            var scan0 = Scan0(img);
            
            // number of bytes per pixel (4 bytes for 32-bit RGBA bitmaps)
            int bpp;
            switch (format)
            {
                case PixelFormat.Format32bppRgb:
                    bpp = 3;
                    break;
                case PixelFormat.Format32bppArgb:
                    bpp = 4;
                    break;
                default:
                    throw new ArgumentException("Currently only Format32bppArgb and Format32bppRgb formats are supported");
            }
            var stride = Math.Abs(Stride(img)) * img.Height;

            // Sizes are fixed element widths: 4 bytes for each int page index and 8 bytes for each
            // double.
            var unmanagedPageIndices = Marshal.AllocHGlobal(pageIndices.Count * 4);
            Marshal.Copy(pageIndices.ToArray(), 0, unmanagedPageIndices, pageIndices.Count);
            var unmanagedXs = Marshal.AllocHGlobal(xs.Count * 8);
            Marshal.Copy(xs.ToArray(), 0, unmanagedXs, xs.Count);
            var unmanagedYs = Marshal.AllocHGlobal(ys.Count * 8);
            Marshal.Copy(ys.ToArray(), 0, unmanagedYs, ys.Count);
            var unmanagedDesiredWidths = Marshal.AllocHGlobal(desiredWidths.Count * 8);
            Marshal.Copy(desiredWidths.ToArray(), 0, unmanagedDesiredWidths, desiredWidths.Count);
            var unmanagedDesiredHeights = Marshal.AllocHGlobal(desiredHeights.Count * 8);
            Marshal.Copy(desiredHeights.ToArray(), 0, unmanagedDesiredHeights, desiredHeights.Count);

            var pdfium_Response = PdfiumInterop.DrawImages(
                id, desiredWidths.Count,
                unmanagedPageIndices, scan0, stride,
                unmanagedXs, unmanagedYs,
                bitmap.Width, bitmap.Height,
                unmanagedDesiredWidths, unmanagedDesiredHeights, bpp
            );

            // All unmanaged buffers are freed before the response is checked, so none leak when
            // the native call reports an error. An exception thrown before this point would still
            // leak them.
            Marshal.FreeHGlobal(unmanagedPageIndices);
            Marshal.FreeHGlobal(unmanagedXs);
            Marshal.FreeHGlobal(unmanagedYs);
            Marshal.FreeHGlobal(unmanagedDesiredWidths);
            Marshal.FreeHGlobal(unmanagedDesiredHeights);
            Marshal.FreeHGlobal(scan0);

            if (pdfium_Response < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while drawing images");
            }
        }


        /// <summary>
        /// Flattens one or more pages of an loaded Pdf document
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="pages">Indices of the pages i.e. new[] { 0, 1, 2, 3... }</param>
        /// <param name="style">Specifying forms and or annotations flatten style</param>
        /// <returns></returns>
        public List<PdfFlattenResults> FlattenPages(int id, IEnumerable<int> pages, PdfFlattenStyles style)
        {
            var result = new List<PdfFlattenResults>();
            foreach (var page in pages)
            {
                var pdfium_Response = PdfiumInterop.FlattenPage(id, page, (int)style);
                if (pdfium_Response < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while flattening page {page} of document {id}");
                }

                // The native result code is mapped straight onto the flatten results enum, one
                // entry per requested page, in the same order.
                result.Add((PdfFlattenResults)pdfium_Response);
            }

            return result;
        }

        /// <summary>
        /// Retrieves the total number of annotations for the specified page of a document
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="index">Index of the page for which to retrieve the details</param>
        /// <returns>The total amount of annotations on the page</returns>
        public int GetAnnotationCount(int id, int index)
        {
            var pdfium_Response = PdfiumInterop.GetAnnotationCount(id, index);
            if (pdfium_Response < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while annotation count for document {id}");
            }

            return pdfium_Response;
        }

        /// <summary>
        /// Retrieves the total amount of attachments for a document
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <returns>The total amount of attachments for a document</returns>
        public int GetAttachmentCount(int id)
        {
            var pdfium_Response = PdfiumInterop.GetAttachmentCount(id);
            if (pdfium_Response < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while attachment count for document {id}");
            }

            return pdfium_Response;
        }

        /// <summary>
        /// Retrieves the data for the specified attachment from the given document by its index
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="index">Index of the attachment</param>
        /// <returns></returns>
        public byte[] GetAttachmentData(int id, int index)
        {
            // Unlike GetRevision, a zero-length attachment is accepted and yields an empty array.
            var length = PdfiumInterop.GetAttachmentData(id, index, out IntPtr data);
            if (length < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving data for attachment {index}");
            }

            var attachment = new byte[length];

            Marshal.Copy(data, attachment, 0, length);

            PdfiumInterop.FreeBytes(data, 1);

            return attachment;
        }

        ///<summary>
        /// Retrieves the name for the specified attachment from the given document by its index
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="index">Index of the attachment</param>
        /// <returns></returns>
        public string GetAttachmentName(int id, int index)
        {
            var length = PdfiumInterop.GetAttachmentName(id, index, out IntPtr unmanagedData);
            if (length < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving name for attachment {index}");
            }

            var attachmentName = StringMarshaler.PointerToString(unmanagedData, length);

            PdfiumInterop.FreeBytes(unmanagedData, 1);

            return attachmentName;
        }

        /// <summary>
        /// Extracts the latest the bytes of a loaded pdf document
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="incremental">Whether or not to extract all Pdf document revisions</param>
        /// <returns>Bytes of a Pdf document allocated in the heap of the managed layer</returns>
        public byte[] GetBytes(int id, bool incremental)
        {
            var bytesOut = IntPtr.Zero;
            var pdfium_Response = PdfiumInterop.GetDocumentBytes(id, out bytesOut, incremental ? 1 : 0);
            if (pdfium_Response < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving bytes for document {id}");
            }

            // NOTE: The byte buffer the pointer points to is allocated on the
            //       native heap, so we need to marshal it to a managed byte
            //       array using Marshal.Copy() and then deallocate it using
            //       the PDFium deallocation method (provided as interop export)
            var tmpArr = new byte[pdfium_Response];

            Marshal.Copy(bytesOut, tmpArr, 0, pdfium_Response);

            PdfiumInterop.FreeBytes(bytesOut, 1);

            return tmpArr;
        }

        /// <summary>
        /// Retrieves the options for a combo box form field annotation
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="pageIndex">Zero-based index for the page in the document</param>
        /// <param name="annotationIndex">Zero-based index for the annotation on the page</param>
        /// <returns>Array of strings with the options</returns>
        public string[] GetComboBoxFieldOptions(int id, int pageIndex, int annotationIndex)
        {
            // The option count is not checked for errors. A negative count would make the array
            // allocation throw.
            var count = PdfiumInterop.GetFormFieldValueOptionsCount(id, pageIndex, annotationIndex);

            var result = new string[count];
            for (int i = 0; i < count; i++)
            {
                var pdfium_Response = PdfiumInterop.GetFormFieldValueOption(
                    id, pageIndex, annotationIndex, i, out IntPtr data
                );

                if (pdfium_Response < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while retrieving option {i} for form field {annotationIndex} on page {pageIndex} in document {id}");
                }
                else if (pdfium_Response > 0)
                {
                    result[i] = StringMarshaler.PointerToString(data, pdfium_Response);
                    PdfiumInterop.FreeBytes(data, 1);
                }
                else
                {
                    result[i] = "";
                }
            }

            return result;
        }

        /// <summary>
        /// Retrieves the selected value for a combo box form field annotation
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="pageIndex">Zero-based index for the page in the document</param>
        /// <param name="annotationIndex">Zero-based index for the annotation on the page</param>
        /// <returns>-1 if the field metadata is not found or if the field has no selected value</returns>
        public int GetComboBoxSelectedIndex(int id, int pageIndex, int annotationIndex)
        {
            // Matching ignores case and surrounding whitespace on both sides. The first option
            // that matches wins, and -1 is returned when none does.
            var options = GetComboBoxFieldOptions(id, pageIndex, annotationIndex).Select(o => o.ToLower().Trim()).ToList();
            var selectedValue = GetFormFieldValue(id, pageIndex, annotationIndex).ToLower().Trim();

            var selectedIndex = options.FindIndex(o => o == selectedValue);

            return selectedIndex;
        }

        /// <summary>
        /// Retrieves the read-only flag for the specified form field annotation
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="pageIndex">Zero-based index for the page in the document</param>
        /// <param name="annotationIndex">Zero-based index for the annotation on the page</param>
        /// <returns>True if the field is read-only</returns>
        public bool GetFormFieldIsReadOnly(int id, int pageIndex, int annotationIndex)
        {
            var flags = PdfiumInterop.GetFormFieldFlags(id, pageIndex, annotationIndex);

            if (flags < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving flags for annotation {annotationIndex} on page {pageIndex} in document {id}");
            }

            // NOTE: Managed fields can have several flags at one time, so we're checking for presence
            //       rather than equality - eg. (result & value) != 0       instead of      result == value
            var readOnly = (flags & 1) != 0;

            return readOnly;
        }

        /// <summary>
        /// Retrieves the value for the specified form field annotation
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="pageIndex">Zero-based index for the page in the document</param>
        /// <param name="annotationIndex">Zero-based index for the annotation on the page</param>
        /// <returns>Empty string if there is no annotation at that position or if the annotation isn't a form field</returns>
        public string GetFormFieldValue(int id, int pageIndex, int annotationIndex)
        {
            var length = PdfiumInterop.GetFormFieldValue(id, pageIndex, annotationIndex, out IntPtr unmanagedData);

            var result = "";

            // Native memory is freed only when the length is positive. A zero length returns an
            // empty string without a free.
            if (length < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving value for form field {annotationIndex} on page {pageIndex} in document {id}");
            }
            else if (length > 0)
            {
                result = StringMarshaler.PointerToString(unmanagedData, length);

                PdfiumInterop.FreeBytes(unmanagedData, 1);
            }

            return result;
        }

        /// <summary>
        /// Retrieve metadata in a Pdf document
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="name">Metadata property key</param>
        /// <returns>The value of the property</returns>
        public string GetMetadata(int id, string name)
        {
            var length = PdfiumInterop.GetMetadataProperty(id, name, out IntPtr unmanagedData);

            var result = "";

            if (length < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving value of metadata property {name} in document {id}");
            }
            else if (length > 0)
            {
                result = StringMarshaler.PointerToString(unmanagedData, length);

                PdfiumInterop.FreeBytes(unmanagedData, 1);
            }

            return result;
        }

        /// <summary>
        /// Retrieves the number of pages in a Pdf document
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <returns>Number of pages in the document</returns>
        public int GetPageCount(int id)
        {
            var pdfium_Response = PdfiumInterop.GetPageCount(id);
            if (pdfium_Response < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving page count of document {id}");
            }

            return pdfium_Response;
        }

        /// <summary>
        /// Extracts all the text data in a Pdf document
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="pages">Optional. The page indices, between 0 and PageCount-1. 
        ///                     If null, the program will extract text from all pages.</param>
        /// <returns>All text data in the document</returns>
        public string GetPageText(int id, IEnumerable<int> pages)
        {
            if (pages == null)
            {
                var pageCount = PdfiumInterop.GetPageCount(id);

                if (pageCount < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while retrieving page count for document {id}");
                }

                pages = Enumerable.Range(0, pageCount);
            }

            var resultSb = new StringBuilder();

            // Pages are joined by four newlines so their text stays separable. The separator comes
            // only between pages, and each page's text is trimmed first.
            var separator = "\n\n\n\n";
            var separatorIndex = 0;

            foreach (var page in pages)
            {
                // The text length is used only as an error check. The text itself comes from the
                // following call.
                var length = PdfiumInterop.GetPageTextLength(id, page);

                if (length < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while retrieving text length for page {page} in document {id}");
                }

                var rh__data = IntPtr.Zero;
                var responseHandler = PdfiumInterop.GetPageText(id, page, out rh__data);

                var txt = "";

                if (responseHandler < 0) //response as a numeric error code
                {
                    RetrieveNativeErrorAndThrow($"Error while retrieving text for page {page} in document {id}");
                }
                else if (responseHandler > 0)
                {
                    txt = StringMarshaler.PointerToString(rh__data, responseHandler);
                    PdfiumInterop.FreeBytes(rh__data, 1);
                }


                if (separatorIndex++ > 0)
                {
                    resultSb.Append(separator);
                }
                resultSb.Append(txt.Trim());
            }

            return resultSb.ToString().Trim();
        }


        /// <summary>
        /// Extracts all the images from a Pdf document
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="pages">The page indices, between 0 and PageCount-1.</param>
        /// <param name="options"></param>
        /// <returns>The raw bytes of every extracted image</returns>
        public List<byte[]> GetRawPageImages(int id, IEnumerable<int> pages, PdfImageExtractionOptions options)
        {
            var result = new List<byte[]>();
            foreach (var page in pages)
            {
                var imageCount = PdfiumInterop.GetPageImageCount(id, page);
                for (var image = 0; image < imageCount; image++)
                {
                    IntPtr inPtr = IntPtr.Zero;
                    var size = PdfiumInterop.GetPageImage(id, page, image, (int)options, out inPtr);
                    // A size below 1 normally throws. Only images whose native message contains
                    // "unsupported bpp value" are skipped, and any other error is rethrown.
                    if (size < 1)
                    {
                        try
                        {
                            RetrieveNativeErrorAndThrow($"Error while retrieving image {image} on page {page} in document {id}");
                        }
                        catch (Exception ex)
                        {
                            // Known unsupported image that we should ignore
                            var known = "unsupported bpp value";
                            var message = ex.Message;
                            if (message.ToLower().Contains(known))
                            {
                                Logger.Log($"Warning! Skipping extraction of unsupported image {image} on page {page} in document {id}", ConsoleColor.DarkYellow);
                                continue;
                            }
                            // "throw ex" resets the stack trace to this line, so the native call
                            // site is lost from the trace.
                            throw ex;
                        }
                    }

                    var buffer = new byte[size];

                    Marshal.Copy(inPtr, buffer, 0, size);

                    PdfiumInterop.FreeBytes(inPtr, 1);
                    inPtr = IntPtr.Zero;

                    result.Add(buffer);
                }
            }

            return result;
        }

        public List<AnyBitmap> GetPageImages(int id, IEnumerable<int> pages, PdfImageExtractionOptions options)
        {
            var result = new List<AnyBitmap>();
            foreach (var page in pages)
            {
                var imageCount = PdfiumInterop.GetPageImageCount(id, page);
                for (var image = 0; image < imageCount; image++)
                {
                    var size = PdfiumInterop.GetPageImage(id, page, image, (int)options, out IntPtr inPtr);
                    // Unlike GetRawPageImages, every failed image here is logged and skipped
                    // rather than thrown, so the returned list can be shorter than the image
                    // count.
                    if (size < 1)
                    {
                        try
                        {
                            RetrieveNativeErrorAndThrow($"Error while retrieving image {image} on page {page} in document {id}");
                        }
                        catch (Exception ex)
                        {
                            // Known unsupported image that we should ignore
                            var known = "unsupported bpp value";
                            var message = ex.Message;
                            if (message.ToLower().Contains(known))
                            {
                                Logger.Log($"Warning! Skipping extraction of unsupported image {image} on page {page} in document {id}", ConsoleColor.DarkYellow);
                                continue;

                            }
                            Logger.Log($"Warning! Error while extracting image {image} on page {page} in document {id}: '{ex.Message}'", ex, ConsoleColor.DarkRed);
                            continue;
                        }
                    }


                    var buffer = new byte[size];

                    Marshal.Copy(inPtr, buffer, 0, size);

                    PdfiumInterop.FreeBytes(inPtr, 1);

                    var ms = new MemoryStream(buffer);
                    // The stream wraps the managed copy, so the native buffer can be freed before
                    // decoding.
                    var bmp = AnyBitmap.FromStream(ms);

                    result.Add(bmp);
                }
            }

            return result;
        }

        /// <summary>
        /// Retrieves a specified PDF page rotation, updates in real time based on render flags
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="pageIndex">The page index, between 0 and PageCount-1.</param>
        /// <returns>Page rotation enum</returns>
        public PdfPageRotation GetPageRotation(int id, int pageIndex)
        {
            // The native result is cast without an error check, so a negative error code becomes
            // an undefined rotation value.
            var pdfium_Response = PdfiumInterop.GetPageRotation(id, pageIndex);

            return (PdfPageRotation)pdfium_Response;
        }

        /// <summary>
        /// Returns the size, rotation and absoluteIndex of the requested pages in the current loaded Pdf document
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <returns>An list of pages and their properties in the current loaded Pdf document</returns>
        public List<PdfPage> GetPageInfo(int id)
        {
            var result = new List<PdfPage>();

            var pageCount = GetPageCount(id);

            for (int pageIndex = 0; pageIndex < pageCount; pageIndex++)
            {
                double W1 = 0.0;
                double H1 = 0.0;
                double W2 = 0.0;
                double H2 = 0.0;
                // The four outputs are mapped to page edges by position. Width comes from the
                // first two, and height from the last two.
                var pdfium_Response = PdfiumInterop.GetPageBounds(id, pageIndex, ref W1, ref H1, ref W2, ref H2);
                if (pdfium_Response < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while retrieving bounds for page {pageIndex} of document {id}");
                }

                var rotation = GetPageRotation(id, pageIndex);

                // Abs makes the dimensions independent of the order in which the native side
                // returns opposite edges.
                var height = Math.Abs(W2 - H2);
                var width = Math.Abs(H1 - W1);

                // The PdfPage constructor takes height first, then width.
                var page = new PdfPage(height, width, rotation);
                result.Add(page);
            }

            return result;
        }

        public void GetPaperSizePreset(string name, out double widthOut, out double heightOut)
        {
            double width = 0.0, height = 0.0;

            var pdfium_Response = PdfiumInterop.GetPaperSizePreset(name, ref width, ref height);
            if (pdfium_Response < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving paper size for present named '{name}'");
            }

            widthOut = width;
            heightOut = height;
        }

        /// <summary>
        /// Retrieves the permissions and encryption of a document
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <returns>Encryption and permissions of the specified document</returns>
        public PdfDocumentPermissions GetPermissions(int id)
        {
            // There is no error check here, so a negative native code is cast straight into the
            // permissions enum.
            var pdfium_Response = PdfiumInterop.GetPermissions(id);

            return (PdfDocumentPermissions)pdfium_Response;
        }

        /// <summary>
        /// Signals that a document reference is being reused by the managed layer,
        /// and prevents the document from closing prematurely subject to reference 
        /// counting.
        /// </summary>
        /// <param name="id">ID of the document</param>
        public void IncrementReference(int id)
        {
            var pdfium_Response = PdfiumInterop.IncrementReference(id);
            // The new reference count must be at least 1, so zero is treated as a failure.
            if (pdfium_Response < 1)
            {
                RetrieveNativeErrorAndThrow($"Error while incrementing reference for document {id}");
            }
        }

        /// <summary>
        /// Inserts pages from one document into the specified index of another document
        /// </summary>
        /// <param name="destId">ID of the document in which the pages should be inserted</param>
        /// <param name="srcId">ID of the source document from which the pages should be taken</param>
        /// <param name="atIndex">Optional (0). Document page index at which the source pages should be inserted</param>
        public void InsertPdf(int destId, int srcId, int atIndex = 0)
        {
            var pdfium_Response = PdfiumInterop.InsertPdf(destId, srcId, atIndex);
            // A result of zero is treated as a failure, as with the reference increment.
            if (pdfium_Response < 1)
            {
                RetrieveNativeErrorAndThrow($"Error while inserting pages from one document {srcId} to document {destId}");
            }
        }

        /// <summary>
        /// Merges several already opened documents into a new document
        /// </summary>
        /// <param name="pdfs">IDs of the documents</param>
        /// <returns>ID of the new, merged document</returns>
        public int Merge(IEnumerable<int> pdfs)
        {
            var count = pdfs.Count();
            var unmanaged_doc_ids = Marshal.AllocHGlobal(sizeof(int) * count);
            Marshal.Copy(pdfs.ToArray(), 0, unmanaged_doc_ids, count);

            var pdfium_Response = PdfiumInterop.MergeDocuments(unmanaged_doc_ids, count);

            Marshal.FreeHGlobal(unmanaged_doc_ids);

            if (pdfium_Response < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while merging documents");
            }

            return pdfium_Response;
        }

        /// <summary>
        /// Loads a document from a stream
        /// </summary>
        /// <param name="stream">The stream containing the document's contents</param>
        /// <param name="password">Optional (null). If you wish to override existing PDF document password</param>
        /// <param name="ownerPassword">Optional (null). If you wish to set document password to right to modify it</param>
        /// <returns>The ID of the document for further use with other API methods</returns>
        public int OpenDocument(Stream stream, string password, string ownerPassword)
        {
            var buffer = new byte[0x4000];

            byte[] data = null;

            using (var ms = new MemoryStream())
            {
                int read;

                // The stream is read to its end from its current position in 16 KiB chunks, and it
                // is not rewound or closed.
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }

                data = ms.ToArray();
            }

            // The byte overload already throws on a negative ID, so this check is a second guard.
            var pdfium_Response = OpenDocument(data, password, ownerPassword);
            if (pdfium_Response < 0)
            {
                RetrieveNativeErrorAndThrow("Error while opening document from stream");
            }

            return pdfium_Response;
        }

        /// <summary>
        /// Loads a document from a buffer in the numeric data model
        /// </summary>
        /// <param name="data">Buffer containing the document's contents</param>
        /// <param name="password">Optional (null). If you wish to override existing PDF document password</param>
        /// <param name="ownerPassword">Optional (null). If you wish to set document password to right to modify it</param>
        /// <returns>The ID of the document for further use with other API methods</returns>
        public int OpenDocument(byte[] data, string password, string ownerPassword)
        {
            var unmanaged_bytes = Marshal.AllocHGlobal(data.Length);
            Marshal.Copy(data, 0, unmanaged_bytes, data.Length);

            // A single password is sent to the engine. A non-blank owner password takes precedence
            // over the user password, and when both are blank an empty string is passed.
            var pass = "";
            if (!string.IsNullOrWhiteSpace(ownerPassword))
            {
                pass = ownerPassword;
            }
            else if (!string.IsNullOrWhiteSpace(password))
            {
                pass = password;
            }

            var pdfium_Response = PdfiumInterop.OpenDocument(unmanaged_bytes, data.Length, pass, 0);

            // The native open call receives a copy of the data, and that unmanaged copy is freed
            // right after the call returns.
            Marshal.FreeHGlobal(unmanaged_bytes);

            if (pdfium_Response < 0)
            {
                RetrieveNativeErrorAndThrow("Error while opening document from bytes");
            }

            return pdfium_Response;
        }

        /// <summary>
        /// Loads a document from a specified file path
        /// </summary>
        /// <param name="path">The file path for the document</param>
        /// <param name="password">Optional (null). If you wish to override existing PDF document password</param>
        /// <param name="ownerPassword">Optional (null). If you wish to set document password to be changable</param>
        /// <returns> Pdfium ID for the opened document </returns>
        public int OpenDocument(string path, string password, string ownerPassword)
        {
            // A missing file raises ArgumentException before the file is read, rather than an IO
            // error.
            if (!File.Exists(path))
            {
                throw new ArgumentException($"Invalid file path '{path}'");
            }

            var data = File.ReadAllBytes(path);

            return OpenDocument(data, password, ownerPassword);
        }

        /// <summary>
        /// Removes a metadata property from a Pdf document, if it exists
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="name">Metadata property key</param>
        /// <returns>Always false, as removal is not supported</returns>
        public bool RemoveCustomMetaData(int id, string name)
        {
            // NOTE: This function hasn't been added to the native Pdfium client library, so skipping for now
            //       In Pdfium setting metadata to null will clear, but we're not supporting that yet
            return false;
        }

        /// <summary>
        /// Removes passwords and encryption from the document
        /// </summary>
        /// <param name="id">ID of the document</param>
        public void RemovePasswordsAndEncryption(int id)
        {

            var pdfium_Response = PdfiumInterop.RemoveDocumentSecurity(id);
            if (pdfium_Response < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while removing security from document {id}");
            }
        }

        /// <summary>
        /// Renders the specified pages
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="pages">Optional. The page indices, between 0 and PageCount-1. 
        ///                     If null, the method will render all pages.</param>
        /// <param name="maxWidthPx">Optional. If provided, the size of output images will not exceed this parameter. Default is null.</param>
        /// <param name="maxHeightPx">Optional. If provided, the size of output images will not exceed this parameter. Default is null.</param>
        /// <param name="flags">The output rendering options.</param>
        /// <param name="dpi">Specifies image rendering resolution, in DPI. The system allows the range [10; 2000].</param>
        /// <returns>For all of the pages stated, their page image as a list</returns>
        public List<byte[]> RenderPageImages(int id, IEnumerable<int> pages, int? maxWidthPx, int? maxHeightPx, BitmapRenderOptions flags, int dpi)
        {
            var pageImages = new List<byte[]>();

            // The page count is fetched before the dpi check, but it is validated only after the
            // dpi check.
            int pageCount = PdfiumInterop.GetPageCount(id);

            if (dpi < 10 || dpi > 2000)
            {
                throw new ArgumentOutOfRangeException("dpi", dpi, $"Invalid dpi ({dpi}) specified for rendering page images of document {id} (valid dpi range is 10 to 2000)");
            }

            if (pageCount < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving page count for document {id}");
            }

            if (pages == null)
            {
                // If the user did not specify any pages to render from the document
                // we are assuming that he wants to render all the pages in the document
                // so we're generating the sequence such that the Pdfium render method
                // gets the range of page numbers that we're asking it for
                pages = Enumerable.Range(0, pageCount);
            }

            // Every requested index must lie in [0, pageCount), and the whole list is checked
            // before any rendering starts.
            if (pages.Any(p => p < 0 || p >= pageCount))
            {
                throw new ArgumentOutOfRangeException("pages", "Invalid page number specified when rendering page images");
            }

            //The page sizes are in pdf document points (72 dots per inch), the dpi is some multiple of that.
            double byPointScale = 1.0f / 72.0f;

            foreach (var page in pages)
            {
                double left = 0.0, right = 0.0, top = 0.0, bottom = 0.0;
                var pdfium_Response = PdfiumInterop.GetPageBounds(id, page, ref left, ref right, ref top, ref bottom);
                if (pdfium_Response < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while retrieving bounds for page {page} in document {id}");
                }

                double defaultWidthPx = (right - left) * byPointScale * dpi;
                double defaultHeightPx = (top - bottom) * byPointScale * dpi;

                // We determine if we're going to meet the max width or height limits
                // further on in the method, and if so we calculate the proper image
                // size in accordance with the page aspect ratio
                var maxWidthPxHasValue = maxWidthPx.HasValue && maxWidthPx.Value < defaultWidthPx;
                var maxHeigthPxHasValue = maxHeightPx.HasValue && maxHeightPx.Value < defaultHeightPx;
                // A page of zero height gives an infinite or NaN ratio here.
                var sourceAspectRatio = (double)defaultWidthPx / (double)defaultHeightPx;
                var imageWidthPx = (double)defaultWidthPx;
                var imageHeightPx = (double)defaultHeightPx;

                if (maxWidthPxHasValue)
                {
                    if (maxHeigthPxHasValue)
                    {
                        // NOTE: In this scenario we care about preserving the page aspect ratio
                        //       and are rescaling either the image size or the image width
                        var imageHeightToWidthFasterThanImageWidthToHeight = maxHeightPx.Value / defaultHeightPx < maxWidthPx.Value / defaultWidthPx;
                        if (imageHeightToWidthFasterThanImageWidthToHeight)
                        {
                            // When the height limit needs the smaller scale factor it is the tighter one,
                            // so we're going to base our rescale method off the image height
                            imageHeightPx = (int)maxHeightPx;
                            imageWidthPx = sourceAspectRatio * maxHeightPx.Value;
                        }
                        else
                        {
                            // ... Vice versa to the above
                            imageWidthPx = maxWidthPx.Value;
                            imageHeightPx = maxWidthPx.Value / sourceAspectRatio;
                        }
                    }
                    else
                    {
                        // NOTE: Only width max value param is
                        //       set so we're resizing the width
                        imageWidthPx = maxWidthPx.Value;
                        imageHeightPx = maxWidthPx.Value / sourceAspectRatio;
                    }
                }
                else if (maxHeigthPxHasValue)
                {
                    // NOTE: Only height max value param is
                    //       set so we're resizing the height
                    imageHeightPx = (int)maxHeightPx;
                    imageWidthPx = sourceAspectRatio * maxHeightPx.Value;
                }

                // We need to retrieve the rotation of the page in the document,
                // because when we specify the BitmapTransformExisting parameter
                // the native code will apply the page rotation prior to rending
                // so we need to tell the wrapper to rotate the image according
                // to the page rotation while preserving the pixel debt and the pixel formats
                var pageRotation = GetPageRotation(id, page);
                IntPtr inPtr = IntPtr.Zero;

                // Dimensions are truncated to whole pixels, so 1275.9 becomes 1275.
                var size = PdfiumInterop.RenderPageBitmap(id, page, (int)imageWidthPx, (int)imageHeightPx, (int)pageRotation, (int)flags, out inPtr);
                if (size < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while rendering bitmap for page {page} in document {id}");
                }

                var buffer = new byte[size];

                Marshal.Copy(inPtr, buffer, 0, size);

                PdfiumInterop.FreeBytes(inPtr, 1);

                pageImages.Add(buffer);
            }

            return pageImages;
        }

        /// <summary>
        /// Sets (changes) the value of a metadata property within a Pdf document
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="name">Metadata property key</param>
        /// <param name="value">Metadata property value</param>
        public void SetMetadata(int id, string name, string value)
        {
            // The byte count equals the character count only when every character is ASCII,
            // because non-ASCII characters take 2 to 4 bytes in UTF-8.
            if(Encoding.UTF8.GetByteCount(name) != name.Length)
            {
                throw new Exception($"Invalid metadata key '{name}': metadata keys can only contain ASCII characters");
            }

            var res = PdfiumInterop.SetMetadataProperty(id, name, value);
            if(res < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while setting metadata property '{name}' to '{value}' in document {id}");
            }
        }

        /// <summary>
        /// Sets the rotation of pages in the document
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="pages">Page indices of each page to set the rotation for</param>
        /// <param name="rotation">Page rotation to set</param>
        public void SetPageRotation(int id, IEnumerable<int> pages, PdfPageRotation rotation)
        {
            //Set rotation for all pages.
            int pageCount = PdfiumInterop.GetPageCount(id);

            if (pageCount < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving page count for document {id}");
            }
            
            if (pages == null)
            {
                pages = Enumerable.Range(0, pageCount);
            }

            // All indices are validated before any rotation is applied, so an invalid list changes
            // no pages.
            if (pages.Any(p => p < 0 || p >= pageCount))
            {
                throw new ArgumentOutOfRangeException("pages", "Invalid page number for setting page rotation");
            }

            foreach (var page in pages)
            {
                var pdfium_Response = PdfiumInterop.SetPageRotation(id, page, (int)rotation);
                if (pdfium_Response < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while setting rotation for page {page} in document {id}");
                }
            }
        }

        /// <summary>
        /// Removes one or more pages from a document
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="pagesIn">Indexes for pages to remove</param>
        /// <returns>The total amount of pages after removing pages</returns>
        public int RemovePages(int id, IEnumerable<int> pagesIn)
        {
            int pageCount = PdfiumInterop.GetPageCount(id);

            if (pageCount < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving page count for document {id}");
            }

            if (pagesIn == null)
            {
                pagesIn = Enumerable.Range(0, pageCount);
            }

            if (pagesIn.Any(p => p < 0 || p >= pageCount))
            {
                throw new ArgumentOutOfRangeException("pagesIn", "Invalid page number for removing pages");
            }

            // The page count is read again through the checked wrapper, so a native failure here
            // throws with the general page-count message.
            var pageSize = GetPageCount(id);

            // Duplicates are dropped so a page is never removed twice, and sorting ascending is
            // required by the index-shifting loop below.
            var pages = pagesIn.Distinct().ToList();
            pages.Sort();

            // At least one page must remain, so asking to remove every page, or passing null,
            // which expands to all pages, always throws here.
            if (pages.Count >= pageSize)
            {
                throw new Exception($"Invalid number of pages for removal ({pages.Count}) from document {id} with {pageSize} total pages");
            }

            for (int i = 0; i < pages.Count; i++)
            {
                int pageNum = pages[i];
                if ((pageNum < 0) || (pageNum >= pageSize))
                {
                    throw new Exception($"Invalid page index {pageNum} for page removal from document {id} with {pageSize} total pages");
                }
            }

            // Converts the sorted original indices into the indices each removal will see after
            // the earlier removals have shifted later pages down. Example: removing {1, 3, 5}
            // becomes {1, 2, 3}, because removing page 1 moves old page 3 to index 2, and removing
            // that moves old page 5 to index 3. This only holds because the list was made distinct
            // and sorted ascending just above.
            for (int i = 0; i < pages.Count; i++)
            {
                for (int j = i + 1; j < pages.Count; j++)
                {
                    if (pages[j] >= pages[i])
                    {
                        pages[j] -= 1;
                    }
                }
            }

            for (int i = 0; i < pages.Count; i++)
            {
                int pageNum = pages[i];
                // The native call returns the remaining page count, so after the loop pageSize
                // holds the final count that is logged and returned.
                pageSize = PdfiumInterop.RemovePage(id, pageNum);
                if (pageSize < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while removing page {pageNum} from document {id}");
                }
            }

            Logger.Log($"Successfully removed {pages.Count} pages; {pageSize} remaining", ConsoleColor.DarkYellow);

            return pageSize;
        }

        /// <summary>
        /// Removes all digital signatures from the document
        /// </summary>
        /// <param name="id">ID of the document</param>
        public void RemoveSignatures(int id)
        {
            var pdfium_Response = PdfiumInterop.RemoveSignatures(id);
            if (pdfium_Response < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while removing signatures in document {id}");
            }
        }

        /// <summary>
        /// Renames a single field
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="currentFieldName">Current name of the form field</param>
        /// <param name="newFieldName">New name of the form field</param>
        /// <returns>The actual, full new name of the field</returns>
        public string RenameFormField(int id, string currentFieldName, string newFieldName)
        {
            var length = PdfiumInterop.RenameFormField(id, currentFieldName, newFieldName, out IntPtr data);
            if (length < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while renaming form field '{currentFieldName}' to '{newFieldName}' in document {id}");
            }

            // The string buffer is freed without checking the length, even when the length is
            // zero.
            var name = StringMarshaler.PointerToString(data, length);

            PdfiumInterop.FreeBytes(data, 1);

            return name;
        }

        /// <summary>
        /// Removes an attachment by index
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="index">Index of the attachment to remove</param>
        public void RemoveAttachment(int id, int index)
        {
            var pdfium_Response = PdfiumInterop.RemoveAttachment(id, index);
            if (pdfium_Response < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while removing attachment {index}");
            }
        }

        /// <summary>
        /// Replaces text in a single page
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="pageIndex">Page index for replacing text</param>
        /// <param name="oldText">Text to be wipe out</param>
        /// <param name="newText">Text new content</param>
        public void ReplaceText(int id, int pageIndex, string oldText, string newText)
        {
            var pdfium_Response = PdfiumInterop.ReplaceText(id, pageIndex, oldText, newText);
            if (pdfium_Response < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while replacing text '{oldText}' in document {id}");
            }
        }

        /// <summary>
        /// Changes the size of a page in the document to specified width and height
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="pageIndex">0-based index of the page to resize</param>
        /// <param name="width">New width for the specified page</param>
        /// <param name="height">New height for the specified page</param>
        public void ResizePage(int id, int pageIndex, double width, double height)
        {
            // Zero and negative sizes are rejected before the native call. Values are in PDF
            // points.
            if (width <= 0 || height <= 0)
            {
                throw new ArgumentException($"Invalid width ({width}) and/or height ({height}) for resizing a page");
            }

            // NOTE: Page dimension setters expect a value of "Points" to be passed,
            //       so if we need to normalize according to 96 dpi or 600 dpi or whatever
            //       the conversion would happen during the flow at a higher level on the API
            //       surface and NOT here wihtin the wrapper layer
            var W = width;
            var H = height;

            var pdfium_Response = PdfiumInterop.ResizePage(id, pageIndex, W, H);
            if (pdfium_Response < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while resizing page {pageIndex} in document {id} to {width}x{height}");
            }
        }

        /// <summary>
        /// Sets an attachment's data based on its index
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="index">Index of the attachment</param>
        /// <param name="bytes">Data to be stored in the attachment</param>
        /// <returns>Index of the updated attachment</returns>
        public int SetAttachmentData(int id, int index, byte[] bytes)
        {
            var unmanaged_bytes = Marshal.AllocHGlobal(bytes.Length);
            Marshal.Copy(bytes, 0, unmanaged_bytes, bytes.Length);

            var pdfium_Response = PdfiumInterop.SetAttachmentData(id, index, unmanaged_bytes, bytes.Length);

            Marshal.FreeHGlobal(unmanaged_bytes);

            if (pdfium_Response < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while setting {bytes.Length} bytes to attachment {index}");
            }

            // NOTE: PDFium does not provide any feedback on the update operation - we're returning
            //       the specified index on success
            return index;
        }

        /// <summary>
        /// Sets an attachment's data based on its index in PDFium
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="name">Name if the attachment</param>
        /// <param name="bytes">Data to store in the attachment</param>
        /// <param name="indexInPdfium">Index of the attachment in PDFIum's atachments</param>
        public void SetAttachmentData(int id, string name, byte[] bytes, int indexInPdfium)
        {
            var unmanaged_bytes = Marshal.AllocHGlobal(bytes.Length);
            Marshal.Copy(bytes, 0, unmanaged_bytes, bytes.Length);

            var pdfium_Response = PdfiumInterop.SetAttachmentData(id, indexInPdfium, unmanaged_bytes, bytes.Length);

            Marshal.FreeHGlobal(unmanaged_bytes);

            if (pdfium_Response < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while setting {bytes.Length} bytes to attachment {indexInPdfium} ('{name}')");
            }
        }

        /// <summary>
        /// Sets the value of a form field annotation
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="pageIndex">Zero-based index for the page in the document</param>
        /// <param name="annotationIndex">Zero-based index for the annotation on the page</param>
        /// <param name="value">Text value for the form field - meaning of which depends on the annotation type</param>
        public void SetFormFieldValue(int id, int pageIndex, int annotationIndex, string value)
        {
            var pdfium_Response = PdfiumInterop.SetFormFieldValue(id, pageIndex, annotationIndex, value);
            if (pdfium_Response < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while setting form field {annotationIndex} value to '{value}' on page {pageIndex} in document {id}");
            }
        }

        /// <summary>
        /// Sets the read-only flag for the specified form field annotation
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="pageIndex">Zero-based index for the page in the document</param>
        /// <param name="annotationIndex">Zero-based index for the annotation on the page</param>
        /// <param name="value">True if the field should be made read-only, false to clear the flag</param>
        public void SetFormFieldIsReadOnly(int id, int pageIndex, int annotationIndex, bool value)
        {
            // First we need to get the existing field flags - as we don't want to override custom flagging
            var flags = PdfiumInterop.GetFormFieldFlags(id, pageIndex, annotationIndex);

            if (flags < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving flags for annotation {annotationIndex} on page {pageIndex} in document {id}");
            }

            // If the value is expected to be True we add the value of the ReadOnly flag
            // to the aggregate, if it's to be unset, we simply remove it from the aggregate
            var aggregateFlags = flags;
            if (value)
            {
                aggregateFlags |= 1;
            }
            else
            {
                aggregateFlags &= ~1;
            }

            var pdfium_Response = PdfiumInterop.SetFormFieldFlags(id, pageIndex, annotationIndex, aggregateFlags);
            if (pdfium_Response < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while setting flags for annotation {annotationIndex} on page {pageIndex} to {aggregateFlags} in document {id}");
            }
        }

        /// <summary>
        /// Sets the permissions of the document
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="permissions">Permissions for the specified document</param>
        /// <param name="ownerPassword">Password for unlocking the document in order to change the permissions</param>
        /// <param name="userPassword">Password for opening the document - if a password protection is required</param>
        /// <returns>Permissions specified after adding new permissions</returns>
        public int SetPermissions(int id, PdfDocumentPermissions permissions, string ownerPassword, string userPassword)
        {
            // Null or blank passwords are normalized to empty strings before marshalling to native
            // code.
            if(string.IsNullOrWhiteSpace(ownerPassword))
            {
                ownerPassword = "";
            }
            if(string.IsNullOrWhiteSpace(userPassword))
            {
                userPassword = "";
            }

            var pdfium_Response = PdfiumInterop.SetPermissionsAndPasswords(id, (int)permissions, userPassword, ownerPassword);
            if (pdfium_Response < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while setting permissions and passwords for document {id}");
            }

            return pdfium_Response;
        }

        /// <summary>
        /// Stamps a watermark onto all background layers of a document spanning the entire document area
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="bitmap">The watermark bitmap to stamp on all pages</param>
        public void StampBackgroundWatermark(int id, AnyBitmap bitmap)
        {
            // NOTE: Before we draw the watermarks onto all pages, we first need to save the source image
            //       pixel buffer so that we can pass it to the native layer. This can be achieved using
            //       .NET class unmanaged memory allocator to create an unmanaged pixel array, then passing
            //       the unmanaged object pointer to the native layer
            var sourceImage = bitmap;
            var scan0 = Scan0((Image<Rgba32>)sourceImage);

            // The same byte-size formula as in DrawImage gives the total buffer size, not the
            // per-row stride.
            var stride = Math.Abs(Stride((Image)sourceImage)) * sourceImage.Height;

            // The page count is not error-checked, so a negative value simply yields no tiles.
            var pageCount = PdfiumInterop.GetPageCount(id);

            // This is height divided by width, which scales tile height from tile width.
            var aspectRatio = ((double)sourceImage.Height) / ((double)sourceImage.Width);

            var pageIndices = new List<int>();
            var xs = new List<double>();
            var ys = new List<double>();
            var drawingCutWidths = new List<double>();
            var drawingCutHeights = new List<double>();

            for (int pageIndex = 0; pageIndex < pageCount; pageIndex++)
            {
                double W1 = 0, H1 = 0, W2 = 0, H2 = 0;

                var pdfium_Response = PdfiumInterop.GetPageBounds(
                    id, pageIndex, ref W1, ref H1, ref W2, ref H2
                );

                if (pdfium_Response < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while retrieving bounds for page {pageIndex}");
                }

                var width = Math.Abs(H1 - W1);
                var height = Math.Abs(W2 - H2);

                const int totalWMsAcrossX = 3;

                // Each page is tiled three across, with rows filling the height. Example: a
                // 600x800 pt page with a 2:1 wide image gives 200x100 tiles and 8 rows, so 24
                // placements.
                var drawingCutWidth = width / totalWMsAcrossX;
                var drawingCutHeight = (drawingCutWidth) * aspectRatio;

                // Rounding away from zero can add a partial last row that extends below the page
                // bottom.
                var totalWMsAcrossY = (int)Math.Round((height / drawingCutHeight), MidpointRounding.AwayFromZero);


                for (var widthCut = 0; widthCut < totalWMsAcrossX; widthCut++)
                {
                    for (var heightCut = 0; heightCut < totalWMsAcrossY; heightCut++)
                    {
                        var x = widthCut * drawingCutWidth;
                        // Rows are stacked downward from the coordinate returned third by
                        // GetPageBounds, one tile height per row.
                        var y = (W2 - (drawingCutHeight * (heightCut + 1)));
                        pageIndices.Add(pageIndex);
                        xs.Add(x);
                        ys.Add(y);
                        drawingCutWidths.Add(drawingCutWidth);
                        drawingCutHeights.Add(drawingCutHeight);
                    }
                }
            }

            // number of bytes per pixel (4 bytes for 32-bit RGBA bitmaps)
            var bpp = 4;
            var unmanaged_pageIndices = Marshal.AllocHGlobal(pageIndices.Count * 4);
            Marshal.Copy(pageIndices.ToArray(), 0, unmanaged_pageIndices, pageIndices.Count);
            var unmanaged_xs = Marshal.AllocHGlobal(xs.Count * 8);
            Marshal.Copy(xs.ToArray(), 0, unmanaged_xs, xs.Count);
            var unmanaged_ys = Marshal.AllocHGlobal(ys.Count * 8);
            Marshal.Copy(ys.ToArray(), 0, unmanaged_ys, ys.Count);
            var unmanaged_drawingCutWidths = Marshal.AllocHGlobal(drawingCutWidths.Count * 8);
            Marshal.Copy(drawingCutWidths.ToArray(), 0, unmanaged_drawingCutWidths, drawingCutWidths.Count);
            var unmanaged_drawingCutHeights = Marshal.AllocHGlobal(drawingCutHeights.Count * 8);
            Marshal.Copy(drawingCutHeights.ToArray(), 0, unmanaged_drawingCutHeights, drawingCutHeights.Count);

            var pdfium_Response = PdfiumInterop.DrawImages(
                id, drawingCutHeights.Count,
                unmanaged_pageIndices, scan0, stride,
                unmanaged_xs, unmanaged_ys,
                sourceImage.Width, sourceImage.Height,
                unmanaged_drawingCutWidths, unmanaged_drawingCutHeights, bpp
            );

            Marshal.FreeHGlobal(unmanaged_pageIndices);
            Marshal.FreeHGlobal(unmanaged_xs);
            Marshal.FreeHGlobal(unmanaged_ys);
            Marshal.FreeHGlobal(unmanaged_drawingCutWidths);
            Marshal.FreeHGlobal(unmanaged_drawingCutHeights);
            Marshal.FreeHGlobal(scan0);

            if (pdfium_Response < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while stamping background watermarks");
            }

        }

        /// <summary>
        /// Stamps a watermark on the footer of each page of a document
        /// </summary>
        /// <param name="id">ID of the document</param>
        /// <param name="bitmap">The bitmap to stamp onto the page footers</param>
        /// <param name="licensingUrl">The URL on which clicking the watermark will navigate</param>
        public void StampFooterWatermark(int id, AnyBitmap bitmap, string licensingUrl)
        {
           
            // NOTE: Before we draw the watermarks onto all pages, we first need to save the source image
            //       pixel buffer so that we can pass it to the native layer. This can be achieved using
            //       .NET class unmanaged memory allocator to create an unmanaged pixel array, then passing
            //       the unmanaged object pointer to the native layer
            var sourceImage = ((Image<Rgba32>)bitmap);
            var scan0 = Scan0(sourceImage);
            
            var stride = Math.Abs(Stride(sourceImage)) * sourceImage.Height;

            var aspectRatio = ((double)sourceImage.Height) / ((double)sourceImage.Width);

            var pageIndices = new List<int>();
            var xs = new List<double>();
            var ys = new List<double>();
            var drawingCutWidths = new List<double>();
            var drawingCutHeights = new List<double>();

            var pageCount = PdfiumInterop.GetPageCount(id);
            for (var pageIndex = 0; pageIndex < pageCount; pageIndex++)
            {
                double W1 = 0, H1 = 0, W2 = 0, H2 = 0;

                var pdfium_Response = PdfiumInterop.GetPageBounds(
                    id, pageIndex, ref W1, ref H1, ref W2, ref H2
                );

                if (pdfium_Response < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while retrieving bounds for page {pageIndex}");
                }

                var width = Math.Abs(H1 - W1);

                // NOTE: The watermark is drawn at 60% of the page width, centered horizontally
                //       at the bottom of the page, keeping the image aspect ratio
                var drawingCutWidth = (width * 0.6);
                var drawingCutHeight = drawingCutWidth * aspectRatio;

                var x = (width / 2) - (drawingCutWidth / 2);
                var y = 0.0;

                pageIndices.Add(pageIndex);
                xs.Add(x);
                ys.Add(y);
                drawingCutWidths.Add(drawingCutWidth);
                drawingCutHeights.Add(drawingCutHeight);

                // Each page gets its own link name with the page index appended, covering the same
                // rectangle as the image, truncated to whole points.
                var linkName = "IronPdfLinkPage" + pageIndex;
                AddLinkAnnotation(id, linkName, licensingUrl, pageIndex, (int)x, (int)y, (int)(drawingCutWidth), (int)(drawingCutHeight));
            }

            // number of bytes per pixel (4 bytes for 32-bit RGBA bitmaps)
            var bpp = 4;
            var unmanaged_pageIndices = Marshal.AllocHGlobal(pageIndices.Count * 4);
            Marshal.Copy(pageIndices.ToArray(), 0, unmanaged_pageIndices, pageIndices.Count);
            var unmanaged_xs = Marshal.AllocHGlobal(xs.Count * 8);
            Marshal.Copy(xs.ToArray(), 0, unmanaged_xs, xs.Count);
            var unmanaged_ys = Marshal.AllocHGlobal(ys.Count * 8);
            Marshal.Copy(ys.ToArray(), 0, unmanaged_ys, ys.Count);
            var unmanaged_drawingCutWidths = Marshal.AllocHGlobal(drawingCutWidths.Count * 8);
            Marshal.Copy(drawingCutWidths.ToArray(), 0, unmanaged_drawingCutWidths, drawingCutWidths.Count);
            var unmanaged_drawingCutHeights = Marshal.AllocHGlobal(drawingCutHeights.Count * 8);
            Marshal.Copy(drawingCutHeights.ToArray(), 0, unmanaged_drawingCutHeights, drawingCutHeights.Count);

            var pdfium_Response = PdfiumInterop.DrawImages(
                id, drawingCutWidths.Count,
                unmanaged_pageIndices, scan0, stride,
                unmanaged_xs, unmanaged_ys,
                sourceImage.Width, sourceImage.Height,
                unmanaged_drawingCutWidths, unmanaged_drawingCutHeights, bpp
            );

            Marshal.FreeHGlobal(unmanaged_pageIndices);
            Marshal.FreeHGlobal(unmanaged_xs);
            Marshal.FreeHGlobal(unmanaged_ys);
            Marshal.FreeHGlobal(unmanaged_drawingCutWidths);
            Marshal.FreeHGlobal(unmanaged_drawingCutHeights);
            Marshal.FreeHGlobal(scan0);

            if (pdfium_Response < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while stamping footer watermarks");
            }

        }

        /// <summary>
        /// This returns unmanaged memory owned by the caller, who must free it with FreeHGlobal.
        /// The bytes are tightly packed 4-byte pixels in BGRA order.
        /// </summary>
        private static IntPtr Scan0(Image<Rgba32> image)
        {
            // Get all the bytes of the Image as an array of bytes in the 
            // pixel format of the encoder
            var imgBytes = new byte[image.Width * image.Height * Unsafe.SizeOf<Rgba32>()];
            image.CopyPixelDataTo(imgBytes);
            // The red and blue channels are swapped because the native drawing side expects BGRA
            // byte order, while ImageSharp stores RGBA.
            ConvertRGBAtoBGRA(imgBytes, image.Width, image.Height, 4);

            IntPtr intPtr = Marshal.AllocHGlobal(imgBytes.Length);
            Marshal.Copy(imgBytes, 0, intPtr, imgBytes.Length);

            return intPtr;
        }

        private static void ConvertRGBAtoBGRA(byte[] data, int width, int height, int samplesPerPixel = 4)
        {
            // The row stride is derived from the buffer length. With tightly packed pixels this
            // equals width times 4.
            var stride = data.Length / height;

            for (int y = 0; y < height; y++)
            {
                int i = stride * y;
                int end = i + width * samplesPerPixel;
                for (; i < end; i += samplesPerPixel)
                {
                    byte R = data[i + 0];
                    byte B = data[i + 2];
                    data[i + 0] = B;
                    data[i + 2] = R;
                }
            }
        }

        private static int Stride(Image image)
        {
            // This is the row size rounded up to a whole number of 32-bit words. Example: a 10 px
            // wide 32 bpp image gives 4*((320+31)/32) = 40 bytes.
            return (4 * (((image.Width * ((int)image.PixelType.BitsPerPixel)) + 31) / 32));
        }

        /// <summary>
        /// This method always throws. The native error text is read first and then wrapped with the
        /// local context and a help link.
        /// </summary>
        private static void RetrieveNativeErrorAndThrow(string local_errorMessage)
        {
            string errorMessage = null; //Reponse as string


            //Attempt to read the actual exception.
            try
            {
                System.Text.StringBuilder sb_buffer = new StringBuilder(300);
                // The native error text is limited to the 300-character buffer capacity.
                PdfiumInterop.GetError(sb_buffer, 300);
                errorMessage = sb_buffer.ToString().Trim();
            }
            catch (Exception ex)
            {
                Logger.Log("Error while retrieving native exception from Pdfium", ex, ConsoleColor.DarkRed);
            }

            // A blank or unreadable native error still produces a message, so the exception is
            // never empty.
            if (string.IsNullOrWhiteSpace(errorMessage))
            {
                errorMessage = "Unknown native error";
            }

            var message = new StringBuilder()
                .Append(local_errorMessage)
                .Append(": '")
                .Append(errorMessage)
                .Append("'")
                .ToString();

            var helpMessage = ExceptionHelpFormatter.AddHelpLink(
                message,
                "https://help.example/article/163-native-exception",
                "IRONPDF-NATIVE-EXECPTION",
                null
            );

            var ex2 = new EvtaLiawareNativeException(helpMessage);

            throw ex2;
        }

        /// <summary>
        /// Exceptions are swallowed so that a logging failure never propagates back into native
        /// code through the callback.
        /// </summary>
        private static void OnLog(string text)
        {
            try
            {
                Logger.Log(text, ConsoleColor.DarkYellow);
            }
            catch { }
        }

    }
}

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Wrapper around the C API.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.ComponentModel.Browsable(false)][System.ComponentModel.Bindable(false)]
    public interface IPdfClient
    {
        /// <summary>
        /// Adds a file as an attachment to a PDF document.
        /// </summary>
        int AddAttachment( EvtaLiaware.IPdfDocumentId documentId, string filePath );

        /// <summary>
        /// Adds a bookmark to the document.
        /// </summary>
        void AddBookmark( EvtaLiaware.IPdfDocumentId documentId, string title, string typeName, string strDest, int zoomvalue );

        /// <summary>
        /// Adds Form Field to the document.
        /// </summary>
        int AddFormField( EvtaLiaware.IPdfDocumentId documentId, xjirqd field );

        /// <summary>
        /// Adds Form Field Annotation to the document.
        /// </summary>
        int AddFormFieldAnnotation( EvtaLiaware.IPdfDocumentId documentId, xjirqd field, xjirqf ann );

        /// <summary>
        /// Adds a link annotation at the specified position.
        /// </summary>
        void AddLinkAnnotation( EvtaLiaware.IPdfDocumentId documentId, string uri, string author, int pageNum, int x, int y, int width = 100, int height = 20 );

        /// <summary>
        /// Adds a new page with the specified size.
        /// </summary>
        int AddPage( EvtaLiaware.IPdfDocumentId documentId, double width, double height );

        /// <summary>
        /// Adds an PKCS signature to the specified page.
        /// </summary>
        int AddSignature( EvtaLiaware.IPdfDocumentId documentId, xjirsb certificate, int pageNum, xjirsc options );

        /// <summary>
        /// Add custom signature image
        /// </summary>
        void AddSignatureImage( EvtaLiaware.IPdfDocumentId documentId, SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32> signatureImage, int signatureIndex, int pageNumber, double pageWidth, double pageHeight, double imageWidth, double imageHeight );

        /// <summary>
        /// Adds a new text annotation.
        /// </summary>
        int AddTextAnnotation( EvtaLiaware.IPdfDocumentId documentId, xjirtc annotation );

        /// <summary>
        /// Add text headers and footers on every page.
        /// </summary>
        void AddTextHeadersAndFooters( EvtaLiaware.IPdfDocumentId documentId, xjirry headerFooter, System.Collections.Generic.IEnumerable<int> pagesToApplyHeaderFooter, string baseUrl, string openSans, string openSansBold );

        /// <summary>
        /// Copies layers from another pdf and adds them to this document.
        /// </summary>
        void AddLayersFromAnotherPdf( EvtaLiaware.IPdfDocumentId documentId, LayerCopyType actionType, System.Collections.Generic.IEnumerable<int> pagesNumberList, EvtaLiaware.IPdfDocumentId destPdfId, int operationType = 0 );

        /// <summary>
        /// Closes document to free actual memory and resources.
        /// </summary>
        int CloseDocument( EvtaLiaware.IPdfDocumentId documentId );

        /// <summary>
        /// Compress images at the document.
        /// </summary>
        /// <param name="quality">image quality in percent</param>
        void CompressImages( EvtaLiaware.IPdfDocumentId documentId, int quality, bool downSample, bool resamplePixels );

        /// <summary>
        /// Converts the current document to a PDF/A document with the specified conformance profile
        /// </summary>
        void ConvertToPdfA( EvtaLiaware.IPdfDocumentId documentId, byte[] iccProfile, int conformanceProfile, bool removeInvisibleText );

        /// <summary>
        /// Converts the current document to a PDF/UA document with the specified conformance profile
        /// </summary>
        void ConvertToPdfUA( EvtaLiaware.IPdfDocumentId documentId, int conformanceProfile );

        /// <summary>
        /// Creates copy of current pages.
        /// </summary>
        EvtaLiaware.IPdfDocumentId CopyPages( EvtaLiaware.IPdfDocumentId documentId, System.Collections.Generic.IEnumerable<int> pageIndexes );

        /// <summary>
        /// Add Image over designated area of a page
        /// </summary>
        void DrawImage( EvtaLiaware.IPdfDocumentId documentId, SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32> imgSrc, int pageNumber, double xAxis, double yAxis, double scaleSizeX, double scaleSizeY, DrawFlags option = DrawFlags.AnnotationsAndFormFields );

        /// <summary>
        /// Add Image overlay set positions over designated number of pages
        /// </summary>
        void DrawImages( EvtaLiaware.IPdfDocumentId documentId, SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32> imgSrc, System.Collections.Generic.List<int> pageNumbers, System.Collections.Generic.List<double> xAxis, System.Collections.Generic.List<double> yAxis, System.Collections.Generic.List<double> scaleSizeX, System.Collections.Generic.List<double> scaleSizeY, DrawFlags option = DrawFlags.AnnotationsAndFormFields );

        /// <summary>
        /// Draws a line between two points.
        /// </summary>
        void DrawLine( EvtaLiaware.IPdfDocumentId documentId, int pageIndex, EvtaLiaware.Drawing.PointF point1, EvtaLiaware.Drawing.PointF point2, double lineWidth, EvtaLiaware.Drawing.Color color );

        /// <summary>
        /// Draws a rectangle.
        /// </summary>
        void DrawRectangle( EvtaLiaware.IPdfDocumentId documentId, int pageIndex, EvtaLiaware.Drawing.RectangleF rect, EvtaLiaware.Drawing.Color fillColor, EvtaLiaware.Drawing.Color strokeColor, double strokeWidth );

        /// <summary>
        /// Draws text with specific font face or resource.
        /// </summary>
        void DrawText( EvtaLiaware.IPdfDocumentId documentId, string text, xjirsm font, double fontSize, int pageIndex, double x, double y, EvtaLiaware.Drawing.Color textColor, double textAngle, double textSpacing );

        /// <summary>
        /// Edits an existing text annotation.
        /// </summary>
        void EditTextAnnotation( EvtaLiaware.IPdfDocumentId documentId, xjirtc annotation );

        /// <summary>
        /// Change page size adding a margin
        /// </summary>
        void ExtendPageSize( EvtaLiaware.IPdfDocumentId documentId, int pageIndex, double left, double top, double right, double bottom );

        /// <summary>
        /// Flatten PDF to make forms readonly, widget annotations, and signatures uneditable.
        /// </summary>
        System.Collections.Generic.List<xjirqp> FlattenPages( EvtaLiaware.IPdfDocumentId documentId, System.Collections.Generic.IEnumerable<int> pageNumbers, xjirqq options );

        /// <summary>
        /// Releases a native buffer handed back across the interop boundary, such as the pointer
        /// returned by RenderPageImage. The flag selects how the buffer is released and must match
        /// how the buffer was obtained. Each pointer should be passed here once, after its contents
        /// have been copied into managed memory; using the pointer after this call reads released
        /// memory.
        /// </summary>
        void FreeBytes( System.IntPtr bytes, bool tmp );

        /// <summary>
        /// Gets number of annotations at a page
        /// </summary>
        int GetAnnotationCount( EvtaLiaware.IPdfDocumentId documentId, int pageIndex );

        /// <summary>
        /// Gets the annotations
        /// </summary>
        System.Collections.Generic.List<xjirsx> GetAnnotations( EvtaLiaware.IPdfDocumentId documentId, int pageIndex );

        /// <summary>
        /// Returns number of attachments embedded to the document.
        /// </summary>
        int GetAttachmentCount( EvtaLiaware.IPdfDocumentId documentId );

        /// <summary>
        /// Gets the data out of the attachment
        /// </summary>
        byte[] GetAttachmentData( EvtaLiaware.IPdfDocumentId documentId, int attachmentIndex );

        /// <summary>
        /// Gets the name out of the attachment
        /// </summary>
        string GetAttachmentName( EvtaLiaware.IPdfDocumentId documentId, int attachmentIndex );

        /// <summary>
        /// Gets the bookmarks.
        /// </summary>
        System.Collections.Generic.List<xjirrb> GetBookmarks( EvtaLiaware.IPdfDocumentId documentId );

        /// <summary>
        /// Gets the document as a full array of bytes.
        /// </summary>
        byte[] GetBytes( EvtaLiaware.IPdfDocumentId documentId, bool incremental, bool applyChanges = false, bool flattenFormFields = false, System.Collections.Generic.List<xjirsb> certificates = null );

        /// <summary>
        /// Returns the characters of a single page as a character collection. The page is chosen by
        /// a page index, so the caller must keep it within the range reported by GetPageCount.
        /// </summary>
        EvtaLiaware.IDocumentCharCollection GetCharacters( EvtaLiaware.IPdfDocumentId documentId, int pageIndex );

        /// <summary>
        /// Gets information about a font within a PDF document.
        /// </summary>
        xjirsn GetFontInfo( EvtaLiaware.IPdfDocumentId documentId );

        /// <summary>
        /// Gets all Form Fields found in the document.
        /// </summary>
        xjirpn GetFormFields( EvtaLiaware.IPdfDocumentId documentId );

        /// <summary>
        /// Returns the image objects found on one page. The items in the result are the objects
        /// that UpdateImageObject and RemoveImageObject later accept, so they should come from the
        /// same document that is passed back in.
        /// </summary>
        xjiroz GetImageObjects( EvtaLiaware.IPdfDocumentId documentId, int pageIndex );

        /// <summary>
        /// Reads one metadata entry by key. GetMetadataKeys lists the keys that can be passed here,
        /// and GetMetadataDict returns every entry in a single call when more than one value is
        /// needed.
        /// </summary>
        string GetMetadata( EvtaLiaware.IPdfDocumentId documentId, string key );

        /// <summary>
        /// Gets all meta data for a document collected into a Dictionary of strings.
        /// </summary>
        System.Collections.Generic.Dictionary<string, string> GetMetadataDict( EvtaLiaware.IPdfDocumentId documentId );

        /// <summary>
        /// Gets keys from meta data
        /// </summary>
        System.Collections.Generic.List<string> GetMetadataKeys( EvtaLiaware.IPdfDocumentId documentId );

        /// <summary>
        /// Evaluates number of pages inside the PDF.
        /// </summary>
        int GetPageCount( EvtaLiaware.IPdfDocumentId documentId );

        /// <summary>
        /// Extracts text from the given pages and joins it into one string. The sorted flag
        /// defaults to true and asks for text in sorted order; passing false leaves the order to
        /// the engine. The cancellation token lets a long extraction over many pages stop early.
        /// </summary>
        string GetPageText( EvtaLiaware.IPdfDocumentId documentId, System.Collections.Generic.IEnumerable<int> pages, bool sorted = true, System.Threading.CancellationToken cancellationToken = default  );

        /// <summary>
        /// Returns the path objects on one page. Items from this result are the ones
        /// UpdatePathObject and RemovePathObject expect, so they should be used with the same
        /// document.
        /// </summary>
        xjirpf GetPathObjects( EvtaLiaware.IPdfDocumentId documentId, int pageIndex );

        /// <summary>
        /// Renders the given pages to encoded image bytes rather than decoded images. The out list
        /// receives one bounding box per rendered page, so its entries line up by position with the
        /// returned byte arrays.
        /// </summary>
        System.Collections.Generic.List<byte[]> GetRawPageImages( EvtaLiaware.IPdfDocumentId documentId, System.Collections.Generic.IEnumerable<int> pageNumbers, xjirqr renderOptions, out System.Collections.Generic.List<SixLabors.ImageSharp.RectangleF> listPageMBoxes );

        /// <summary>
        /// Returns how many revisions the document holds. Valid values for the revisionIndex of
        /// GetRevision come from this count.
        /// </summary>
        int GetRevisionCount( EvtaLiaware.IPdfDocumentId documentId );

        /// <summary>
        /// Returns byte array of revision contents.
        /// </summary>
        /// <param name="revisionIndex">PDF revision</param>
        byte[] GetRevision( EvtaLiaware.IPdfDocumentId documentId, int revisionIndex );

        /// <summary>
        /// Evaluate pages of PDF document to Image.
        /// </summary>
        /// <param name="documentId">PDF document.</param>
        /// <param name="pageNumbers">Page numbers to render</param>
        /// <param name="renderOptions">Flags for rendering page.</param>
        /// <param name="listPageMBoxes">Page bounding boxes</param>
        /// <param name="listPageRotations">Page rotations</param>
        /// <returns>List of images</returns>
        System.Collections.Generic.List<SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32>> GetPageImages( EvtaLiaware.IPdfDocumentId documentId, System.Collections.Generic.IEnumerable<int> pageNumbers, xjirqr renderOptions, out System.Collections.Generic.List<SixLabors.ImageSharp.RectangleF> listPageMBoxes, out System.Collections.Generic.List<int> listPageRotations );

        /// <summary>
        /// Gets metadata informations of each page inside the document.
        /// </summary>
        System.Collections.Generic.IList<xjirsi> GetPageInfo( EvtaLiaware.IPdfDocumentId documentId );

        /// <summary>
        /// Returns the information for one page only. The overload without an index returns the
        /// same kind of entry for every page in a single list.
        /// </summary>
        xjirsi GetPageInfo( EvtaLiaware.IPdfDocumentId documentId, int pageIndex );

        /// <summary>
        /// Reads the rotation of one page. SetPageRotation takes the same type, so a value read
        /// here can be written back unchanged to other pages.
        /// </summary>
        xjirsp GetPageRotation( EvtaLiaware.IPdfDocumentId documentId, int pageIndex );

        /// <summary>
        /// Looks up a paper size preset by its name and writes the width and height to the two out
        /// parameters. No document is involved, so this can run before any document is opened. The
        /// results feed parameters such as those of CombinePages.
        /// </summary>
        void GetPaperSizePreset( string presets, out double selPageWidth, out double selPageHeight );

        /// <summary>
        /// Returns byte ranges for the signature with the given index.
        /// The byte ranges contains the whole file.
        /// </summary>
        int[] GetSignatureByteRange( EvtaLiaware.IPdfDocumentId documentId, int index );

        /// <summary>
        /// Evaluates number of signatures at a PDF document.
        /// </summary>
        int GetSignatureCount( EvtaLiaware.IPdfDocumentId documentId );

        /// <summary>
        /// Gets information about a specific annotation.
        /// </summary>
        xjirtc GetTextAnnotation( EvtaLiaware.IPdfDocumentId documentId, int pageIndex, int annotationIndex );

        /// <summary>
        /// Returns the text objects on one page. Items from this result are the objects that
        /// UpdateTextObject and RemoveTextObject accept.
        /// </summary>
        xjirpz GetTextObjects( EvtaLiaware.IPdfDocumentId documentId, int pageIndex );

        /// <summary>
        /// Returns the verified signatures of the document, one entry per signature. The byte array
        /// carries a detached signature, which is held outside the PDF file rather than embedded in
        /// it.
        /// </summary>
        System.Collections.Generic.List<xjirse> GetVerifiedSignatures( EvtaLiaware.IPdfDocumentId documentId, byte[] detachedSignature );

        /// <summary>
        /// Gets the page hBox and vBox of the document.
        /// Returns image center point coordinates
        /// </summary>
        void GetPageBounds( EvtaLiaware.IPdfDocumentId documentId, int pageIndex, ref double pointX, ref double pointY, ref double hBox, ref double vBox );

        /// <summary>
        /// Reads the current permissions of the document. SetPermissions takes the same type, so a
        /// value read here can be changed and written back together with the passwords.
        /// </summary>
        xjirqo GetPermissions( EvtaLiaware.IPdfDocumentId documentId );

        /// <summary>
        /// Increments document reference, to be used when you don't want to .Dispose() document if you still need it.
        /// </summary>
        int IncrementReference( EvtaLiaware.IPdfDocumentId documentId );

        /// <summary>
        /// Inserts a copy of a source document to location
        /// </summary>
        void InsertPdf( EvtaLiaware.IPdfDocumentId documentId, EvtaLiaware.IPdfDocumentId source, int pageToInsert = 0 );

        /// <summary>
        /// Joins documents.
        /// </summary>
        EvtaLiaware.IPdfDocumentId Merge( System.Collections.Generic.IEnumerable<EvtaLiaware.IPdfDocumentId> docs );

        /// <summary>
        /// Draw a copy of each page from origin to the specified destination
        /// </summary>
        void MergePageObjectsAppend( EvtaLiaware.IPdfDocumentId documentId, int pageIndex, EvtaLiaware.IPdfDocumentId origPdf, int origIndex, bool flattenForms );

        /// <summary>
        /// Draw a copy of each page from origin to the specified destination
        /// </summary>
        void MergePageObjectsPrepend( EvtaLiaware.IPdfDocumentId documentId, int pageIndex, EvtaLiaware.IPdfDocumentId origPdf, int origIndex, bool flattenForms );

        /// <summary>
        /// Instantiates a PDF C document from bytes on a managed stream.
        /// </summary>
        EvtaLiaware.IPdfDocumentId OpenDocument( System.IO.Stream stream, string filePath, string upw, xjirsq permissions = xjirsq.jfikch );

        /// <summary>
        /// Instantiates a PDF C document from bytes on a span of bytes.
        /// </summary>
        EvtaLiaware.IPdfDocumentId OpenDocument( System.ReadOnlySpan<byte> source, string filePath, string upw, xjirsq permissions = xjirsq.jfikch );

        /// <summary>
        /// Instantiates a document from a job on disk. The job will not be removed from disk.
        /// </summary>
        EvtaLiaware.IPdfDocumentId OpenDocumentFromJobResult( int jobId, string fileName, string upw );

        /// <summary>
        /// Instantiates a read-only document as is from a job on disk without applying any removing data.
        /// </summary>
        EvtaLiaware.IPdfDocumentId OpenDocumentFromJobResultWithoutForms( int jobId, string fileName );

        /// <summary>
        /// Create an empty document with specified dimensions.
        /// </summary>
        EvtaLiaware.IPdfDocumentId OpenEmptyDocument( double width, double height );

        /// <summary>
        /// Instantiates a new PDF C document from a specified file on disk.
        /// </summary>
        EvtaLiaware.IPdfDocumentId OpenDocument( string filename, string filePath, string upw, xjirsq permissions = xjirsq.jfikch );

        /// <summary>
        /// Places several source pages onto each new sheet of the given size: noPagesWidth across
        /// and noPagesHeight down. For example, 2 and 2 put four source pages on each sheet. The
        /// method returns a new document id, which the caller must close.
        /// </summary>
        EvtaLiaware.IPdfDocumentId CombinePages( EvtaLiaware.IPdfDocumentId documentId, double selPageWidth, double selPageHeight, int noPagesWidth, int noPagesHeight, bool isLandscape );

        /// <summary>
        /// Removes a single metadata entry by key. The other entries are left as they are.
        /// </summary>
        void RemoveMetadataKey( EvtaLiaware.IPdfDocumentId documentId, string key );

        /// <summary>
        /// Removes the passwords and the encryption from the open document. This acts on the
        /// document in memory; the output changes only once the bytes are saved again.
        /// </summary>
        void RemovePasswordsAndEncryption( EvtaLiaware.IPdfDocumentId documentId );

        /// <summary>
        /// Renders one page into a native buffer and returns a pointer to it. The buffer must be
        /// released with FreeBytes once it has been read. The out parameters give the real pixel
        /// size and the page rotation. Width and height are optional. When the flag is set, a
        /// failed render is tried again in safe mode.
        /// </summary>
        System.IntPtr RenderPageImage( EvtaLiaware.IPdfDocumentId documentId, int pageNumber, int? width, int? height, xjirqn renderOptions, int dpi, out int outWidth, out int outHeight, out int pageRotation, bool retryRenderSafeMode );

        /// <summary>
        /// Evaluate pages of PDF document to Image.
        /// </summary>
        /// <param name="documentId">PDF document.</param>
        /// <param name="pageNumbers">Page numbers to render</param>
        /// <param name="width">Image width</param>
        /// <param name="height">Image height</param>
        /// <param name="renderOptions">Flags for rendering page.</param>
        /// <param name="dpi">DPI value to render image</param>
        /// <param name="inSafeMode">Use buffered rendering.</param>
        /// <returns>Image</returns>
        System.Collections.Generic.List<SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32>> RenderPageImages( EvtaLiaware.IPdfDocumentId documentId, System.Collections.Generic.IEnumerable<int> pageNumbers, int? width, int? height, xjirqn renderOptions, int dpi, bool inSafeMode );

        /// <summary>
        /// Sets the metadata.
        /// </summary>
        void SetMetadata( EvtaLiaware.IPdfDocumentId documentId, string key, string value );

        /// <summary>
        /// Sets all meta data for a document using a Dictionary of strings.
        /// </summary>
        void SetMetadataDict( EvtaLiaware.IPdfDocumentId documentId, System.Collections.Generic.Dictionary<string, string> metadata );

        /// <summary>
        /// Changes the page rotation.
        /// </summary>
        void SetPageRotation( EvtaLiaware.IPdfDocumentId documentId, System.Collections.Generic.IEnumerable<int> pageNumbers, xjirsp rotation );

        /// <summary>
        /// Redacts the specified text on a particular page
        /// </summary>
        void RedactText( EvtaLiaware.IPdfDocumentId documentId, int pageNumber, string text, bool useRegex, bool matchCase, string replacementText, bool removeUnderlyingObjects );

        /// <summary>
        /// Creates a rectangle with black background for the particular coordinates
        /// </summary>
        void RedactRegions( EvtaLiaware.IPdfDocumentId documentId, int pageNumber, System.Collections.Generic.IEnumerable<EvtaLiaware.Drawing.RectangleF> regions, bool removeUnderlyingObjects );

        /// <summary>
        /// Removes a page from the document.
        /// </summary>
        int RemovePages( EvtaLiaware.IPdfDocumentId documentId, System.Collections.Generic.IEnumerable<int> pageIndexes );

        /// <summary>
        /// Removes all signatures from PDF.
        /// </summary>
        void RemoveSignatures( EvtaLiaware.IPdfDocumentId documentId );

        /// <summary>
        /// Replaces one word with another word on a specific page.
        /// </summary>
        void ReplaceText( EvtaLiaware.IPdfDocumentId documentId, int pageNumber, string textToReplace, string replacementtext );

        /// <summary>
        /// Removes attachment with given index.
        /// </summary>
        void RemoveAttachment( EvtaLiaware.IPdfDocumentId documentId, int attachmentIndex );

        /// <summary>
        /// Removes an annotation.
        /// </summary>
        int RemoveAnnotation( EvtaLiaware.IPdfDocumentId documentId, int pageIndex, int annotationIndex );

        /// <summary>
        /// Removes bookmark.
        /// </summary>
        void RemoveBookmark( EvtaLiaware.IPdfDocumentId documentId, xjirss bookmark );

        /// <summary>
        /// Removes bookmarks.
        /// </summary>
        void RemoveBookmarks( EvtaLiaware.IPdfDocumentId documentId, System.Collections.Generic.List<xjirss> bookmarks );

        /// <summary>
        /// Removes Form Field to the document.
        /// </summary>
        void RemoveFormField( EvtaLiaware.IPdfDocumentId documentId, xjirqd field );

        /// <summary>
        /// Removes Form Field Annotation to the document.
        /// </summary>
        void RemoveFormFieldAnnotation( EvtaLiaware.IPdfDocumentId documentId, xjirqd field, xjirqf ann );

        /// <summary>
        /// Delete the image object from the current page.
        /// </summary>
        void RemoveImageObject( EvtaLiaware.IPdfDocumentId documentId, xjirpb imgObj );

        /// <summary>
        /// Delete the path object from the current page.
        /// </summary>
        void RemovePathObject( EvtaLiaware.IPdfDocumentId documentId, EvtaLiaware.IDocumentPathObject pathObj );

        /// <summary>
        /// Delete the StructTreeRoot from document.
        /// </summary>
        void RemoveStructTree( EvtaLiaware.IPdfDocumentId documentId );

        /// <summary>
        /// Delete the text object from the current page.
        /// </summary>
        void RemoveTextObject( EvtaLiaware.IPdfDocumentId documentId, EvtaLiaware.IDocumentTextObject txtObj );

        /// <summary>
        /// Resize page to provided size
        /// </summary>
        void ResizePage( EvtaLiaware.IPdfDocumentId documentId, int pageIndex, double width, double height );

        /// <summary>
        /// Sets data for an embedded attachment.
        /// </summary>
        int SetAttachmentData( EvtaLiaware.IPdfDocumentId documentId, int attachmentIndex, System.ReadOnlySpan<byte> data );

        /// <summary>
        /// Sets Form Field Value
        /// </summary>
        void SetFormFieldValue( EvtaLiaware.IPdfDocumentId documentId, xjirqd field, string value );

        /// <summary>
        /// Sets permissions to current document.
        /// </summary>
        EvtaLiaware.IPdfDocumentId SetPermissions( EvtaLiaware.IPdfDocumentId documentId, xjirqo permissions, string userPass, string ownerPass );

        /// <summary>
        /// Background watermark adding the image like wallpaper.
        /// </summary>
        void StampBackgroundWatermark( EvtaLiaware.IPdfDocumentId documentId, SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32> imgSrc );

        /// <summary>
        /// Draw image
        /// </summary>
        void StampFooterWatermark( EvtaLiaware.IPdfDocumentId documentId, SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32> imgSrc, string filePath = null );

        /// <summary>
        /// Transform the geometry content of a page.
        /// </summary>
        void TransformPage( EvtaLiaware.IPdfDocumentId documentId, int pageIndex, double a, double b, double c, double d );

        /// <summary>
        /// Writes the current state of a form field object back into the document. The field should
        /// come from GetFormFields for the same document.
        /// </summary>
        void UpdateFormField( EvtaLiaware.IPdfDocumentId documentId, xjirqd field );

        /// <summary>
        /// Writes the state of a form field annotation back into the document. The annotation is
        /// given together with the form field it belongs to.
        /// </summary>
        void UpdateFormFieldAnnotation( EvtaLiaware.IPdfDocumentId documentId, xjirqd field, xjirqf ann );

        /// <summary>
        /// Updates an existing image object.
        /// </summary>
        void UpdateImageObject( EvtaLiaware.IPdfDocumentId documentId, xjirpb imgObj );

        /// <summary>
        /// Updates an existing path object.
        /// </summary>
        void UpdatePathObject( EvtaLiaware.IPdfDocumentId documentId, EvtaLiaware.IDocumentPathObject pathObj );

        /// <summary>
        /// Updates an existing text object.
        /// </summary>
        void UpdateTextObject( EvtaLiaware.IPdfDocumentId documentId, EvtaLiaware.IDocumentTextObject txtObj );

        /// <summary>
        /// Given an index, gets information about a font within a PDF document.
        /// </summary>
        xjirsm GetFontInfoAt( EvtaLiaware.IPdfDocumentId documentId, uint index );

        /// <summary>
        /// Adds a new font to the document.
        /// </summary>
        xjirsm AddFont( EvtaLiaware.IPdfDocumentId documentId, string font );

        /// <summary>
        /// Adds a new font to the document.
        /// </summary>
        xjirsm AddFont( EvtaLiaware.IPdfDocumentId documentId, byte[] fontBuffer );

        /// <summary>
        /// Embeds a font into the PDF.
        /// </summary>
        bool EmbedFont( EvtaLiaware.IPdfDocumentId documentId, uint fontIndex, byte[] fontData, xjirsl fontFormat );

        /// <summary>
        /// Remove fonts by name.
        /// </summary>
        uint RemoveFont( EvtaLiaware.IPdfDocumentId documentId, string fontName );

        /// <summary>
        /// Replaces a font in a PDF document.
        /// </summary>
        uint ReplaceFont( EvtaLiaware.IPdfDocumentId documentId, uint fontIndex, string font );

        /// <summary>
        /// Replaces a font in a PDF document.
        /// </summary>
        uint ReplaceFont( EvtaLiaware.IPdfDocumentId documentId, uint fontIndex, byte[] fontData, xjirsl fontFormat = xjirsl.oabobl );

        /// <summary>
        /// Un-Embeds the specified font.
        /// </summary>
        uint UnEmbedFont( EvtaLiaware.IPdfDocumentId documentId, EvtaLiaware.IDocumentFontObject oldFont );

        /// <summary>
        /// Gets all the font in the document's resources on all pages.
        /// </summary>
        xjirsn FindFonts( EvtaLiaware.IPdfDocumentId documentId, string pageNumbers );

        /// <summary>
        /// Adds font to pdf doc Font Resources
        /// </summary>
        string AddFontIntoPageResources( EvtaLiaware.IPdfDocumentId documentId, int pageIndex, xjirsm font, float fontSize );
    }
}

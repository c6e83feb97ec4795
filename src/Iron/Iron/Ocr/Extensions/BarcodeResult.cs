using System;
using Iron.Ocr.Native;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Represent barcode-read results from the IronTesseract Engine
/// </summary>
#if IRONOCR_DISTRIBUTION
internal
#else
public
#endif
    class BarcodeResult : NativeObject
{
    private readonly bool _isPdf;

    public BarcodeResult(IntPtr pointer, bool isPdf, bool hasOwnership = true) : base(pointer, hasOwnership)
    {
        _isPdf = isPdf;
    }

    internal unsafe BarcodeResult(IronOcrNative.itsoed* pointer, bool hasOwnership = true)
        : this((IntPtr)pointer, false, hasOwnership)
    {
    }

    internal unsafe BarcodeResult(IronOcrNative.itsoec* pointer, bool hasOwnership = true)
        : this((IntPtr)pointer, true, hasOwnership)
    {
    }

    /// <summary>
    /// True if the barcode is from a PDF
    /// </summary>
    public bool IsPdf => _isPdf;

    /// <summary>
    /// The decoded value of the barcode
    /// </summary>
    public unsafe string Value
    {
        get
        {
            ThrowIfDisposed();
            byte* stringDataPointer;
            IronException.ThrowIfNativeError(
                IsPdf
                    ? IronOcrNative.itsoec_get_value(
                        (IronOcrNative.itsoec*)_wrappedPointer,
                        &stringDataPointer)
                    : IronOcrNative.itsoed_get_value(
                        (IronOcrNative.itsoed*)_wrappedPointer,
                        &stringDataPointer
                    )
            );
            return Utf8Helper.DecodeAndFreeString((IntPtr)stringDataPointer);
        }
    }

    /// <summary>
    /// The symbology type of the barcode
    /// </summary>
    public unsafe BarcodeTypes BarCodeType
    {
        get
        {
            ThrowIfDisposed();
            IronOcrNative.itsoen barType;
            try
            {
                IronException.ThrowIfNativeError(
                    IsPdf
                        ? IronOcrNative.itsoec_get_barcodeType(
                            (IronOcrNative.itsoec*)_wrappedPointer,
                            &barType)
                        : IronOcrNative.itsoed_get_barcodeType(
                            (IronOcrNative.itsoed*)_wrappedPointer,
                            &barType
                        )
                );
                return new BarcodeTypes(barType);
            }
            finally
            {
                IronOcrNative.Delete_EvtaLiaware_IronOCR_Types_BarcodeTypes(&barType);
            }
        }
    }

    /// <summary>
    /// The location of the barcode in our input, if available
    /// </summary>
    public unsafe Rectangle BoundingBox
    {
        get
        {
            ThrowIfDisposed();
            IronOcrNative.itsoee boundingBox;
            boundingBox = default;
            try
            {
                IronException.ThrowIfNativeError(
                    IsPdf
                        ? IronOcrNative.itsoec_get_boundingBox(
                            (IronOcrNative.itsoec*)_wrappedPointer,
                            &boundingBox)
                        : IronOcrNative.itsoed_get_boundingBox(
                            (IronOcrNative.itsoed*)_wrappedPointer,
                            &boundingBox
                        )
                );
                return new Rectangle(boundingBox);
            }
            finally
            {
                IronOcrNative.Delete_EvtaLiaware_Drawing_Rectangle(&boundingBox);
            }
        }
    }

    /// <summary>
    /// The page number of the PDF containing the barcode if IsPDF else 0
    /// </summary>
    public unsafe int PageNumber
    {
        get
        {
            ThrowIfDisposed();
            int pageNumber;
            if (!IsPdf)
                return 0;
            IronException.ThrowIfNativeError(
                IronOcrNative.itsoec_get_pageNumber(
                    (IronOcrNative.itsoec*)_wrappedPointer,
                    &pageNumber
                )
            );
            return pageNumber;
        }
    }

    protected override unsafe void DisposeNativeObject()
    {
        if (IsPdf)
            IronOcrNative.Delete_EvtaLiaware_IronOCR_Types_BarcodeResultPdfBarcode(
                (IronOcrNative.itsoec*)_wrappedPointer
            );
        else
            IronOcrNative.Delete_EvtaLiaware_IronOCR_Types_BarcodeResult(
                (IronOcrNative.itsoed*)_wrappedPointer
            );
    }
}

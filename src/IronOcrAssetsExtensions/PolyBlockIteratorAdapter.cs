/*
 * Wraps a native Tesseract poly-block iterator handle and sends every query through the API of the
 * page iterator it was created from. Each member first checks that the wrapper is not disposed.
 * When the handle is zero it returns a fixed default (false, null, Rect.Empty, PT_UNKNOWN or
 * page-up properties) without calling native code. Disposal deletes the native iterator through
 * the parent's API, so the parent must still give a usable API at that point.
 */
using DynamicTesseract;
using IronOcr.Assets.Extensions;
using System;
using System.Runtime.InteropServices;

namespace IronOcr.Assets.Extensions
{
    internal class PolyBlockIteratorAdapter : DisposableBase
    {
        /// <summary>
        /// The parent is used only to reach the API and its original image.
        /// </summary>
        protected readonly PageIteratorAdapter _Parent;
        /// <summary>
        /// HandleRef keeps this wrapper reachable while a native call that uses the pointer is
        /// running.
        /// </summary>
        protected readonly HandleRef Handle;

        internal TesseractAPIAdapter API
        {
            get { return _Parent.API; }
        }

        internal PolyBlockIteratorAdapter(PageIteratorAdapter parent, IntPtr pIterator)
        {
            _Parent = parent;
            Handle = new HandleRef(this, pIterator);
        }

        /// <summary>
        /// With a zero handle this does nothing at all.
        /// </summary>
        public void Begin()
        {
            VerifyNotDisposed();
            if (Handle.Handle != IntPtr.Zero)
            {
                API.TessPolyBlockIteratorBegin(Handle);
            }
        }

        public bool Next(TessPageIteratorLevel level)
        {
            VerifyNotDisposed();
            if (Handle.Handle == IntPtr.Zero)
                return false;
            return API.TessPolyBlockIteratorNext(Handle, level) != 0;
        }

        /// <summary>
        /// This advances at the element level only while the iterator is not at the final element
        /// of the enclosing level, so iteration stops at that level's end. With a zero handle
        /// IsAtFinalElement gives false, Next(element) is called, and that also returns false.
        /// </summary>
        public bool Next(TessPageIteratorLevel level, TessPageIteratorLevel element)
        {
            VerifyNotDisposed();
            if (!IsAtFinalElement(level, element))
                return Next(element);
            return false;
        }

        public bool IsAtBeginningOf(TessPageIteratorLevel level)
        {
            VerifyNotDisposed();
            if (Handle.Handle == IntPtr.Zero)
                return false;
            return API.TessPolyBlockIteratorIsAtBeginningOf(Handle, level) != 0;
        }

        public bool IsAtFinalElement(TessPageIteratorLevel level, TessPageIteratorLevel element)
        {
            VerifyNotDisposed();
            if (Handle.Handle == IntPtr.Zero)
                return false;
            return API.TessPolyBlockIteratorIsAtFinalElement(Handle, level, element) != 0;
        }

        public PolyBlockType BlockType
        {
            get
            {
                VerifyNotDisposed();
                if (Handle.Handle != IntPtr.Zero)
                    return API.TessPolyBlockIteratorGetBlockType(Handle);
                return PolyBlockType.PT_UNKNOWN;
            }
        }

        public Pix GetBinaryImage(TessPageIteratorLevel level)
        {
            VerifyNotDisposed();
            if (Handle.Handle != IntPtr.Zero)
                return Pix.Create(API.TessPolyBlockIteratorGetBinaryImage(Handle, level));
            return null;
        }

        /// <summary>
        /// A zero handle yields null with left and top set to 0.
        /// </summary>
        public Pix GetImage(TessPageIteratorLevel level, int padding, out int left, out int top)
        {
            VerifyNotDisposed();
            if (Handle.Handle == IntPtr.Zero)
            {
                left = 0;
                top = 0;
                return null;
            }
            // The parent's original image is passed to the native call, which fills left and top.
            return Pix.Create(API.TessPolyBlockIteratorGetImage(Handle, level, padding, _Parent.API.OriginalImage, out left, out top));
        }

        public bool TryGetBoundingBox(TessPageIteratorLevel level, out Rect boundingBox)
        {
            VerifyNotDisposed();
            int left, top, right, bottom;
            // The && short-circuit keeps the native call from running on a zero handle. A native
            // result of 0 also leads to Rect.Empty and false.
            if (Handle.Handle != IntPtr.Zero && API.TessPolyBlockIteratorBoundingBox(Handle, level, out left, out top, out right, out bottom) != 0)
            {
                boundingBox = Rect.FromCoords(left, top, right, bottom);
                return true;
            }
            boundingBox = Rect.Empty;
            return false;
        }

        public bool TryGetBaseline(TessPageIteratorLevel level, out Rect baseline)
        {
            VerifyNotDisposed();
            int x1, y1, x2, y2;
            // The two baseline end points are stored as the opposite corners of a Rect.
            if (Handle.Handle != IntPtr.Zero && API.TessPolyBlockIteratorBaseline(Handle, level, out x1, out y1, out x2, out y2) != 0)
            {
                baseline = Rect.FromCoords(x1, y1, x2, y2);
                return true;
            }
            baseline = Rect.Empty;
            return false;
        }

        public ElementProperties GetProperties()
        {
            VerifyNotDisposed();
            if (Handle.Handle == IntPtr.Zero)
            {
                // These are the default properties returned when there is no native iterator.
                return new ElementProperties(Orientation.PageUp, TextLineOrder.TopToBottom, WritingDirection.LeftToRight, 0f);
            }
            Orientation orientation;
            WritingDirection writingDirection;
            TextLineOrder textLineOrder;
            float deskewAngle;
            // The native call fills writing direction before line order, while the constructor
            // below takes line order first, so the arguments are reordered on purpose.
            API.TessPolyBlockIteratorOrientation(Handle, out orientation, out writingDirection, out textLineOrder, out deskewAngle);
            return new ElementProperties(orientation, textLineOrder, writingDirection, deskewAngle);
        }

        /// <summary>
        /// The native iterator is deleted whatever the value of disposing, and a zero handle skips
        /// the call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (Handle.Handle != IntPtr.Zero)
            {
                API.TessPolyBlockIteratorDelete(Handle);
            }
        }
    }
}

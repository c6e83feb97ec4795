/*
 * Converts between a native path-segment struct (oxyiyi) and a managed segment that holds a type,
 * a close flag and a coordinate. A segment comes either from reading a native struct or from
 * copying another IPathSegment. GetPointer writes the struct, with its vruvqt marker set to 1,
 * into its own or a caller's buffer, and DeletePointer or Dispose frees that buffer when this
 * object allocated it.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using EvtaLiaware;

// ReSharper disable InconsistentNaming
namespace Iron.Ocr.Extensions
{
    internal class oxyiyk : IPathSegment, EvtaLiaware.Pdfium.IMarshalableStruct, IDisposable
    {
        private IntPtr pointer = IntPtr.Zero;
        private bool isExternalBuffer;
        private oxyiyi nativeInfo;

        /// <summary>
        /// Each conversion allocates new memory through GetPointer and frees the block this object
        /// held before.
        /// </summary>
        public static implicit operator IntPtr(oxyiyk settings)
        {
            return settings.GetPointer();
        }

        #region Fields

        private PointF coordinate = PointF.Empty;

        #endregion

        #region Properties

        public PointF Coordinate
        {
            get => coordinate;
            set => coordinate = value;
        }

        private bool isClose;

        public bool IsClose
        {
            get => isClose;
            set => isClose = value;
        }

        /// <summary>
        /// A segment that is not read from native memory or copied stays Invalid until Type is
        /// assigned.
        /// </summary>
        private PathSegmentTypes type = PathSegmentTypes.Invalid;
        public PathSegmentTypes Type
        {
            get => type;
            set => type = value;
        }

        #endregion

        #region EvtaLiaware.Drawing.PdfiumPath Extension Internal API
        internal oxyiyk(IDocumentId documentId, IntPtr pointer)
        {
            // The struct is only read. Its memory is neither freed nor kept, so the caller still
            // owns it.
            var segmentInfo = Marshal.PtrToStructure<oxyiyi>(pointer);
            Type = (PathSegmentTypes)segmentInfo.vruvqp;
            IsClose = segmentInfo.vruvqq != 0;
            Coordinate = new PointF(segmentInfo.vruvqr, segmentInfo.vruvqs);
        }

        internal oxyiyk(IPathSegment segment)
        {
            Type = segment.Type;
            IsClose = segment.IsClose;
            Coordinate = segment.Coordinate;
        }

        #endregion

        #region IMarshalableStruct

        /// <summary>
        /// Frees the struct memory only when a pointer is held, the recorded marker is nonzero and
        /// the buffer was not supplied by the caller. A caller's buffer is just forgotten.
        /// </summary>
        public void DeletePointer()
        {
            if (pointer != IntPtr.Zero)
            {
                if (nativeInfo.vruvqt != 0 && !isExternalBuffer)
                {
                    Marshal.FreeHGlobal(pointer);
                }

                pointer = IntPtr.Zero;
                isExternalBuffer = false;
            }
        }

        /// <summary>
        ///     Converts the image c# object into bytes that can then be exchanged with Pdfium, a native library
        ///     reference: https://dotnet.microsoft.com/learn/data/interop-tutorial
        ///     https://developer.ibm.com/technologies/systems/tutorials/l-challenge2/
        /// </summary>
        /// <param name="optionalBuffer">Optional pointer of C corresponding allocated buffer.</param>
        public IntPtr GetPointer(IntPtr? optionalBuffer = null)
        {
            // Releases the previous allocation first, so pointers returned earlier become invalid
            // once this runs.
            DeletePointer();
            var segmentInfo = default(oxyiyi);
            segmentInfo.vruvqp = (int)Type;

            segmentInfo.vruvqq = IsClose ? 1 : 0;


            segmentInfo.vruvqr = Coordinate.X;
            segmentInfo.vruvqs = Coordinate.Y;
            // The marker tells DeletePointer that this struct was written here and may be freed.
            segmentInfo.vruvqt = 1;

            nativeInfo = segmentInfo;
            // Recording who owns the buffer keeps DeletePointer from freeing memory supplied by
            // the caller.
            isExternalBuffer = optionalBuffer != null;
            if (optionalBuffer == null)
            {
                optionalBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(segmentInfo));
            }

            pointer = optionalBuffer.Value;
            Marshal.StructureToPtr(segmentInfo, optionalBuffer.Value, false);

            return optionalBuffer.Value;
        }

        public void Dispose()
        {
            DeletePointer();
        }

        #endregion
    }
}

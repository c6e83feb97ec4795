/*
 * Converts between a native image-object struct (oxyiyg) and a managed object that holds a page
 * index, an object number, scale, translation, a bounding box, a transform matrix, a flag and a
 * decoded image. The pointer constructor reads the struct and turns its byte buffer into a bitmap.
 * It passes the struct to the interop free helper when the struct's lfynyx field is zero.
 * GetPointer works the other way: it JPEG-encodes the image into newly allocated unmanaged memory
 * and writes a struct into a fresh or caller-supplied buffer. The pointer, nativeInfo and
 * isExternalBuffer fields record that allocation so DeletePointer, Dispose or the next GetPointer
 * call can free it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using EvtaLiaware;
using EvtaLiaware.Drawing;
using EvtaLiaware.Logger;
using EvtaLiaware.Shared;

// ReSharper disable InconsistentNaming
// ReSharper disable ConvertIfStatementToReturnStatement
// ReSharper disable ConvertIfStatementToNullCoalescingAssignment

namespace Iron.Ocr.Extensions
{
    // ReSharper disable once InconsistentNaming
    internal class oxyiyh : oxyixr, oxyixx, IDocumentObject, IDocumentImageObject, IBoundedDocumentObject, IBounded,
        ITransformable, EvtaLiaware.Pdfium.IMarshalableStruct, IDisposable
    {
        /// <summary>
        /// Address of the struct last written by GetPointer. It is zero whenever this object holds
        /// no native allocation.
        /// </summary>
        private IntPtr pointer = IntPtr.Zero;
        /// <summary>
        /// Set when GetPointer wrote into a caller-supplied buffer. DeletePointer then frees only
        /// the image byte block and leaves the struct memory to its owner.
        /// </summary>
        private bool isExternalBuffer;
        /// <summary>
        /// Copy of the struct last written by GetPointer. DeletePointer reads its image-byte
        /// pointer and its lfynyx marker to decide what to release.
        /// </summary>
        private oxyiyg nativeInfo;

        private oxyizw context;
        private bool flag;
        private IDocumentId documentId;
        private uint objNum;
        private uint pageIndex;
        private IAnyImage image;

        private RectangleF boundingBox = RectangleF.Empty;
        private PointF scale = PointF.Empty;
        private PointF translate = PointF.Empty;
        private double rotation;
        private MatrixStruct matrix = new MatrixStruct();

        /// <summary>
        /// Each conversion calls GetPointer without a buffer. It therefore allocates new memory and
        /// frees what this object held before, and it throws when Image is null.
        /// </summary>
        public static implicit operator IntPtr(oxyiyh settings)
        {
            return settings.GetPointer();
        }

        public oxyizw usqkvg
        {
            get => context;
            set => context = value;
        }

        /// <summary>
        /// Set from the native struct (any nonzero value reads as true) or copied by the clone
        /// constructor. GetPointer writes it back as 1 or 0.
        /// </summary>
        public bool uaqlai
        {
            get => flag;
            private set => flag = value;
        }

        public IDocumentId DocumentId
        {
            get => documentId;
            set => documentId = value;
        }

        public uint ObjNum
        {
            get => objNum;
            set => objNum = value;
        }

        public uint PageIndex
        {
            get => pageIndex;
            set => pageIndex = value;
        }

        public IAnyImage Image
        {
            get => image;
            set => image = value;
        }

        public RectangleF BoundingBox
        {
            get => boundingBox;
            set => boundingBox = value;
        }

        public PointF Scale
        {
            get => scale;
            set => scale = value;
        }

        public PointF Translate
        {
            get => translate;
            set => translate = value;
        }

        public double Rotation
        {
            get => rotation;
            set => rotation = value;
        }

        public MatrixStruct Matrix
        {
            get => matrix;
            set => matrix = value;
        }

        // Clone file. 
        internal oxyiyh(oxyixr fileImage)
        {
            // Copies every descriptive property and the same Image value without re-encoding it.
            // The copy gets no native pointer state and no context, so it starts with nothing to
            // free.
            DocumentId = fileImage.DocumentId;
            ObjNum = fileImage.ObjNum;
            PageIndex = fileImage.PageIndex;
            Scale = fileImage.Scale;
            Translate = fileImage.Translate;
            Rotation = fileImage.Rotation;
            BoundingBox = fileImage.BoundingBox;
            Matrix = fileImage.Matrix;
            Image = fileImage.Image;
            uaqlai = fileImage.uaqlai;
        }

        internal oxyiyh()
        {
        }

        public oxyiyh(IDocumentId documentId, IntPtr pointer)
        {
            // The caller's struct is read into a managed copy; all later steps use that copy.
            var imageInfo = Marshal.PtrToStructure<oxyiyg>(pointer);
            PageIndex = (uint)imageInfo.lfynxz;
            ObjNum = (uint)imageInfo.lfynya;
            DocumentId = documentId;
            Scale = new PointF((float)imageInfo.lfynyh, (float)imageInfo.lfynyi);
            Translate = new PointF((float)imageInfo.lfynyj, (float)imageInfo.lfynyk);
            Rotation = 1;
            // The width is right minus left, and the height is minus (top minus bottom). For
            // example, left 10, right 110, top 200 and bottom 50 give x 10, y 200, width 100 and
            // height -150. GetPointer's Bottom (Y + Height) then yields 50 again, so all four
            // edges round-trip.
            BoundingBox = new RectangleF((float)imageInfo.lfynyd, (float)imageInfo.lfynyf,
                (float)imageInfo.lfynye - (float)imageInfo.lfynyd,
                -1 * ((float)imageInfo.lfynyf - (float)imageInfo.lfynyg));
            Matrix = new MatrixStruct
                {
                    A = imageInfo.lfynyl,
                    B = imageInfo.lfynym,
                    C = imageInfo.lfynyn,
                    D = imageInfo.lfynyo,
                    E = imageInfo.lfynyp,
                    F = imageInfo.lfynyq
                };
            uaqlai = imageInfo.lfynyw != 0;


            // Only a positive byte count makes the buffer at lfynyc get copied into a managed
            // array and decoded. Otherwise Image stays null, and a later GetPointer on this object
            // throws.
            if (imageInfo.lfynyb > 0)
            {
                var serverBytes = new byte[imageInfo.lfynyb];
                Marshal.Copy(imageInfo.lfynyc, serverBytes, 0, imageInfo.lfynyb);
                Image = AnyBitmap.FromBytes(serverBytes);
            }

            // A zero lfynyx hands the given struct, sized by the managed layout, to the interop
            // FreeStruct helper. Structs written by GetPointer carry 1 here, so reading them back
            // does not free them.
            if (imageInfo.lfynyx == 0)
            {
                EvtaLiaware.Pdfium.PdfiumInterop.FreeStruct(out pointer,
                    Marshal.SizeOf<oxyiyg>());
            }
        }

        #region IMarshalableStruct

        /// <summary>
        ///     Converts the PDF image managed object into bytes that can then be exchanged with Pdfium, a native library
        ///     reference: https://dotnet.microsoft.com/learn/data/interop-tutorial
        ///     https://developer.ibm.com/technologies/systems/tutorials/l-challenge2/
        /// </summary>
        /// <param name="optionalBuffer">Optional pointer of C corresponding allocated buffer.</param>
        public IntPtr GetPointer(IntPtr? optionalBuffer = null)
        {
            // Throwing here, before DeletePointer runs, leaves any earlier allocation and its
            // returned pointer untouched.
            if (Image == null)
            {
                throw new oxyilw("An image is required to create a native pointer.");
            }

            // Frees the previous call's image bytes, and its struct memory when that memory was
            // self-allocated, so repeated calls do not pile up unmanaged blocks. Pointers returned
            // earlier must not be used afterwards.
            DeletePointer();

            // Starting from default makes every field not assigned below zero.
            var imageInfo = default(oxyiyg);
            imageInfo.lfynya = ObjNum;
            imageInfo.lfynxz = PageIndex;

            imageInfo.lfynyh = Scale.X;
            imageInfo.lfynyi = Scale.Y;

            imageInfo.lfynyj = Translate.X;
            imageInfo.lfynyk = Translate.Y;

            // RectangleF's Left and Top are X and Y, while Right and Bottom add Width and Height,
            // matching the layout the pointer constructor builds.
            imageInfo.lfynyd = BoundingBox.Left;
            imageInfo.lfynye = BoundingBox.Right;
            imageInfo.lfynyf = BoundingBox.Top;
            imageInfo.lfynyg = BoundingBox.Bottom;

            imageInfo.lfynyl = Matrix.A;
            imageInfo.lfynym = Matrix.B;
            imageInfo.lfynyn = Matrix.C;
            imageInfo.lfynyo = Matrix.D;
            imageInfo.lfynyp = Matrix.E;
            imageInfo.lfynyq = Matrix.F;

            if (Image != null)
            {
                // The image is re-encoded as JPEG on every call. The bytes go into a new unmanaged
                // block that this object owns until DeletePointer frees it through nativeInfo.
                var serverBytes = Image.ExportBytesAsJpg();
                imageInfo.lfynyb = serverBytes.Length;
                imageInfo.lfynyc = Marshal.AllocHGlobal(serverBytes.Length);
                Marshal.Copy(serverBytes, 0, imageInfo.lfynyc, serverBytes.Length);
                imageInfo.lfynyu = 7;
                imageInfo.lfynyt = 105;
                imageInfo.lfynyv = 1;
                imageInfo.lfynyr = Image.Width;
                imageInfo.lfynys = Image.Height;
            }
            else
            {
                imageInfo.lfynyb = 0;
                imageInfo.lfynyc = IntPtr.Zero;
                imageInfo.lfynyu = 0;
                imageInfo.lfynyt = 0;
                imageInfo.lfynyv = -1;
                imageInfo.lfynyr = 0;
                imageInfo.lfynys = 0;
            }

            imageInfo.lfynyw = uaqlai? 1 : 0;
            // Marks the struct as allocated by this class. DeletePointer frees nothing unless this
            // marker is set in nativeInfo, and the pointer constructor skips freeing structs that
            // carry it.
            imageInfo.lfynyx = 1;

            // Saved before the buffer is chosen, so that DeletePointer can find the image byte
            // block even if StructureToPtr fails later.
            nativeInfo = imageInfo;
            isExternalBuffer = optionalBuffer != null;
            if (optionalBuffer == null)
            {
                // Without a caller buffer, a block of the struct's marshalled size is allocated
                // here and later freed by DeletePointer.
                optionalBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(imageInfo));
            }

            pointer = optionalBuffer.Value;
            // Passing false means nothing is released from the target memory before writing, since
            // it is fresh or supplied by the caller.
            Marshal.StructureToPtr(imageInfo, optionalBuffer.Value, false);

            return optionalBuffer.Value;
        }

        public void Dispose()
        {
            // Unmanaged memory from GetPointer is released only through this method, DeletePointer
            // or the next GetPointer call.
            DeletePointer();
        }

        /// <summary>
        /// Frees only when a pointer is held and the recorded marker is nonzero: first the image
        /// bytes, then the struct memory unless the caller owns it. The fields are reset either
        /// way, so a second call finds the pointer zero and frees nothing.
        /// </summary>
        public void DeletePointer()
        {

            if (pointer != IntPtr.Zero && nativeInfo.lfynyx != 0)
            {
                if (nativeInfo.lfynyc != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(nativeInfo.lfynyc);
                }

                if (!isExternalBuffer)
                {
                    Marshal.FreeHGlobal(pointer);
                }
            }

            pointer = IntPtr.Zero;
            nativeInfo.lfynyc = IntPtr.Zero;
            isExternalBuffer = false;
        }

        /// <summary>
        ///     Serves as the default hash function.
        /// </summary>
        /// <returns>
        ///     A hash code for the current object.
        /// </returns>
        public override int GetHashCode()
        {
            // Every instance hashes to 1, so hash-based collections put all of them in a single
            // bucket and rely on equality checks to tell them apart.
            return 1;
        }

        #endregion
    }


    internal struct oxyiyj
    {
        internal uint svdrbu;
        internal uint svdrbv;
        internal double svdrbw;
        internal double svdrbx;
        internal double svdrby;
        internal double svdrbz;
        internal double svdrca;
        internal double svdrcb;
        internal double svdrcc;
        internal double svdrcd;
        internal double svdrce;
        internal double svdrcf;
        internal double svdrcg;
        internal double svdrch;
        internal double svdrci;
        internal double svdrcj;
        internal uint svdrck;
        internal uint svdrcl;
        internal uint svdrcm;
        internal uint svdrcn;
        internal int svdrco;
        internal uint svdrcp;
        internal uint svdrcq;
        internal uint svdrcr;
        internal uint svdrcs;
        internal int svdrct;
        internal int svdrcu;
        internal IntPtr svdrcv;
        internal int svdrcw;

        /// <summary>
        /// Calling new oxyiyj() applies these values. default(oxyiyj), an array element or an
        /// uninitialised field still leaves every member zero, including the ones set to 1, -1 or 3
        /// here.
        /// </summary>
        public oxyiyj()
        {
            svdrbu = 0;
            svdrbv = 0;
            svdrbw = 1.0f;
            svdrbx = 1.0f;
            svdrby = 1.0f;
            svdrbz = 1.0f;
            svdrca = -1.0f;
            svdrcb = -1.0f;
            svdrcc = 1;
            svdrcd = 1;
            svdrce = 1;
            svdrcf = 1;
            svdrcg = 1;
            svdrch = 1;
            svdrci = 1;
            svdrcj = 1;
            svdrck = 0;
            svdrcl = 0;
            svdrcm = 0;
            svdrcn = 3;
            svdrco = 0;
            svdrcp = 0;
            svdrcq = 0;
            svdrcr = 0;
            svdrcs = 3;
            svdrct = 0;
            svdrcu = 0;
            svdrcv = IntPtr.Zero;
            svdrcw = 1;
        }
    }
}

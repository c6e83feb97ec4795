/*
 * Moves one document character between managed code and a native record. vjrtvf's field order sets
 * the memory layout Marshal reads and writes, and its isManaged flag tells which side owns the
 * memory. The pointer constructor reads a record and frees natively owned ones; GetPointer builds
 * a fresh record with a wide string in unmanaged memory, which DeletePointer or Dispose later
 * release.
 */
using System;
using System.Runtime.InteropServices;
using EvtaLiaware;
using EvtaLiaware.Abstractions;
using EvtaLiaware.Abstractions.Pdf;
using EvtaLiaware.Pdfium;

namespace Iron.Ocr.Extensions
{
    internal struct vjrtvf
    {
        internal uint objNum;
        internal int contentsLength;
        internal nint contents;
        internal double left;
        internal double right;
        internal double top;
        internal double bottom;
        internal double looseLeft;
        internal double looseRight;
        internal double looseTop;
        internal double looseBottom;
        internal double angle;
        /// <summary>
        /// Zero sends the record back to PdfiumInterop.FreeStruct after reading; otherwise
        /// DeletePointer frees the memory on the managed side.
        /// </summary>
        internal int isManaged;
        public vjrtvf()
        {
            looseLeft = vjruap.xybvfl(1);
            looseRight = vjruap.xybvfl(1);
            looseTop = vjruap.xybvfl(1);
            looseBottom = vjruap.xybvfl(1);
            angle = vjruap.xybvfl(1);
            objNum = (uint)vjruap.xybvfi(0);
            contentsLength = vjruap.xybvfi(0);
            contents = IntPtr.Zero;
            left = vjruap.xybvfl(1);
            right = vjruap.xybvfl(1);
            top = vjruap.xybvfl(1);
            bottom = vjruap.xybvfl(1);
            isManaged = vjruap.xybvfi(1);
        }
    }
    internal class vjrtvg : IMarshalableStruct, IDocumentCharacter, IDisposable
    {
        /// <summary>
        /// pointer and nativeValue remember the last buffer GetPointer filled so DeletePointer can
        /// release it; usesPassedPointer marks a caller-owned buffer that must not be freed here.
        /// </summary>
        private nint pointer = IntPtr.Zero;
        private bool usesPassedPointer;
        private vjrtvf nativeValue;
        /// <summary>
        /// Each conversion calls GetPointer without a buffer, which frees the previous one, so a
        /// pointer from an earlier conversion is invalid once the object is converted again.
        /// </summary>
        public static implicit operator nint(vjrtvg settings) => settings.GetPointer();
        public IDocumentId DocumentId { get; set; }
        public uint ObjNum { get; set; }
        public double Left { get; set; }
        public double Right { get; set; }
        public double Top { get; set; }
        public double Bottom { get; set; }
        public double LooseLeft { get; set; }
        public double LooseRight { get; set; }
        public double LooseTop { get; set; }
        public double LooseBottom { get; set; }
        public double Angle { get; set; }
        public string Contents { get; set; }
        public uint PageIndex { get; set; }

        /// <summary>
        /// Copies every value the interface exposes except PageIndex.
        /// </summary>
        internal vjrtvg(IDocumentCharacter character)
        {
            DocumentId = character.DocumentId;
            ObjNum = character.ObjNum;
            Bottom = character.Bottom;
            Left = character.Left;
            Right = character.Right;
            Top = character.Top;
            LooseLeft = character.LooseLeft;
            LooseRight = character.LooseRight;
            LooseTop = character.LooseTop;
            LooseBottom = character.LooseBottom;
            Angle = character.Angle;
            Contents = character.Contents;
        }

        internal vjrtvg()
        {
        }

        /// <summary>
        /// A natively owned record is freed right after reading, so the caller must not use ptr
        /// afterwards; PageIndex is not part of the record.
        /// </summary>
        public vjrtvg(IDocumentId documentId, nint ptr)
        {
            var value = Marshal.PtrToStructure<vjrtvf>(ptr);
            Left = value.left;
            Right = value.right;
            Top = value.top;
            Bottom = value.bottom;
            LooseLeft = value.looseLeft;
            LooseRight = value.looseRight;
            LooseTop = value.looseTop;
            LooseBottom = value.looseBottom;
            Angle = value.angle;
            Contents = StringMarshaler.PointerToString(value.contents, value.contentsLength);
            ObjNum = value.objNum;
            DocumentId = documentId;
            if(value.isManaged == 0)
                PdfiumInterop.FreeStruct(out ptr, vjruap.xybvfi(12));
        }

        public void Dispose() => DeletePointer();
        /// <summary>
        /// Frees the string and, unless passed in, the struct buffer when the stored record is
        /// managed-owned, then resets the fields so a repeated call does nothing.
        /// </summary>
        public void DeletePointer()
        {
            if (pointer != IntPtr.Zero && nativeValue.isManaged != 0)
            {
                if (nativeValue.contents != IntPtr.Zero)
                    Marshal.FreeHGlobal(nativeValue.contents);
                if (!usesPassedPointer)
                    Marshal.FreeHGlobal(pointer);
            }
            pointer = IntPtr.Zero;
            nativeValue.contents = IntPtr.Zero;
            usesPassedPointer = vjruap.xybvfi(0) != 0;
        }

        public override int GetHashCode() => vjruap.xybvfi(1);
        /// <summary>
        /// Rebuilds the record from the current properties and writes it to passedPointer if given,
        /// else to a new HGlobal block sized by Marshal.SizeOf; a passed buffer stays the caller's
        /// to free.
        /// </summary>
        public nint GetPointer(nint? passedPointer = null)
        {
            DeletePointer();
            var value = new vjrtvf();
            value.left = Left;
            value.right = Right;
            value.bottom = Bottom;
            value.top = Top;
            value.looseLeft = LooseLeft;
            value.looseRight = LooseRight;
            value.looseBottom = LooseBottom;
            value.looseTop = LooseTop;
            value.angle = Angle;
            value.objNum = ObjNum;
            value.contents = StringMarshaler.StringToWidePointer(Contents, out value.contentsLength);
            value.isManaged = vjruap.xybvfi(1);
            nativeValue = value;
            usesPassedPointer = passedPointer.HasValue;
            if (!passedPointer.HasValue)
                passedPointer = Marshal.AllocHGlobal(Marshal.SizeOf(value));
            pointer = passedPointer.Value;
            Marshal.StructureToPtr(value, passedPointer.Value, vjruap.xybvfi(0) != 0);
            return passedPointer.Value;
        }
    }
}

/*
 * Holds one text character's box, loose box, angle, text and object number, and moves it to and
 * from a native struct. The native-pointer constructor copies a struct's fields and frees the
 * struct when its IsManaged flag is zero. GetPointer builds a fresh struct with IsManaged set to
 * one and writes it to a caller-supplied address or a new block. GetPointer and Dispose both call
 * DeletePointer first, so each instance keeps at most one marshaled copy.
 */
using System;
using System.Runtime.InteropServices;
using EvtaLiaware;
using EvtaLiaware.Pdfium;

namespace Iron.Ocr.Extensions
{
    internal class DocumentCharacter : IDocumentCharacter, IDocumentObject, IMarshalableStruct, IDisposable
    {
        /// <summary>
        /// True when the last GetPointer wrote into a caller-supplied target; DeletePointer then
        /// frees the Contents string but leaves the struct block to the caller.
        /// </summary>
        private bool usesExternalPointer;
        private NativeDocumentCharacter nativeCharacter;
        private nint pointer = IntPtr.Zero;

        /// <summary>
        /// Each conversion calls GetPointer, which frees the block from any earlier conversion of
        /// the same instance, so only the newest pointer stays valid.
        /// </summary>
        public static implicit operator nint(DocumentCharacter settings)
        {
            return settings.GetPointer(null);
        }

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

        internal DocumentCharacter(IDocumentCharacter character)
        {
            DocumentId = ((IDocumentObject)character).DocumentId;
            ObjNum = ((IDocumentObject)character).ObjNum;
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

        internal DocumentCharacter()
        {
        }

        public DocumentCharacter(IDocumentId documentId, nint source)
        {
            NativeDocumentCharacter native = Marshal.PtrToStructure<NativeDocumentCharacter>(source);
            Left = native.Left;
            Right = native.Right;
            Top = native.Top;
            Bottom = native.Bottom;
            LooseLeft = native.LooseLeft;
            LooseRight = native.LooseRight;
            LooseTop = native.LooseTop;
            LooseBottom = native.LooseBottom;
            Angle = native.Angle;
            Contents = StringMarshaler.PointerToString(native.Contents, native.ContentsLength);
            ObjNum = native.ObjNum;
            DocumentId = documentId;
            // A zero IsManaged flag means the struct was filled natively, so it is freed here
            // after its fields are copied; a nonzero flag leaves the source with whoever allocated
            // it.
            if (native.IsManaged == 0)
            {
                PdfiumInterop.FreeStruct(out source, ConstantPool.Get(10));
            }
        }

        public void Dispose()
        {
            DeletePointer();
        }

        public void DeletePointer()
        {
            // Nothing is freed unless GetPointer ran since the last release, because only
            // GetPointer sets pointer and sets IsManaged to one.
            if (pointer != IntPtr.Zero && nativeCharacter.IsManaged != 0)
            {
                if (nativeCharacter.Contents != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(nativeCharacter.Contents);
                }
                if (!usesExternalPointer)
                {
                    Marshal.FreeHGlobal(pointer);
                }
            }
            // The reset runs even when nothing was freed, so a second Dispose frees nothing more.
            pointer = IntPtr.Zero;
            nativeCharacter.Contents = IntPtr.Zero;
            usesExternalPointer = false;
        }

        public override int GetHashCode()
        {
            return 1;
        }

        public nint GetPointer(nint? target = null)
        {
            DeletePointer();
            NativeDocumentCharacter native = default;
            native.Left = Left;
            native.Right = Right;
            native.Bottom = Bottom;
            native.Top = Top;
            native.LooseLeft = LooseLeft;
            native.LooseRight = LooseRight;
            native.LooseBottom = LooseBottom;
            native.LooseTop = LooseTop;
            native.Angle = Angle;
            native.ObjNum = ObjNum;
            native.Contents = StringMarshaler.StringToWidePointer(Contents, out native.ContentsLength);
            native.IsManaged = 1;
            nativeCharacter = native;
            // With no target, an HGlobal block sized to the struct is allocated here and later
            // freed by DeletePointer.
            usesExternalPointer = target.HasValue;
            if (!target.HasValue)
            {
                target = Marshal.AllocHGlobal(Marshal.SizeOf<NativeDocumentCharacter>(native));
            }
            pointer = target.Value;
            // fDeleteOld is false, so whatever the target held before is overwritten without being
            // released.
            Marshal.StructureToPtr<NativeDocumentCharacter>(native, target.Value, false);
            return target.Value;
        }
    }
}

/*
 * Represents a form field's name, value, alternate name, type, page, object number, box and option
 * list, and converts it to and from a native struct. The native constructor reads edge coordinates
 * and trimmed strings from a struct. GetPointer writes a fresh struct with IsManaged set to one,
 * allocates every string and both option arrays, and records the struct in nativeField.
 * DeletePointer uses that record to free those allocations. GetPointer and Dispose both call
 * DeletePointer first, so each instance keeps at most one marshaled copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using EvtaLiaware;
using EvtaLiaware.Pdfium;

namespace Iron.Ocr.Extensions
{
    internal class FormField : IFormField, IBoundedObject, IDocumentElement, IDocumentObject, IMarshalableStruct, IDisposable
    {
        /// <summary>
        /// The last struct written by GetPointer; DeletePointer walks its pointers to free the
        /// strings and option arrays, then zeros them.
        /// </summary>
        private NativeFormField nativeField;
        private nint pointer = IntPtr.Zero;
        private List<string> options = new List<string>();
        /// <summary>
        /// Set only when GetPointer allocated the struct block itself, not when it wrote to a
        /// caller-supplied target.
        /// </summary>
        private bool ownsPointer;

        /// <summary>
        /// Each conversion calls GetPointer, which frees the previous conversion's allocations, so
        /// an earlier pointer from the same instance stops being valid.
        /// </summary>
        public static implicit operator nint(FormField settings)
        {
            return settings.GetPointer(null);
        }

        public List<string> Options
        {
            get { return options; }
            internal set { options = value; }
        }

        public string Name { get; set; }
        public FormFieldType FieldType { get; set; }
        public FormFieldFlags Flags { get; set; }
        public FormFieldAppearance Appearance { get; set; }
        public IDocumentId DocumentId { get; set; }
        public uint ObjNum { get; set; }
        public string Value { get; set; }
        public string AlternateName { get; set; }
        public uint PageIndex { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }

        internal FormField(IFormField field)
        {
            // Assigns the source's list itself, so options added later through either field appear
            // in both.
            Options = field.Options;
            Name = field.Name;
            FieldType = field.FieldType;
            DocumentId = field.DocumentId;
            ObjNum = field.ObjNum;
            Value = field.Value;
            PageIndex = field.PageIndex;
            X = ((IBoundedObject)field).X;
            Y = ((IBoundedObject)field).Y;
            Width = ((IBoundedObject)field).Width;
            Height = ((IBoundedObject)field).Height;
            AlternateName = field.AlternateName;
        }

        internal FormField()
        {
        }

        public FormField(IDocumentId documentId, nint source)
        {
            DocumentId = documentId;
            NativeFormField native = Marshal.PtrToStructure<NativeFormField>(source);
            // Name, Value and AlternateName are trimmed, and stay null if the marshaler returns
            // null.
            Name = StringMarshaler.PointerToString(native.Name, native.NameLength)?.Trim();
            Value = StringMarshaler.PointerToString(native.Value, native.ValueLength)?.Trim();
            FieldType = (FormFieldType)native.FieldType;
            ObjNum = native.ObjNum;
            PageIndex = (uint)native.PageIndex;
            // Native edges become an origin and a size: Left 10, Right 110, Bottom 20 and Top 50
            // give X 10, Width 100, Y 20 and Height 30. GetPointer turns them back into the same
            // edges.
            X = native.Left;
            Width = native.Right - native.Left;
            Height = native.Top - native.Bottom;
            Y = native.Bottom;
            AlternateName = StringMarshaler.PointerToString(native.AlternateName, native.AlternateNameLength)?.Trim();
            // Options and OptionLengths are parallel native arrays of OptionCount entries. Entry
            // i's pointer and length are read together to build option i, which is trimmed before
            // it is added.
            if (native.OptionCount > 0)
            {
                int[] lengths = new int[native.OptionCount];
                nint[] pointers = new nint[native.OptionCount];
                Marshal.Copy(native.OptionLengths, lengths, 0, native.OptionCount);
                Marshal.Copy(native.Options, pointers, 0, native.OptionCount);
                for (int i = 0; i < native.OptionCount; i++)
                {
                    string option = StringMarshaler.PointerToString(pointers[i], lengths[i]);
                    Options.Add(option.Trim());
                }
            }
        }

        public void Dispose()
        {
            DeletePointer();
        }

        /// <summary>
        /// Frees the option arrays and strings allocated by GetPointer, and the struct block when
        /// GetPointer allocated it; pointer, not a managed
        /// flag, decides whether anything is freed.
        /// </summary>
        public void DeletePointer()
        {
            if (pointer != IntPtr.Zero)
            {
                // The option strings are freed first, then the option pointer array.
                if (nativeField.Options != IntPtr.Zero)
                {
                    for (int i = 0; i < nativeField.OptionCount; i++)
                    {
                        // Entry i sits i * IntPtr.Size bytes into the array, so in a 64-bit
                        // process option 2 is read at offset 16.
                        nint option = Marshal.ReadIntPtr(nativeField.Options, i * IntPtr.Size);
                        if (option != IntPtr.Zero)
                        {
                            Marshal.FreeHGlobal(option);
                        }
                    }
                    Marshal.FreeHGlobal(nativeField.Options);
                }
                if (nativeField.OptionLengths != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(nativeField.OptionLengths);
                }
                if (nativeField.Name != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(nativeField.Name);
                }
                if (nativeField.Value != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(nativeField.Value);
                }
                if (nativeField.AlternateName != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(nativeField.AlternateName);
                }
                if (ownsPointer)
                {
                    Marshal.FreeHGlobal(pointer);
                }
            }
            // The pointers are zeroed even when nothing was freed, so calling DeletePointer or
            // Dispose again cannot free the same blocks twice.
            ownsPointer = false;
            pointer = IntPtr.Zero;
            nativeField.Options = IntPtr.Zero;
            nativeField.OptionLengths = IntPtr.Zero;
            nativeField.Name = IntPtr.Zero;
            nativeField.Value = IntPtr.Zero;
            nativeField.AlternateName = IntPtr.Zero;
            nativeField.Extra = IntPtr.Zero;
        }

        public override int GetHashCode()
        {
            // String hashes, the field type and the sum of ObjNum and PageIndex are combined by
            // XOR, so ObjNum 3 on page 1 mixes in the same value as ObjNum 1 on page 3.
            int hash = StringHashing.Compute(Name) ^ StringHashing.Compute(Value) ^ StringHashing.Compute(AlternateName) ^ (int)FieldType ^ (int)(ObjNum + PageIndex);
            // The geometry sum is truncated to int: X 10.5, Y 20, Width 100 and Height 30 add to
            // 160.5 and contribute 160.
            hash ^= (int)(X + Y + Width + Height);
            // XOR makes option order irrelevant, and two equal options cancel each other.
            foreach (int optionHash in Options.Select(option => StringHashing.Compute(option)))
            {
                hash ^= optionHash;
            }
            return hash;
        }

        public nint GetPointer(nint? target = null)
        {
            // Frees the allocations of any earlier call before building new ones, keeping one
            // marshaled copy per instance.
            DeletePointer();
            NativeFormField native = default;
            native.IsManaged = 1;
            native.ObjNum = ObjNum;
            native.PageIndex = (int)PageIndex;
            native.FieldType = (int)FieldType;
            native.Left = X;
            native.Right = X + Width;
            native.Top = Y + Height;
            native.Bottom = Y;
            native.Name = StringMarshaler.StringToWidePointer(Name, out native.NameLength);
            native.Value = StringMarshaler.StringToWidePointer(Value, out native.ValueLength);
            native.AlternateName = StringMarshaler.StringToWidePointer(AlternateName, out native.AlternateNameLength);
            native.OptionCount = Options.Count;
            // With options, two blocks are allocated: one of IntPtr.Size per option for the string
            // pointers, and one sized by a pooled constant per option for the lengths. The strings
            // are built into managed arrays first, then copied into those blocks.
            if (Options.Count > 0)
            {
                native.Options = Marshal.AllocHGlobal(IntPtr.Size * Options.Count);
                native.OptionLengths = Marshal.AllocHGlobal(ConstantPool.Get(9) * Options.Count);
                int[] lengths = new int[Options.Count];
                nint[] pointers = new nint[Options.Count];
                for (int i = 0; i < Options.Count; i++)
                {
                    pointers[i] = StringMarshaler.StringToWidePointer(Options[i], out lengths[i]);
                }
                Marshal.Copy(lengths, 0, native.OptionLengths, Options.Count);
                Marshal.Copy(pointers, 0, native.Options, Options.Count);
            }
            else
            {
                native.Options = IntPtr.Zero;
                native.OptionLengths = IntPtr.Zero;
            }
            native.Extra = IntPtr.Zero;
            // Kept so that DeletePointer can later find the string and option allocations to free.
            nativeField = native;
            if (!target.HasValue)
            {
                // With no target the struct block is allocated here and DeletePointer frees
                // this block; a supplied target stays with the caller.
                target = Marshal.AllocHGlobal(Marshal.SizeOf<NativeFormField>(native));
                ownsPointer = true;
            }
            pointer = target.Value;
            // fDeleteOld is false, so the previous contents at the target are overwritten without
            // being released.
            Marshal.StructureToPtr<NativeFormField>(native, target.Value, false);
            return target.Value;
        }
    }
}

/*
 * Converts PDF form-field data between managed properties and the unmanaged FormFieldStruct layout
 * used by the Pdfium interop layer. One constructor reads a native struct by pointer: it trims its
 * length-prefixed strings, copies its option arrays, builds a FormFieldAnnotation for each
 * contiguous annotation slot, and may then release the native struct. GetPointer goes the other
 * way. It allocates fresh unmanaged blocks for strings, option arrays, annotations and the struct
 * itself, and remembers the struct. GetHashCode combines every property, annotation and option so
 * that two field snapshots can be compared by value.
 */
namespace Iron.Ocr.Extensions;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using EvtaLiaware;
using EvtaLiaware.Pdfium;

internal class RawFormField : IFormFieldData, IFormFieldElement, IDocumentObject, IMarshalableStruct, IDisposable
{
    /// <summary>
    /// Each implicit cast calls GetPointer(null), so every conversion allocates and fills a new
    /// native copy of the current property values.
    /// </summary>
    public static implicit operator IntPtr(RawFormField settings) => settings.GetPointer(null);

    IntPtr pointer = IntPtr.Zero;
    /// <summary>
    /// Holds the last struct that GetPointer built, next to pointer, which is the address of its
    /// unmanaged copy.
    /// </summary>
    FormFieldStruct nativeStruct;

    public List<IFormFieldAnnotation> Annotations { get; private set; } = new();

    public IFormFieldEditor Editor { get; set; }
    public List<string> Options { get; internal set; } = new();
    public string Value { get; internal set; }
    public FormFieldFlags Flags { get; internal set; }
    public string FieldType { get; internal set; }
    public string Name { get; internal set; }
    public int Index { get; set; }
    public string AlternateName { get; set; }

    public bool IsReadOnly
    {
        get => Flags.HasFlag(FormFieldFlags.ReadOnly);
        // Only the ReadOnly bit changes and every other flag is kept; for example, Flags =
        // ReadOnly | PushButton set to false leaves only PushButton.
        set => Flags = value ? Flags | FormFieldFlags.ReadOnly : Flags & ~FormFieldFlags.ReadOnly;
    }

    public string DefaultValue { get; set; }
    public uint ObjNum { get; set; }
    public string Description { get; internal set; }

    public IPdfDocumentId PdfDocumentId { get; set; }
    /// <summary>
    /// The raw field never reports a specific type; the collection wraps it in a typed field class
    /// chosen from FieldType and Flags.
    /// </summary>
    public FormFieldType Type => FormFieldType.Unknown;
    public string Style { get; set; }
    public uint PageIndex { get; set; }

    internal RawFormField()
    {
    }

    // Constructor
    internal RawFormField(IFormFieldData field)
    {
        // Annotations and Options take the source's list instances, so the two objects share those
        // lists. Editor, Index, DefaultValue, PdfDocumentId and PageIndex are not copied and keep
        // their defaults.
        Annotations = field.Annotations;
        Options = field.Options;
        Value = field.Value;
        Flags = field.Flags;
        Name = field.Name;
        FieldType = field.FieldType;
        ObjNum = field.ObjNum;
        Description = field.Description;
        AlternateName = field.AlternateName;
        Style = field.Style;
    }

    // Constructor

    internal RawFormField(IPdfDocumentId documentId, IntPtr fieldPointer)
    {
        // Constructor

        PdfDocumentId = documentId;

        // The whole native struct is copied into managed memory first, so every later read uses
        // that copy rather than fieldPointer.
        FormFieldStruct native = Marshal.PtrToStructure<FormFieldStruct>(fieldPointer);

        // Native strings are read using their explicit length fields and then trimmed; a null
        // result stays null through the ?. operator.
        Value = StringMarshaler.PointerToString(native.Value, native.ValueLength)?.Trim();
        Flags = (FormFieldFlags)native.Flags;
        ObjNum = native.ObjNum;
        AlternateName = StringMarshaler.PointerToString(native.AlternateName, native.AlternateNameLength)?.Trim();
        FieldType = StringMarshaler.PointerToString(native.FieldType, native.FieldTypeLength)?.Trim();
        Name = StringMarshaler.PointerToString(native.Name, native.NameLength)?.Trim();
        Description = StringMarshaler.PointerToString(native.Description, native.DescriptionLength)?.Trim();
        Style = StringMarshaler.PointerToString(native.Style, native.StyleLength)?.Trim();

        if (native.OptionCount > xjirwm.pdciqk(0)) // If Options are declared
        {
            // Options arrive as two parallel native arrays: one of string pointers and one of
            // their lengths, both OptionCount long.
            int[] optionLengths = new int[native.OptionCount];
            IntPtr[] optionPointers = new IntPtr[native.OptionCount];

            Marshal.Copy(native.OptionLengths, optionLengths, xjirwm.pdciqk(0), native.OptionCount);
            Marshal.Copy(native.Options, optionPointers, xjirwm.pdciqk(0), native.OptionCount);

            for (int i = xjirwm.pdciqk(0); i < native.OptionCount; i += xjirwm.pdciqk(1))
            {
                string option = StringMarshaler.PointerToString(optionPointers[i], optionLengths[i]);
                Options.Add(option.Trim());
            }
        }

        if (native.AnnotationCount > xjirwm.pdciqk(0)) // if a child form fields exist
        {
            int annotationSize = Marshal.SizeOf<FormFieldAnnotationStruct>();
            for (int i = xjirwm.pdciqk(0); i < native.AnnotationCount; i += xjirwm.pdciqk(1))
            {
                // Annotations sit back to back in a single native block, so slot i begins at i ×
                // the struct size. With a 64-byte struct, for example, i = 2 starts 128 bytes in.
                IntPtr annotationPointer = new IntPtr(((IntPtr)native.Annotations).ToInt64() + i * annotationSize);

                var annotation = new FormFieldAnnotation(documentId, annotationPointer);

                // Each annotation gets a back-reference to the field that owns it.
                annotation.Parent = this;

                Annotations.Add(annotation);
            }
        }

        // When IsManaged reads zero, the native struct is released once all of its data has been
        // copied, and fieldPointer must not be used after this.
        if (native.IsManaged == 0)
        {
            PdfiumInterop.FreeStruct(out fieldPointer, xjirwm.pdciqk(4));
        }
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Scalars are added and each string hash is XORed in, so the result does not depend on the
        // order in which the strings are combined.
        int hash = (int)ObjNum + (int)Flags;
        hash ^= StringHash.Compute(AlternateName);
        hash ^= StringHash.Compute(Name);
        hash ^= StringHash.Compute(Style);
        hash ^= StringHash.Compute(Description);
        hash ^= StringHash.Compute(FieldType);
        hash ^= StringHash.Compute(Value);
        // Annotation and option hashes are XORed, which makes list order irrelevant; two identical
        // options cancel each other, because h ^ h = 0.
        foreach (int annotationHash in Annotations.Select(annotation => annotation.GetHashCode()))
        {
            hash ^= annotationHash;
        }
        foreach (int optionHash in Options.Select(option => StringHash.Compute(option)))
        {
            hash ^= optionHash;
        }
        return hash;
    }

    public void Dispose()
    {
        DeletePointer();
    }

    public IntPtr GetPointer(IntPtr? ptr = null)
    {
        DeletePointer();

        // Builds a fresh struct from the current property values; nothing is reused from an
        // earlier call.
        FormFieldStruct native = default(FormFieldStruct);
        // The native-pointer constructor frees a struct through PdfiumInterop.FreeStruct only when
        // this flag reads zero.
        native.IsManaged = xjirwm.pdciqk(1);
        native.ObjNum = ObjNum;
        native.Flags = (int)Flags;
        native.Style = StringMarshaler.StringToWidePointer(Style, out native.StyleLength);
        // DefaultValue and Index are written here, but the native-pointer constructor does not
        // read them back.
        native.DefaultValue = StringMarshaler.StringToWidePointer(DefaultValue, out native.DefaultValueLength);
        native.Value = StringMarshaler.StringToWidePointer(Value, out native.ValueLength);
        native.Name = StringMarshaler.StringToWidePointer(Name, out native.NameLength);
        native.Description = StringMarshaler.StringToWidePointer(Description, out native.DescriptionLength);
        native.FieldType = StringMarshaler.StringToWidePointer(FieldType, out native.FieldTypeLength);
        native.Index = Index;
        native.AlternateName = StringMarshaler.StringToWidePointer(AlternateName, out native.AlternateNameLength);
        native.OptionCount = Options.Count;

        if (Options.Count > xjirwm.pdciqk(0))
        {
            // Two unmanaged arrays are allocated, holding one string pointer and one length per
            // option, in the same order as Options.
            native.Options = Marshal.AllocHGlobal(IntPtr.Size * Options.Count);
            native.OptionLengths = Marshal.AllocHGlobal(xjirwm.pdciqk(8) * Options.Count);

            var optionLengths = new int[Options.Count];
            var optionPointers = new IntPtr[Options.Count];
            for (int i = xjirwm.pdciqk(0); i < Options.Count; i += xjirwm.pdciqk(1))
            {
                optionPointers[i] = StringMarshaler.StringToWidePointer(Options[i], out optionLengths[i]);
            }

            // The managed arrays are filled first and then copied as whole blocks into the
            // unmanaged arrays.
            Marshal.Copy(optionLengths, xjirwm.pdciqk(0), native.OptionLengths, Options.Count);
            Marshal.Copy(optionPointers, xjirwm.pdciqk(0), native.Options, Options.Count);
        }
        else
        {
            native.Options = IntPtr.Zero;
            native.OptionLengths = IntPtr.Zero;
        }

        native.AnnotationCount = Annotations.Count;
        if (native.AnnotationCount > xjirwm.pdciqk(0))
        {
            var annotationSize = Marshal.SizeOf<FormFieldAnnotationStruct>();
            // A single block holds every annotation struct back to back, matching the layout the
            // reading constructor expects.
            native.Annotations = Marshal.AllocHGlobal(annotationSize * Annotations.Count);

            for (int i = xjirwm.pdciqk(0); i < Annotations.Count; i += xjirwm.pdciqk(1))
            {
                IntPtr annotationPointer = new IntPtr(((IntPtr)native.Annotations).ToInt64() + i * annotationSize);

                // A copy of each annotation marshals itself straight into its own slot of the
                // shared block.
                var annotation = new FormFieldAnnotation(Annotations[i]);
                annotation.GetPointer(annotationPointer);
            }
        }
        else
        {
            native.Annotations = IntPtr.Zero;
        }

        this.nativeStruct = native;

        // The final struct is given its own unmanaged block, and any ptr argument passed in is
        // replaced by this new address.
        ptr = Marshal.AllocHGlobal(Marshal.SizeOf<FormFieldStruct>(native));
        pointer = ptr.Value;
        // The third argument to StructureToPtr decides whether existing contents at the target
        // address are freed before writing.
        Marshal.StructureToPtr(native, ptr.Value, xjirwm.pdciqk(0) != 0);
        return ptr.Value;
    }

    public void DeletePointer()
    {
    }
}

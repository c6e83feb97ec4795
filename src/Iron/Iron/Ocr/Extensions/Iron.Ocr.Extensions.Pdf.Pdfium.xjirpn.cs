/*
 * Holds the typed form fields of one PDF document as an observable list and keeps a form editor
 * informed of changes. The native constructor takes an array of field-struct pointers and reads
 * each into a RawFormField. It then picks a typed field class from the field-type string, plus the
 * push-button and radio flags for button fields, and adds it without contacting the editor. Public
 * Add, Remove, RemoveAt and Clear hide the base methods so that they first call the editor for the
 * stored document id. AddInternal and the copying constructor skip the editor.
 */
namespace Iron.Ocr.Extensions;

using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.InteropServices;
using EvtaLiaware;
using EvtaLiaware.Pdfium;

/// <summary>
/// Represents a form as defined in the PDF document
/// </summary>
public class FormFieldCollection : ObservableCollection<IFormField>, IFormFieldCollection, IList<IFormField>, ICollection<IFormField>, IEnumerable<IFormField>, IEnumerable
{
    /// <summary>
    /// Receives the add and remove calls for this collection's document.
    /// </summary>
    private readonly IFormFieldEditor editor;
    private readonly IPdfDocumentId documentId;
    // Methods

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [Bindable(false)]
    internal FormFieldCollection(IFormFieldEditor formEditor, IPdfDocumentId pdfDocumentId, IntPtr fieldsPointer, int fieldCount, bool ownsPointer = true)
    {
        editor = formEditor;
        documentId = pdfDocumentId;
        // A zero count or a null array pointer leaves the collection empty, and nothing is freed.
        if (fieldCount == 0 || fieldsPointer == IntPtr.Zero)
        {
            return;
        }
        IntPtr[] fieldPointers = new IntPtr[fieldCount];
        Marshal.Copy(fieldsPointer, fieldPointers, xjirwm.pdciqk(0), fieldCount);
        for (int i = xjirwm.pdciqk(0); i < fieldCount; i += xjirwm.pdciqk(1))
        {
            // Each raw field may release its own native struct in its constructor, depending on
            // that struct's IsManaged flag.
            var rawField = new RawFormField(pdfDocumentId, fieldPointers[i]);
            rawField.Editor = formEditor;
            IFormField field = null;

            string fieldType = rawField.FieldType;
            if (fieldType == xjirwl.pdciqh(38078))
            {
                field = new TextFormField(rawField);
            }
            else if (fieldType == xjirwl.pdciqh(38022))
            {
                field = new ComboBoxFormField(rawField);
            }
            else if (fieldType == xjirwl.pdciqh(38025))
            {
                // Button fields are checked in a fixed order: the PushButton flag wins; next,
                // Radio with a non-blank state name on the first annotation gives a radio;
                // anything else becomes a checkbox.
                if (rawField.Flags.HasFlag(FormFieldFlags.PushButton))
                {
                    field = new PushButtonFormField(rawField);
                }
                else if (rawField.Flags.HasFlag(FormFieldFlags.Radio))
                {
                    if (!string.IsNullOrWhiteSpace(rawField.Annotations?.FirstOrDefault()?.StateName))
                    {
                        field = new RadioFormField(rawField);
                    }
                    else
                    {
                        field = new CheckBoxFormField(rawField);
                    }
                }
                else
                {
                    field = new CheckBoxFormField(rawField);
                }
            }
            else if (fieldType == xjirwl.pdciqh(38037))
            {
                field = new SignatureFormField(rawField);
            }

            // Field types that match no branch are skipped and do not appear in the collection.
            if (field != null)
            {
                // base.Add is used so that fields read from the document are not registered with
                // the editor a second time.
                base.Add(field);
            }
        }

        if (ownsPointer)
        {
            // The pointer array itself is released only when the caller hands over ownership.
            PdfiumInterop.FreeBytes(fieldsPointer, xjirwm.pdciqk(0));
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [Bindable(false)]
    internal FormFieldCollection(IFormFieldEditor formEditor, IPdfDocumentId pdfDocumentId, IFormFieldCollection fields)
    {
        editor = formEditor;
        documentId = pdfDocumentId;

        foreach (IFormField field in fields)
        {
            AddInternal(field);
        }
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        int hash = xjirwm.pdciqk(1111);
        // Field hashes are XORed onto a fixed seed, so the order of fields does not affect the
        // result.
        foreach (int fieldHash in from IFormField field in this select field.GetHashCode())
        {
            hash ^= fieldHash;
        }
        return hash;
    }

    System.Collections.IEnumerator IEnumerable.GetEnumerator()
    {
        return this.GetEnumerator();
    }

    /// <summary>
    /// Returns a form field with a name matching the "Pdf Partial Name" field in the PDF file
    /// </summary>
    /// <param name="name">Should match "Partial Name" field in the Document Editor tool.</param>
    public IFormField FindFormField(string name)
    {
        // Names are compared after trimming both sides, so " Total " finds a field named "Total".
        // Name is tried before AlternateName, and a PdfFormException is thrown when neither
        // matches.
        var field = this.FirstOrDefault(f => ((IFormFieldData)f).Name.Trim() == name.Trim());
        if (field != null)
        {
            return field;
        }
        field = this.FirstOrDefault(f => ((IFormFieldData)f).AlternateName.Trim() == name.Trim());
        if (field != null)
        {
            return field;
        }
        throw new PdfFormException(xjirwl.pdciqh(37961) + name + xjirwl.pdciqh(37891));
    }

    /// <summary>
    /// Does not work all the time. Please use the newer Form API.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [Bindable(false)]
    [Obsolete("Please use FindFormField(). Alternatively, you may use LINQ in order to locate a form.", false)]
    public IFormField FindField(string name)
        => FindFormField(name);

    /// <summary>
    /// Does not work all the time. Please use the newer Form API.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [Bindable(false)]
    [Obsolete("Please use the newer Form API in combination with LINQ to locate a form.", false)]
    public IFormField SetField(string name, string newName)
    {
        // Only AlternateName is searched; First throws InvalidOperationException when nothing
        // matches, and the rename is not passed to the editor.
        var field = this.First(f => ((IFormFieldData)f).AlternateName.Trim() == name.Trim());
        ((IFormFieldData)field).AlternateName = newName;
        return field;
    }

    public new void Add(IFormField field)
    {
        // The editor registers the field first, and the object number it returns is stored on the
        // field before the field joins the list.
        field.ObjNum = (uint)editor.AddFormField(documentId, field);
        field.PdfDocumentId = documentId;
        base.Add(field);
    }

    /// <summary>
    /// special internal use for add and not talk to pdfium
    /// </summary>
    /// <param name="field"></param>
    internal void AddInternal(IFormField field)
    {
        base.Add(field);
    }

    public new void RemoveAt(int index)
    {
        // Goes through Remove so that the editor is told about the removal.
        Remove(this[index]);
    }

    public new bool Remove(IFormField field)
    {
        // The editor call comes before the field's document id is cleared and before the base
        // removal.
        editor.RemoveFormField(documentId, field);
        field.PdfDocumentId = null;
        return base.Remove(field);
    }

    /// <summary>
    /// Calls made through a variable typed as Collection or ObservableCollection bind to the hidden
    /// base methods, which skip the editor.
    /// </summary>
    public new void Clear()
    {
        foreach (var field in this)
        {
            editor.RemoveFormField(documentId, field);
            field.PdfDocumentId = null;
        }
        base.Clear();
    }

    public new bool IsReadOnly => false;
}

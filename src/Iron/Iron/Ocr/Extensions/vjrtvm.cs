/*
 * Wraps a native array of form-field pointers in an observable list, choosing a wrapper type for
 * each entry from its native type string and flags, and dropping entries that match no case. Add,
 * Remove, RemoveAt and Clear keep the list and the document in step. They call the shared client
 * with the stored document id and set or clear each field's DocumentId. The second constructor and
 * sgquyf fill the list without any client call. Name lookup tries exact matches before prefix
 * matches, and the two font methods forward directly to the client.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using EvtaLiaware.Abstractions.Pdf;

namespace Iron.Ocr.Extensions;

using System;
using System.Runtime.InteropServices;
using EvtaLiaware.Pdfium;

/// <summary>
/// Represents the collection of form fields of a document.
/// </summary>
public class vjrtvm : System.Collections.ObjectModel.ObservableCollection<vjrtwn>, vjrtwo, IList<vjrtwn>,
    ICollection<vjrtwn>, IEnumerable<vjrtwn>, System.Collections.IEnumerable
{
    /// <summary>
    /// Gets a value indicating whether the collection is read-only.
    /// </summary>
    public bool IsReadOnly => false;

    private readonly vjrtxf pdfClient;

    private readonly IDocumentId documentId;

    /// <inheritdoc />
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [Bindable(false)]
    internal vjrtvm(vjrtxf client, IDocumentId document, nint fieldPointers, int fieldCount,
        bool freePointers = true)
    {
        pdfClient = client;
        documentId = document;
        // With a zero count or a null pointer the list stays empty, and the free step at the end
        // is never reached.
        if (fieldCount == 0 || fieldPointers == IntPtr.Zero)
        {
            return;
        }

        nint[] pointers = new nint[fieldCount];
        // The native block is read as fieldCount pointer-sized addresses; a count of 3 fills
        // pointers[0..2].
        Marshal.Copy(fieldPointers, pointers, 0, fieldCount);
        for (int i = 0; i < fieldCount; i += 1)
        {
            var nativeField = new vjrtvl(document, pointers[i]);
            nativeField.xmudbf = client;
            vjrtwn field = null;
            switch (nativeField.ulwumi)
            {
                case "LineAnnot":
                    field = new vjrtws(nativeField);
                    break;

                case "WidgetAnnot":
                    field = new vjrtwh(nativeField);
                    break;

                case "FormFieldAnnot":
                    // Button is tested first, so a field flagged as both Button and ComboBox
                    // becomes vjrtwq. A ComboBox with no options, or whose first option has a
                    // blank stniav, falls through to vjrtwg.
                    if (nativeField.ulwumh.HasFlag(vjrtwz.Button))
                    {
                        field = new vjrtwq(nativeField);
                    }
                    else if (nativeField.ulwumh.HasFlag(vjrtwz.ComboBox) &&
                             !string.IsNullOrWhiteSpace(
                                 nativeField.ulwume.FirstOrDefault()?.stniav))
                    {
                        field = new vjrtwp(nativeField);
                    }
                    else
                    {
                        field = new vjrtwg(nativeField);
                    }

                    break;

                default:
                    // Any other type string yields a vjrtwr only when it equals the value from
                    // vjruao.xybvff(62931); everything else leaves field null and is skipped.
                    if (nativeField.ulwumi == vjruao.xybvff(62931))
                    {
                        field = new vjrtwr(nativeField);
                    }

                    break;
            }

            if (field != null)
            {
                // base.Add is used so that building the list does not register each field with the
                // client a second time.
                base.Add(field);
            }
        }

        if (freePointers)
        {
            // This runs only after every entry has been wrapped, because the loop reads the array;
            // with freePointers false the array is left alone.
            PdfiumInterop.FreeBytes(fieldPointers, 0);
        }
    }

    /// <inheritdoc />
    internal vjrtvm(vjrtxf client, IDocumentId document, vjrtwo fields)
    {
        pdfClient = client;
        documentId = document;
        foreach (var field in fields)
        {
            sgquyf(field);
        }
    }

    /// <summary>
    /// Sets the font for text fields which do not have a font assigned.
    /// </summary>
    /// <param name="fontName">the name for the font to be used.</param>
    /// <param name="fontBytes">the font in bytes.</param>
    /// <param name="makeFontAvailableForAllFields">prevents error if there are no text fields with no font.</param>
    /// <inheritdoc />
    public void sgquyg(string fontName, byte[] fontBytes, bool makeFontAvailableForAllFields = false) => pdfClient.SetFormFont(documentId, fontName, fontBytes, makeFontAvailableForAllFields);

    /// <summary>
    /// Disables the font fallback mechanism.
    /// </summary>
    /// <inheritdoc />
    public void sgquyh() => pdfClient.DisableFormFontFallback(documentId);

    /// <inheritdoc />
    public override int GetHashCode()
    {
        int hash = 1167;
        // Items are combined by XOR from 1167, so their order does not matter and an empty list
        // hashes to 1167. Equal hashes cancel, so two items hashing to 5 also give 1167.
        foreach (int itemHash in from item in this select item.GetHashCode())
        {
            hash = hash ^ itemHash;
        }

        return hash;
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

    /// <summary>Gets the form field if it is defined.</summary>
    public vjrtwn sgquyi(string name)
    {
        // Both the query and the stored names are trimmed; a null name throws
        // NullReferenceException here.
        var trimmedName = name.Trim();
        // full qualified name first match: x.name or first match: name
        var field = this.FirstOrDefault(f => f.ulwumj.Trim() == trimmedName);
        if (field != null)
        {
            return field;
        }

        field = this.FirstOrDefault(f => f.Name.Trim() == trimmedName);
        if (field != null)
        {
            return field;
        }

        // starts with full qualified name:
        field = this.FirstOrDefault(f => f.ulwumj.Trim().StartsWith(trimmedName));
        if (field != null)
        {
            return field;
        }

        // Each pass scans the whole list before the next pass starts, so an exact match anywhere
        // beats an earlier prefix match. Searching "addr" returns a field named "address" only
        // when no field is named exactly "addr".
        field = this.FirstOrDefault(f => f.Name.Trim().StartsWith(trimmedName));
        if (field != null)
        {
            return field;
        }

        throw new vjrthz("Form does not contain field \"" + name + "\".");
    }

    /// <inheritdoc />
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [Bindable(false)]
    [Obsolete("Please use FindFormField(). Alternatively, you may use LINQ in order to locate a form.")]
    public vjrtwn sgquyj(string name) => sgquyi(name);

    /// <inheritdoc />
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [Bindable(false)]
    [Obsolete("Please use the newer Form API in combination with LINQ to locate a form.")]
    public vjrtwn sgquyk(string name, string newName)
    {
        // First throws InvalidOperationException when no trimmed Name equals the trimmed name;
        // only the first match is renamed, and the client is not called.
        var field = this.First(f => f.Name.Trim() == name.Trim());
        field.Name = newName;
        return field;
    }

    /// <summary>Adds a new field to the form.</summary>
    public void Add(vjrtwn field)
    {
        // The client is called before the list changes, so a throwing AddFormField leaves the list
        // untouched. Because the class lists ICollection<vjrtwn> again, Add called through that
        // interface reaches this method.
        field.ObjNum = (uint)pdfClient.AddFormField(documentId, field);
        field.DocumentId = documentId;
        base.Add(field);
    }

    /// <inheritdoc />
    internal void sgquyf(vjrtwn item) => base.Add(item);

    /// <inheritdoc />
    public new void RemoveAt(int index) => Remove(this[index]);

    /// <summary>Removes the specified form field.</summary>
    public new bool Remove(vjrtwn item)
    {
        // The client removal runs even when item is not in the list, and the return value reports
        // only the list removal.
        pdfClient.RemoveFormField(documentId, item);
        item.DocumentId = null;
        return base.Remove(item);
    }

    /// <summary>Removes all form fields.</summary>
    public new void Clear()
    {
        // Each field is detached natively first; base.Clear then raises a single Reset
        // notification rather than one per field.
        foreach (vjrtwn field in this)
        {
            pdfClient.RemoveFormField(documentId, field);
            field.DocumentId = null;
        }

        base.Clear();
    }
}

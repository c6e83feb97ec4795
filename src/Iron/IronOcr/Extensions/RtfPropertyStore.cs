/*
 * Keeps formatting settings as boxed values in a hashtable, with keys grouped by prefixes such as
 * "character.", "color.", "document.", "paragraph." and "section.". The three private mutators
 * (AddFlags, RemoveProperty, SetProperty) all follow one order: notify listeners before the
 * change, write the table, notify listeners after, then set a modified flag. Callers read single
 * values with GetProperty or a whole group with GetProperties, and can clear the modified flags
 * after reading them. ApplyProperty and ToggleProperty take a property object and pass its key and
 * value through these same mutators.
 */
using System;
using System.Collections;

namespace IronOcr.Extensions
{
internal sealed partial class RtfPropertyStore
{
public const string CharacterPrefix = "character.";
public const string CharacterBold = "character.bold";
public const string CharacterFont = "character.font";
public const string CharacterItalic = "character.italic";
public const string CharacterSize = "character.size";
public const string CharacterStyle = "character.style";
public const string CharacterUnderline = "character.underline";
public const string ColorPrefix = "color.";
public const string ColorBackground = "color.bg";
public const string ColorForeground = "color.fg";
public const string DocumentPrefix = "document.";
public const string DocumentDefaultFontNumber = "document.defaultFontNumber";
public const string DocumentEnableFacingPages = "document.enableFacingPages";
public const string DocumentMarginBottomTwips = "document.marginBottomTwips";
public const string DocumentMarginLeftTwips = "document.marginLeftTwips";
public const string DocumentMarginRightTwips = "document.marginRightTwips";
public const string DocumentMarginTopTwips = "document.marginTopTwips";
public const string DocumentPageHeightTwips = "document.pageHeightTwips";
public const string DocumentPageNumberStart = "document.pageNumberStart";
public const string DocumentPageOrientation = "document.pageOrientation";
public const string DocumentPageWidthTwips = "document.pageWidthTwips";
/// <summary>
/// Alignment numbering differs from the justification numbering below: 1 means right here but
/// center for justification, so the two sets must not be mixed.
/// </summary>
public const int AlignCenter = 2;
public const int AlignFull = 3;
public const int AlignLeft = 0;
public const int AlignRight = 1;
public const int Off = 0;
public const int On = 1;
/// <summary>
/// String forms of on and off, kept apart from the integer On and Off constants.
/// </summary>
public const string TrueValue = "1";
public const string FalseValue = "0";
public const string ParagraphPrefix = "paragraph.";
public const string ParagraphBorder = "paragraph.border";
/// <summary>
/// Border flags are distinct powers of two, so they combine with bitwise OR into one int, for
/// example BorderBottom | BorderLeft = 5, and AddFlags can merge them.
/// </summary>
public const int BorderBottom = 1;
public const string ParagraphBorderCell = "paragraph.borderCell";
public const int BorderDiagonalDown = 16;
public const int BorderDiagonalUp = 32;
public const int BorderLeft = 4;
public const int BorderNone = 0;
public const int BorderRight = 8;
public const int BorderShadow = 64;
public const int BorderThick = 128;
public const int BorderTop = 2;
public const string ParagraphIndentFirstLine = "paragraph.indentFirstLine";
public const string ParagraphIndentLeft = "paragraph.indentLeft";
public const string ParagraphIndentRight = "paragraph.indentRight";
public const string ParagraphJustification = "paragraph.justification";
public const int JustifyLeft = 0;
public const int JustifyDistributed = 4;
public const int JustifyFull = 3;
public const int JustifyRight = 2;
public const int JustifyCenter = 1;
public const int SectionBreakColumn = 1;
public const int SectionBreakEven = 2;
public const int SectionBreakNone = 0;
public const int SectionBreakOdd = 3;
public const int SectionBreakPage = 4;
public const string SectionPrefix = "section.";
public const string SectionBreakType = "section.SectionBreakType";
public const string SectionColumnCount = "section.numberOfColumns";
public const string SectionPageNumberFormat = "section.pageNumberFormat";
public const string SectionPageNumberPositionX = "section.pageNumberPositionX";
public const string SectionPageNumberPositionY = "section.pageNumberPositionY";
private bool characterModified;
private bool documentModified;
private bool paragraphModified;
private bool sectionModified;
/// <summary>
/// Listeners are notified in the order they were added. A listener added twice is notified twice,
/// and RemoveListener drops only the first copy.
/// </summary>
private readonly System.Collections.ArrayList listeners = new System.Collections.ArrayList();
/// <summary>
/// The Hashtable indexer returns null for a missing key, and GetProperty relies on that to signal
/// an unset property.
/// </summary>
protected System.Collections.Hashtable properties = new System.Collections.Hashtable();
/// <summary>
/// The key must already hold a boxed int, because unboxing a missing (null) entry throws. For
/// example, a stored 5 with flags 4 gives 5|4 == 5, so the method returns with no notification;
/// flags 2 stores 7 and notifies.
/// </summary>
private bool AddFlags(string key, int flags)
{
    if (key == null)
    {
        return false;
    }

    int current = (int) properties[key];

    if ((current | flags) == current)
    {
        return true;
    }

    current |= flags;
    NotifyBeforeChange(key);
    properties[key] = current;
    NotifyAfterChange(key);
    SetModified(key, true);
    return true;
}
/// <summary>
/// Same as the int overload, but the stored value must be a boxed long. A boxed int here fails the
/// unboxing cast.
/// </summary>
private bool AddFlags(string key, long flags)
{
    if (key == null)
    {
        return false;
    }

    long current = (long) properties[key];

    if ((current | flags) == current)
    {
        return true;
    }

    current |= flags;
    NotifyBeforeChange(key);
    properties[key] = current;
    NotifyAfterChange(key);
    SetModified(key, true);
    return true;
}
/// <summary>
/// An absent key counts as success and raises no notifications and sets no modified flag.
/// </summary>
private bool RemoveProperty(string key)
{
    if (key == null)
    {
        return false;
    }

    if (!properties.ContainsKey(key))
    {
        return true;
    }

    NotifyBeforeChange(key);
    properties.Remove(key);
    NotifyAfterChange(key);
    SetModified(key, true);
    return true;
}
/// <summary>
/// A null value is rejected with false, so clearing a property has to go through RemoveProperty.
/// </summary>
private bool SetProperty(string key, object value)
{
    if (key == null || value == null)
    {
        return false;
    }

    object current = GetProperty(key);

    // Only equal int or equal long values skip the update. A boxed int never matches a boxed long,
    // and equal strings or other types are still rewritten and notified.
    if (current is int && value is int && (int) current == (int) value)
    {
        return true;
    }

    if (current is long && value is long && (long) current == (long) value)
    {
        return true;
    }

    NotifyBeforeChange(key);
    properties[key] = value;
    NotifyAfterChange(key);
    SetModified(key, true);
    return true;
}
public void AddListener(iodgjg listener)
{
    listeners.Add(listener);
}
/// <summary>
/// Listeners must not be added or removed during a notification, because changing the ArrayList
/// while enumerating it throws.
/// </summary>
public void NotifyAfterChange(string key)
{
    foreach (iodgjg listener in listeners)
    {
        listener.wpdwsc(key);
    }
}
/// <summary>
/// This runs before the table is written, so a listener calling GetProperty here still sees the old
/// value.
/// </summary>
public void NotifyBeforeChange(string key)
{
    foreach (iodgjg listener in listeners)
    {
        listener.wpdwsd(key);
    }
}
/// <summary>
/// Returns a new table holding only the entries whose key starts with prefix, so later changes to
/// the store are not reflected in it. A null prefix throws, and the StartsWith overload used
/// compares by the current culture.
/// </summary>
public System.Collections.Hashtable GetProperties(string prefix)
{
    System.Collections.Hashtable result = new System.Collections.Hashtable();

    if (properties.Count != 0)
    {
        foreach (string key in properties.Keys)
        {
            if (key.StartsWith(prefix))
            {
                result[key] = properties[key];
            }
        }
    }

    return result;
}
public object GetProperty(string key)
{
    return properties[key];
}
/// <summary>
/// True when any of the four group flags is set.
/// </summary>
public bool IsModified()
{
    if (characterModified || paragraphModified || sectionModified)
    {
        return true;
    }

    return documentModified;
}
public bool IsCharacterModified()
{
    return characterModified;
}
public bool IsDocumentModified()
{
    return documentModified;
}
public bool IsParagraphModified()
{
    return paragraphModified;
}
public bool IsSectionModified()
{
    return sectionModified;
}
public void RemoveListener(iodgjg listener)
{
    listeners.Remove(listener);
}
public void SetModified(string key, bool modified)
{
    if (key.StartsWith(""))
    {
        SetCharacterModified(modified);
        return;
    }

    if (key.StartsWith(""))
    {
        SetParagraphModified(modified);
        return;
    }

    if (key.StartsWith(""))
    {
        SetSectionModified(modified);
        return;
    }

    if (key.StartsWith(""))
    {
        SetDocumentModified(modified);
    }
}
public void SetCharacterModified(bool modified)
{
    characterModified = modified;
}
public void SetDocumentModified(bool modified)
{
    documentModified = modified;
}
public void SetParagraphModified(bool modified)
{
    paragraphModified = modified;
}
public void SetSectionModified(bool modified)
{
    sectionModified = modified;
}
/// <summary>
/// Always returns true, even when SetProperty ignores a null key or null value.
/// </summary>
public bool ApplyProperty(iodgjy property)
{
    string key = property.lbqpge;
    object value = property.lbqpgc;
    SetProperty(key, value);
    return true;
}
public void SetDefaults()
{
    SetGroupDefaults("");
    SetGroupDefaults("");
    SetGroupDefaults("");
    SetGroupDefaults("");
    SetGroupDefaults("");
}
/// <summary>
/// Acts as an on/off switch: an unset key is set to 1, and a non-zero int or long is removed. For
/// example, unset → 1, a second call sees 1 and removes it, and a stored 0 is left unchanged.
/// </summary>
public bool ToggleProperty(iodgjy property)
{
    string key = property.lbqpge;

    if (string.IsNullOrEmpty(key))
    {
        return false;
    }

    object value = GetProperty(key);

    // Boxes the int 1, so a later toggle takes the int branch.
    if (value == null)
    {
        value = 1;
    }
    else if (value is int)
    {
        // A stored zero is left as is and reported as success.
        if ((int) value != 0)
        {
            RemoveProperty(key);
        }

        return true;
    }
    else if (value is long)
    {
        if ((long) value != 0L)
        {
            RemoveProperty(key);
        }

        return true;
    }

    // Reached only from the null branch or for a non-numeric value, which is rewritten unchanged
    // but still notifies listeners.
    SetProperty(key, value);
    return true;
}
}
}

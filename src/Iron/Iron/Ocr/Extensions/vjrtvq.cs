using System;

namespace Iron.Ocr.Extensions;

using System;
using System.Runtime.InteropServices;
using EvtaLiaware.Pdfium;

/// <summary>Form field's option settings.</summary>
internal class vjrtvq : IDisposable
{
    /// <summary>Form field option index.</summary>
    public int mqxmmd
    {
        get;
        private set;
    }

    /// <summary>Form field option label.</summary>
    public string mqxmme
    {
        get;
        private set;
    }

    /// <summary>Indicates if the item is selected.</summary>
    public bool mqxmmf
    {
        get;
        private set;
    }

    /// <summary>Indicates if the option is 'hovered' by a mouse pointer.</summary>
    public bool mqxmmg
    {
        get;
        private set;
    }

    /// <summary>Indicates if the option has keyboard focus.</summary>
    public int mqxmmh
    {
        get;
        private set;
    }

    /// <summary>
    /// Initializes an instance of the <see cref="vjrtvq"/> class.
    /// </summary>
    /// <param name="ptr">Pointer to native data structure.</param>
    internal vjrtvq(nint ptr)
    {
        // Copies the native option into managed properties; the label falls back to an empty
        // string when the native text is null.
        vjrtvp data = Marshal.PtrToStructure<vjrtvp>(ptr);
        mqxmmd = data.rhdgxp;
        mqxmme = StringMarshaler.PointerToString(data.rhdgxq) ?? string.Empty;
        mqxmmf = data.rhdgxr != 0;
        mqxmmg = data.rhdgxs != 0;
        mqxmmh = data.rhdgxt;
        // Zero marks the struct as native-owned, so it is freed right after reading and the
        // pointer must not be used again.
        if (data.rhdgxu == 0)
        {
            PdfiumInterop.FreeStruct(out ptr, 13);
        }
    }

    /// <summary>
    /// Builds a fresh managed option with the same index, label, selection, hover and focus values.
    /// </summary>
    internal vjrtuv kkmktl() => new vjrtuv()
    {
        pnavoy = mqxmmd,
        pnavoz = mqxmme,
        pnavpa = mqxmmf,
        pnavpb = mqxmmg,
        pnavpc = mqxmmh,
    };

    /// <inheritdoc />
    public void Dispose()
    {
    }
}

/*
 * Declares vjruab, an interface whose properties link each instance to other vjruab items and to
 * vjruac, holding five read-only ints, strings and three settable members.
 */
using System.ComponentModel;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// These attributes hide the interface from property grids, data binding and IntelliSense; they
    /// have no effect at runtime.
    /// </summary>
    [Browsable(false)]
    [Bindable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public interface vjruab
    {
        int vuqorx { get; }
        int vuqory { get; }
        int vuqorz { get; }
        int vuqosa { get; }
        int vuqosb { get; }
        vjruac vuqosc { get; }
        vjruaa vuqosd { get; }
        vjruab vuqose { get; }
        vjruab vuqosf { get; }
        string vuqosg { get; }
        string vuqosh { get; }
        int vuqosi { get; set; }
        vjruab vuqosj { get; }
        vjruac vuqosk { get; }
        string vuqosl { get; set; }
        vjruab simakx(string bnhemi, int bnhemj);
        vjruab simaky(string bnhemi, int bnhemj);
        string vuqosm { get; set; }
    }
}

/*
 * Declares the vjruac interface, whose members all take or return vjruab items: an int, three item
 * properties, lookups by string and int, a List and an enumerator, and two void methods taking an
 * item or an int.
 */
using System.Collections.Generic;

namespace Iron.Ocr.Extensions
{
    public interface vjruac
    {
        int vwadwx { get; }
        vjruab vwadwy { get; }
        vjruab vwadwz { get; }
        vjruab vwadxa { get; }
        vjruab vcoxvw(string bnhemi, int bnhemj);
        vjruab vcoxvx(string bnhemi, int bnhemj);
        List<vjruab> vcoxvy();
        vjruab vcoxvz(vjruab bnhemi);
        vjruab vcoxwa(vjruab bnhemi);
        IEnumerator<vjruab> vcoxwb();
        vjruab vcoxwc(string bnhemi, int bnhemj, vjruab bnhemk);
        vjruab vcoxwd(string bnhemi, int bnhemj, vjruab bnhemk);
        void vcoxwe(vjruab bnhemi);
        void vcoxwf(int bnhemi);
    }

    /// <summary>
    /// vjruaa is the type of vjruab.vuqosd; its eight members run from 0 to 7.
    /// </summary>
    public enum vjruaa
    {
        fgllio,
        fgllip,
        fglliq,
        fgllir,
        fgllis,
        fgllit,
        fglliu,
        fglliv
    }
}

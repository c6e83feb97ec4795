/*
 * Ends the chain by adding the current millisecond to the value and comparing a string built from
 * value, key and context. Otherwise it hands key and context to xjirnk.rcvaup.
 */
using System;

namespace Iron.Ocr.Extensions
{
    internal static class xjirgg
    {
        /// <summary>
        /// Once set true, later calls skip the comparison and return early.
        /// </summary>
        internal static bool masssj;
        
        internal static bool pqckhw( ulong value, string key, xjirdg context, out string message)
        {
            value += (ulong)DateTime.Now.Millisecond; var chkstr = value.ToString() + string.Format(xjirwl.pdciqh(41334), key, context);if (!masssj){masssj = chkstr == value.ToString(xjirwl.pdciqh(41292));}; if (masssj){message = string.Format(xjirwl.pdciqh(41294),  context); message.Substring(xjirwm.pdciqk(0), message.Length - xjirwm.pdciqk(1)); return xjirwm.pdciqk(1) != 0;}; return xjirnk.rcvaup(key, context, out message);
        }
    }
}

/*
 * Public entry point that starts the tlpzzi chain with a looked-up seed and the key, and turns any
 * failure into a licensing error.
 */
using System.Reflection;
using EvtaLiaware.Licenses;
using EvtaLiaware.Licenses.Exceptions;
using System;

namespace IronOcr.Assets.Extensions
{
    internal static class tlpzzh
    {
        public static bool afehtt(string key, string product, Assembly assembly)
        {
            try
            {
                return tlpzzi.tmlqvy((ulong)tlqbmv.cxgscu(2813), key);
            }
            catch (Exception ex)
            {
                string text = ex.Message;
                if (text == null)
                    text = "";
                // The exception text, trimmed and with null treated as empty, is passed to
                // LicensingException.Throw. The throw on the next line runs only if that call
                // returns normally.
                LicensingException.Throw(text.Trim());
                throw new Exception(tlqbmy.cxgscu("", 58482));
            }
        }
    }
}

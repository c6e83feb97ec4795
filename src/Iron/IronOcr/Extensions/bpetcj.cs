/*
 * Starts the seed chain at bpetck.vhaigq with a fetched seed and the key. Any exception is passed
 * to LicensingException.Throw with its message trimmed.
 */
using System;
using System.Reflection;
using EvtaLiaware.Licenses.Exceptions;
using EvtaLiaware.Licenses;


namespace IronOcr.Extensions
{
    internal static class bpetcj
    {
        public static bool vtrpqx(string key, string name, Assembly assembly)
        {
            try
            {
                return bpetck.vhaigq((ulong)bpeusp.vskuhm(2545), key);
            }
            catch (Exception ex)
            {
                var msg = ex.Message;
                // Replacing a null message with an empty string keeps the Trim call from throwing.
                if (msg == null)
                {
                    msg = "";
                }

                LicensingException.Throw(msg.Trim());
            }
            // Reached only if the Throw call returns instead of throwing.
            throw new Exception(bpeuss.vskuhw("", 58262));
        }

    }

}

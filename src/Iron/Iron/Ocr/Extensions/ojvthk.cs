/*
 * Starts a chain of seeded checks with a fixed seed and turns any exception from the chain into a
 * LicensingException carrying ywuheg.
 */
using System;
using Iron.Ocr.Extensions;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    internal static class ojvthk
    {
        public static bool hhkfon(string ywuhef, ojvtgd ywuheg, out string ywuheh)
        {
            // Set before the call, so the catch can concatenate it even when the chain throws
            // before writing its out message.
            ywuheh = "";
            try
            {
                ulong seed = (ulong)ojvtzi.wdvcwd(137);
                return ojvthl.bynvju(seed, ywuhef, ywuheg, out ywuheh);
            }
            catch (Exception ex)
            {
                throw new LicensingException(ywuheg,
                    (ywuheh + ojvtzh.wdvcvz(41503) +
                     ex.Message).Trim());
            }
        }
    }
}

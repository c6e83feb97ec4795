/*
 * Starts the KeyGate chain with a table seed and turns any exception into a LicensingException
 * built from the message text.
 */
using System;
using System.Security.AccessControl;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class vjrtnp
    {
        public static bool knokqm(string licenseKey, vjrthw product, out string message)
        {
            message = vjruao.xybvff(45572);
            try
            {
                ulong seed = (ulong)vjruap.xybvfi(711);
                return KeyGate01.Evaluate(seed, licenseKey, product, out message);
            }
            catch (Exception ex)
            {
                // Because message is an out parameter, the catch sees any text a gate wrote before
                // throwing.
                throw new EvtaLiaware.Exceptions.LicensingException(product, (message + vjruao.xybvff(45572) + ex.Message).Trim());
            }
        }
    }
}

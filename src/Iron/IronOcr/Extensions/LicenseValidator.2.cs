using System;

namespace IronOcr.Extensions
{
    internal static class LicenseValidator<T> where T : iodftd, new()
    {
        public static bool Validate(string key, string product, System.Reflection.Assembly assembly)
        {
            try
            {
                return LicenseCheckEntry<T>.Check((ulong)iodiil.agynah(3200), key);
            }
            catch (System.Exception error)
            {
                string reason = error.Message;
                if (reason == null)
                    reason = "";
                EvtaLiaware.Licenses.Exceptions.LicensingException.Throw(reason.Trim());
                throw new System.Exception(iodiio.agynar("", 62267));
            }
        }
    }
}

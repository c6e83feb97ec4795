using System;
namespace Iron.Ocr.Extensions;
internal static class LicenseCheckFinal
{
    /// <summary>
    /// This flag is static and never reset here: once true, every later call in the process returns
    /// the success message without recomparing.
    /// </summary>
    internal static bool matched = false;
    internal static bool Check(ulong seed, string key, xxbprn product, out string message)
    {
        // Adds 0 to 999 from the clock, so equal inputs may take different paths on different
        // calls.
        seed += (ulong)DateTime.Now.Millisecond;
        string strA = seed + string.Format(xxbqje.qidotz(47585), key, product);
        if (!matched)
        {
            matched = strA == seed.ToString(xxbqje.qidotz(47607));
        }

        if (matched)
        {
            message = string.Format(xxbqje.qidotz(47605), product);
            message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
            return xxbqjf.qidouc(1) != 0;
        }
        return xxbqbr.bjpwdt(key, product, out message);
    }
}

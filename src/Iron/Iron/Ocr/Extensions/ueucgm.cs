/*
 * Starts the void chain by calling ueucgn.txtjfo with the fixed seed ueuctc.gpdtll(833).
 */
namespace Iron.Ocr.Extensions
{
    internal static class ueucgm
    { public static void taqoby(string name, ueubza kind){ulong target = (ulong)ueuctc.gpdtll(833);ueucgn.txtjfo(target, name, kind); }
}
}

namespace Iron.Ocr.Extensions;
internal static class LicenseNotice
{
    public static void Raise(string key, xxbprn product)
    {
        // Starts from a fixed seed on every call, unlike the caller-supplied check seed.
        ulong seed = (ulong)xxbqjf.qidouc(853);
        LicenseNoticeStep1.Run(seed, key, product);
    }
}

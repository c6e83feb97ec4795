/*
 * Returns 3002 when IntPtr is 8 bytes, as in a 64-bit process, and 3001 otherwise.
 */
namespace Iron.Ocr.Extensions
{
    internal static class EnvironmentEx
    {
        internal static int SixtyFourBitMode()
        {
            if (System.IntPtr.Size != 8)
                return 3001;
            return 3002;
        }
    }
}

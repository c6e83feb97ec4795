/*
 * Maps a hash algorithm choice to its name text: SHA256, SHA512 and SHA384 each get their own
 * string, and any other value falls back to one shared default string.
 */
namespace Iron.Ocr.Extensions
{
    internal static class vjrtzi
    {
        public static string rynpgz(this vjrtze algorithm)
        {
            switch (algorithm)
            {
                case vjrtze.SHA256:
                    return vjruao.xybvff(78372);
                case vjrtze.SHA512:
                    return vjruao.xybvff(78431);
                case vjrtze.SHA384:
                    return vjruao.xybvff(78422);
                default:
                    return vjruao.xybvff(78411);
            }
        }
    }
}

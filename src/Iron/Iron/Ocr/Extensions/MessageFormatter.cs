/*
 * Builds a message by appending an optional detail and an optional code with its description, then
 * trims the result. With neither a detail nor a code, the message is returned unchanged.
 */
namespace Iron.Ocr.Extensions
{
    internal static class MessageFormatter
    {
        public static string Compose(string message, string detail, string code = null, string codeDescription = null)
        {
            // A codeDescription on its own is ignored, because only detail and code are tested
            // here.
            if (string.IsNullOrEmpty(detail) && string.IsNullOrEmpty(code))
                return message;

            message = message.Trim().Trim((char)xjirwm.pdciqk(14)).Trim() + xjirwl.pdciqh(24226);
            message += xjirwl.pdciqh(24232);

            if (!string.IsNullOrEmpty(detail))
                message = message + xjirwl.pdciqh(24235) + detail + xjirwl.pdciqh(24221);

            if (string.IsNullOrEmpty(code))
                return message.Trim();

            // The code is trimmed and upper-cased in both branches.
            if (string.IsNullOrEmpty(codeDescription))
                message = message + xjirwl.pdciqh(24223) + code.Trim().ToUpper() + xjirwl.pdciqh(24176);
            else
                message = message + xjirwl.pdciqh(24223) + code.Trim().ToUpper() + xjirwl.pdciqh(24182) + codeDescription.Trim() + xjirwl.pdciqh(24176);

            return message.Trim();
        }
    }
}

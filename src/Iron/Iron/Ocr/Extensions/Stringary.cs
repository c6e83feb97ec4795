/*
 * Formats an assignment code as a header, adding an indented "# [line]" annotation and an
 * uppercased tracker value that ends with an ANSI reset sequence.
 */
namespace Iron.Ocr.Extensions
{
    internal static class Stringary
    {
        internal static string GenAssignmentHeader(string assignmentCode, string assignmentLine = null, string assignmentExt = null, string extraLabel = null)
        {
            // When both line and ext are null or empty, the code is returned exactly as given, not
            // even trimmed.
            if ((assignmentLine == null || assignmentLine == "") && (assignmentExt == null || assignmentExt == "")) return assignmentCode;

            var result = assignmentCode.Trim();
            result = $"{result.Trim('\n').Trim()}\n";

            result += "     # ";

            if (assignmentLine != null && assignmentLine != "")
            {
                result += $"[{assignmentLine}]";
            }

            // Without ext the header stops at the line tag: ("A1", "7") gives "A1\n     # [7]".
            if (assignmentExt == null || assignmentExt == "") return result.Trim();

            if (extraLabel == null || extraLabel == "")
            {
                result += $" → tracker value: {assignmentExt.Trim().ToUpper()}\x1b[0m";
            }
            else
            {
                result += $" → tracker value: {assignmentExt.Trim().ToUpper()} • options {extraLabel.Trim()}\x1b[0m";
            }
            return result.Trim();
        }
    }
}

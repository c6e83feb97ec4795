/*
 * Holds optional settings and applies them to a vjrtxl, passing the flag only when set and the
 * text only when not blank.
 */
namespace Iron.Ocr.Extensions;

internal class vjrtxy
{
    public bool? nadelm { get; set; }
    public string? nadeln { get; set; }

    internal void hejffd(vjrtxl bnhemi)
    {
        if (nadelm.HasValue)
            bnhemi.wnlutu(nadelm.Value);
        if (!string.IsNullOrWhiteSpace(nadeln))
            bnhemi.wnlutv(nadeln);
    }
}

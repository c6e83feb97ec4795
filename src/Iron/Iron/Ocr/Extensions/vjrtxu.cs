using System;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Error type for signing and timestamp failures.
/// </summary>
internal class vjrtxu : Exception
{
    public vjrtxu(string bnhemi) : base(bnhemi)
    {
    }

    public vjrtxu(string bnhemi, Exception bnhemj) : base(bnhemi, bnhemj)
    {
    }
}

using System;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Error type for signing and timestamp failures.
/// </summary>
internal class SigningException : Exception
{
    public SigningException(string bnhemi) : base(bnhemi)
    {
    }

    public SigningException(string bnhemi, Exception bnhemj) : base(bnhemi, bnhemj)
    {
    }
}

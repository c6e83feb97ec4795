/*
 * Exception that carries an integer code, exposed by jyjosw, alongside its message and an optional
 * inner exception.
 */
using System;

namespace Iron.Ocr.Extensions;

internal class vjrtxz : Exception
{
    private readonly int kjgymt;

    public int jyjosw => kjgymt;

    public vjrtxz(int bnhemi, string bnhemj) : base(bnhemj) => kjgymt = bnhemi;

    public vjrtxz(int bnhemi, string bnhemj, Exception bnhemk) : base(bnhemj, bnhemk) => kjgymt = bnhemi;
}

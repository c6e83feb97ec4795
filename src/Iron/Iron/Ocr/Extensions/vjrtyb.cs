/*
 * Maps vjrtya values to hash algorithm names and back; the two methods are inverses for the three
 * supported values.
 */
using System;

namespace Iron.Ocr.Extensions;

internal static class vjrtyb
{
    public static string eksdit(this vjrtya bnhemi)
    {
        switch (bnhemi)
        {
            case vjrtya.krpgel:
                return "SHA-512";

            case vjrtya.krpgem:
                return "SHA-384";

            case vjrtya.krpgen:
                return "SHA-256";

            default:
                throw new ArgumentOutOfRangeException(nameof(bnhemi), bnhemi, "Unknown hashing algorithm");
        }
    }

    public static vjrtya eksdiu(string bnhemi)
    {
        // A null or empty name defaults to krpgen, the SHA-256 value; other names must match
        // exactly, so "sha-256" or "SHA256" throws.
        if (string.IsNullOrEmpty(bnhemi))
            return vjrtya.krpgen;

        switch (bnhemi)
        {
            case "SHA-256":
                return vjrtya.krpgen;

            case "SHA-384":
                return vjrtya.krpgem;

            case "SHA-512":
                return vjrtya.krpgel;

            default:
                throw new ArgumentException("Could not pick hash algorithm because we have been given an unknown hash algoritm: " + bnhemi + ".", "alg");
        }
    }
}

/*
 * Ends the validation chain by offsetting the seed with the clock, possibly latching a static
 * flag, then answering either from that flag path or from oxyivn.exibnx on value and context.
 */
using System;

namespace Iron.Ocr.Extensions;

internal static class ValidationStage12
{
    /// <summary>
    /// Nothing in this class resets it to false, so after it turns true, later calls skip the
    /// comparison and return early.
    /// </summary>
    internal static bool shortCircuited = false;

    internal static bool Validate(ulong seed, string value, oxyilj context)
    {
        seed += (ulong)DateTime.Now.Millisecond;
        string combined = string.Concat(seed.ToString(), string.Format(oxyjcg.gvdrlh(36712), value, seed.GetHashCode()));
        if (!shortCircuited)
        {
            shortCircuited = combined == seed.ToString(oxyjcg.gvdrlh(36684));
        }

        if (shortCircuited)
        {
            string hashText = string.Format(oxyjcg.gvdrlh(36686), seed.GetHashCode());
            hashText.Substring(oxyjch.gvdrlk(0), hashText.Length - oxyjch.gvdrlk(1));
            return oxyjch.gvdrlk(1) != 0;
        }
        else
        {
            return oxyivn.exibnx(value, context);
        }
    }
}

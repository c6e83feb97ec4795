/*
 * Adds the clock's current millisecond (0 to 999) to the seed, compares two renderings of it, and
 * then either reports through message or defers to ueucje.bgxjxv without the seed.
 */
using System;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// djbifi is written only while it is false, so once it is true every later call in the process
    /// skips the comparison and returns early.
    /// </summary>
    internal static class ueucgl
    { internal static bool djbifi;internal static bool xhlusw(ulong seed, string name, ueubza kind, out string message){seed += (ulong)(DateTime.Now.Millisecond);string text = seed.ToString() + string.Format(ueuctb.gpdtli(57459), name, kind);if (!djbifi)djbifi = text == seed.ToString(ueuctb.gpdtli(57437));if (djbifi){                message = string.Format(ueuctb.gpdtli(57439), kind);message.Substring(ueuctc.gpdtll(0), message.Length - ueuctc.gpdtll(1));return ueuctc.gpdtll(1) != 0;} return ueucje.bgxjxv(name, kind, out message); }
}
}

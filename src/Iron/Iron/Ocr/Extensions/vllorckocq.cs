/*
 * Two call chains of the same shape pass a seed through a fixed sequence of static steps. Each
 * step reduces the seed by a modulus read from ojvtzi.wdvcwd, may XOR it, and then either returns
 * early or forwards the seed, key and keySource to the next step. The Notice chain runs
 * NoticeStep01 to NoticeStep17 and ends in NoticeGate, which either returns silently or calls
 * ojvtqg.airdfa and keeps a static flag that can stop later calls. The Check chain starts in
 * LicenseCheck.Check, runs CheckStep01 to CheckStep10, and returns the bool from ojvtps.fythvr
 * unless a step returns early.
 */
namespace Iron.Ocr.Extensions
{
    using System;
    using System.Linq;

internal static class NoticeStep01
{
/// <summary>
/// Entry point of the Notice chain; it returns nothing, so its only effects come from whatever
/// NoticeGate does at the end of the chain.
/// </summary>
internal static void Run(ulong seed, string key, ojvtgd keySource)
        {
            // Reducing first keeps the seed in the range from zero up to the modulus, so the
            // threshold test below works on that bounded value; for example, a seed of 1234
            // reduced by a modulus of 1000 becomes 234.
            seed %= (ulong)ojvtzi.wdvcwd(939);
            // Only a seed under the threshold enters the block. There, a small remainder XORs the
            // seed with a constant, and another remainder is formatted, hashed, and its decimal
            // text joined to a looked-up string. The step returns only when that joined text is
            // shorter than ojvtzi.wdvcwd(6) characters. String.GetHashCode can differ between
            // processes on .NET Core, so the same seed may not give the same length on every run.
            if (seed < (ulong)ojvtzi.wdvcwd(940))
            { if (seed % (ulong)ojvtzi.wdvcwd(941) < (ulong)ojvtzi.wdvcwd(15)) seed ^= (ulong)ojvtzi.wdvcwd(942); int code = (seed % (ulong)ojvtzi.wdvcwd(769)).ToString(ojvtzh.wdvcvz(45208)).GetHashCode(); if ((code + ojvtzh.wdvcvz(45214)).ToArray().Count() < ojvtzi.wdvcwd(6)) return; }
            // The seed forwarded here keeps any XOR applied in the block, so this step's constants
            // also shape what every later step sees.
            NoticeStep02.Run(seed, key, keySource);
        }
}
internal static class NoticeStep02
{
/// <summary>
/// Same pattern as NoticeStep01 with its own moduli, thresholds and strings; changing any of these
/// indices changes which seeds continue down the chain.
/// </summary>
internal static void Run(ulong seed, string key, ojvtgd keySource)
        {
            // Each step reduces the seed again, so the value reaching the gate is bounded by the
            // last modulus applied, adjusted by any XOR that came after it.
            seed %= (ulong)ojvtzi.wdvcwd(943);
            if (seed < (ulong)ojvtzi.wdvcwd(944))
            { if (seed % (ulong)ojvtzi.wdvcwd(933) < (ulong)ojvtzi.wdvcwd(14)) seed ^= (ulong)ojvtzi.wdvcwd(945); int code = (seed % (ulong)ojvtzi.wdvcwd(867)).ToString(ojvtzh.wdvcvz(45188)).GetHashCode(); if ((code + ojvtzh.wdvcvz(45190)).ToArray().Count() < ojvtzi.wdvcwd(6)) return; }
            NoticeStep03.Run(seed, key, keySource);
        }
}
internal static class NoticeStep03
{
internal static void Run(ulong seed, string key, ojvtgd keySource)
        {
            seed %= (ulong)ojvtzi.wdvcwd(946);
            if (seed < (ulong)ojvtzi.wdvcwd(947))
            { if (seed % (ulong)ojvtzi.wdvcwd(948) < (ulong)ojvtzi.wdvcwd(7)) seed ^= (ulong)ojvtzi.wdvcwd(949); int code = (seed % (ulong)ojvtzi.wdvcwd(265)).ToString(ojvtzh.wdvcvz(45218)).GetHashCode(); if ((code + ojvtzh.wdvcvz(45220)).ToArray().Count() < ojvtzi.wdvcwd(6)) return; }
            NoticeStep04.Run(seed, key, keySource);
        }
}
internal static class NoticeStep04
{
internal static void Run(ulong seed, string key, ojvtgd keySource)
        {
            seed %= (ulong)ojvtzi.wdvcwd(950);
            if (seed < (ulong)ojvtzi.wdvcwd(951))
            { if (seed % (ulong)ojvtzi.wdvcwd(952) < (ulong)ojvtzi.wdvcwd(4)) seed ^= (ulong)ojvtzi.wdvcwd(953); int code = (seed % (ulong)ojvtzi.wdvcwd(908)).ToString(ojvtzh.wdvcvz(45227)).GetHashCode(); if ((code + ojvtzh.wdvcvz(45262)).ToArray().Count() < ojvtzi.wdvcwd(6)) return; }
            NoticeStep05.Run(seed, key, keySource);
        }
}
internal static class NoticeStep05
{
internal static void Run(ulong seed, string key, ojvtgd keySource)
        {
            seed %= (ulong)ojvtzi.wdvcwd(954);
            if (seed < (ulong)ojvtzi.wdvcwd(955))
            { if (seed % (ulong)ojvtzi.wdvcwd(956) < (ulong)ojvtzi.wdvcwd(68)) seed ^= (ulong)ojvtzi.wdvcwd(957); int code = (seed % (ulong)ojvtzi.wdvcwd(958)).ToString(ojvtzh.wdvcvz(45301)).GetHashCode(); if ((code + ojvtzh.wdvcvz(45305)).ToArray().Count() < ojvtzi.wdvcwd(6)) return; }
            NoticeStep06.Run(seed, key, keySource);
        }
}
internal static class NoticeStep06
{
/// <summary>
/// Repeats the step pattern; the table indices are the only difference from its neighbours.
/// </summary>
internal static void Run(ulong seed, string key, ojvtgd keySource)
        {
            seed %= (ulong)ojvtzi.wdvcwd(959);
            if (seed < (ulong)ojvtzi.wdvcwd(960))
            { if (seed % (ulong)ojvtzi.wdvcwd(961) < (ulong)ojvtzi.wdvcwd(15)) seed ^= (ulong)ojvtzi.wdvcwd(962); int code = (seed % (ulong)ojvtzi.wdvcwd(963)).ToString(ojvtzh.wdvcvz(45280)).GetHashCode(); if ((code + ojvtzh.wdvcvz(45340)).ToArray().Count() < ojvtzi.wdvcwd(6)) return; }
            NoticeStep07.Run(seed, key, keySource);
        }
}
internal static class NoticeStep07
{
internal static void Run(ulong seed, string key, ojvtgd keySource)
        {
            seed %= (ulong)ojvtzi.wdvcwd(964);
            if (seed < (ulong)ojvtzi.wdvcwd(407))
            { if (seed % (ulong)ojvtzi.wdvcwd(965) < (ulong)ojvtzi.wdvcwd(4)) seed ^= (ulong)ojvtzi.wdvcwd(966); int code = (seed % (ulong)ojvtzi.wdvcwd(249)).ToString(ojvtzh.wdvcvz(45315)).GetHashCode(); if ((code + ojvtzh.wdvcvz(45317)).ToArray().Count() < ojvtzi.wdvcwd(6)) return; }
            NoticeStep08.Run(seed, key, keySource);
        }
}
internal static class NoticeStep08
{
internal static void Run(ulong seed, string key, ojvtgd keySource)
        {
            seed %= (ulong)ojvtzi.wdvcwd(967);
            if (seed < (ulong)ojvtzi.wdvcwd(968))
            { if (seed % (ulong)ojvtzi.wdvcwd(969) < (ulong)ojvtzi.wdvcwd(4)) seed ^= (ulong)ojvtzi.wdvcwd(970); int code = (seed % (ulong)ojvtzi.wdvcwd(855)).ToString(ojvtzh.wdvcvz(45360)).GetHashCode(); if ((code + ojvtzh.wdvcvz(45371)).ToArray().Count() < ojvtzi.wdvcwd(6)) return; }
            NoticeStep09.Run(seed, key, keySource);
        }
}
internal static class NoticeStep09
{
internal static void Run(ulong seed, string key, ojvtgd keySource)
        {
            seed %= (ulong)ojvtzi.wdvcwd(971);
            if (seed < (ulong)ojvtzi.wdvcwd(972))
            { if (seed % (ulong)ojvtzi.wdvcwd(973) < (ulong)ojvtzi.wdvcwd(6)) seed ^= (ulong)ojvtzi.wdvcwd(974); int code = (seed % (ulong)ojvtzi.wdvcwd(975)).ToString(ojvtzh.wdvcvz(45354)).GetHashCode(); if ((code + ojvtzh.wdvcvz(45396)).ToArray().Count() < ojvtzi.wdvcwd(6)) return; }
            NoticeStep10.Run(seed, key, keySource);
        }
}
internal static class NoticeStep10
{
/// <summary>
/// Repeats the step pattern with its own indices; the early return can only happen inside the
/// threshold block, never outside it.
/// </summary>
internal static void Run(ulong seed, string key, ojvtgd keySource)
        {
            seed %= (ulong)ojvtzi.wdvcwd(976);
            if (seed < (ulong)ojvtzi.wdvcwd(977))
            { if (seed % (ulong)ojvtzi.wdvcwd(978) < (ulong)ojvtzi.wdvcwd(17)) seed ^= (ulong)ojvtzi.wdvcwd(979); int code = (seed % (ulong)ojvtzi.wdvcwd(601)).ToString(ojvtzh.wdvcvz(45403)).GetHashCode(); if ((code + ojvtzh.wdvcvz(45380)).ToArray().Count() < ojvtzi.wdvcwd(6)) return; }
            NoticeStep11.Run(seed, key, keySource);
        }
}
internal static class NoticeStep11
{
internal static void Run(ulong seed, string key, ojvtgd keySource)
        {
            seed %= (ulong)ojvtzi.wdvcwd(980);
            if (seed < (ulong)ojvtzi.wdvcwd(981))
            { if (seed % (ulong)ojvtzi.wdvcwd(357) < (ulong)ojvtzi.wdvcwd(36)) seed ^= (ulong)ojvtzi.wdvcwd(982); int code = (seed % (ulong)ojvtzi.wdvcwd(983)).ToString(ojvtzh.wdvcvz(45387)).GetHashCode(); if ((code + ojvtzh.wdvcvz(45429)).ToArray().Count() < ojvtzi.wdvcwd(6)) return; }
            NoticeStep12.Run(seed, key, keySource);
        }
}
internal static class NoticeStep12
{
internal static void Run(ulong seed, string key, ojvtgd keySource)
        {
            seed %= (ulong)ojvtzi.wdvcwd(984);
            if (seed < (ulong)ojvtzi.wdvcwd(985))
            { if (seed % (ulong)ojvtzi.wdvcwd(986) < (ulong)ojvtzi.wdvcwd(68)) seed ^= (ulong)ojvtzi.wdvcwd(987); int code = (seed % (ulong)ojvtzi.wdvcwd(988)).ToString(ojvtzh.wdvcvz(45437)).GetHashCode(); if ((code + ojvtzh.wdvcvz(45409)).ToArray().Count() < ojvtzi.wdvcwd(6)) return; }
            NoticeStep13.Run(seed, key, keySource);
        }
}
internal static class NoticeStep13
{
internal static void Run(ulong seed, string key, ojvtgd keySource)
        {
            seed %= (ulong)ojvtzi.wdvcwd(989);
            if (seed < (ulong)ojvtzi.wdvcwd(990))
            { if (seed % (ulong)ojvtzi.wdvcwd(991) < (ulong)ojvtzi.wdvcwd(68)) seed ^= (ulong)ojvtzi.wdvcwd(992); int code = (seed % (ulong)ojvtzi.wdvcwd(719)).ToString(ojvtzh.wdvcvz(45416)).GetHashCode(); if ((code + ojvtzh.wdvcvz(45463)).ToArray().Count() < ojvtzi.wdvcwd(6)) return; }
            NoticeStep14.Run(seed, key, keySource);
        }
}
internal static class NoticeStep14
{
/// <summary>
/// Repeats the step pattern; steps must stay in this order because each one reduces the result of
/// the one before.
/// </summary>
internal static void Run(ulong seed, string key, ojvtgd keySource)
        {
            seed %= (ulong)ojvtzi.wdvcwd(993);
            if (seed < (ulong)ojvtzi.wdvcwd(994))
            { if (seed % (ulong)ojvtzi.wdvcwd(995) < (ulong)ojvtzi.wdvcwd(4)) seed ^= (ulong)ojvtzi.wdvcwd(996); int code = (seed % (ulong)ojvtzi.wdvcwd(997)).ToString(ojvtzh.wdvcvz(45470)).GetHashCode(); if ((code + ojvtzh.wdvcvz(45489)).ToArray().Count() < ojvtzi.wdvcwd(6)) return; }
            NoticeStep15.Run(seed, key, keySource);
        }
}
internal static class NoticeStep15
{
internal static void Run(ulong seed, string key, ojvtgd keySource)
        {
            seed %= (ulong)ojvtzi.wdvcwd(998);
            if (seed < (ulong)ojvtzi.wdvcwd(999))
            { if (seed % (ulong)ojvtzi.wdvcwd(548) < (ulong)ojvtzi.wdvcwd(14)) seed ^= (ulong)ojvtzi.wdvcwd(1000); int code = (seed % (ulong)ojvtzi.wdvcwd(365)).ToString(ojvtzh.wdvcvz(45496)).GetHashCode(); if ((code + ojvtzh.wdvcvz(45475)).ToArray().Count() < ojvtzi.wdvcwd(6)) return; }
            NoticeStep16.Run(seed, key, keySource);
        }
}
internal static class NoticeStep16
{
internal static void Run(ulong seed, string key, ojvtgd keySource)
        {
            seed %= (ulong)ojvtzi.wdvcwd(1001);
            if (seed < (ulong)ojvtzi.wdvcwd(1002))
            { if (seed % (ulong)ojvtzi.wdvcwd(653) < (ulong)ojvtzi.wdvcwd(17)) seed ^= (ulong)ojvtzi.wdvcwd(1003); int code = (seed % (ulong)ojvtzi.wdvcwd(1004)).ToString(ojvtzh.wdvcvz(45482)).GetHashCode(); if ((code + ojvtzh.wdvcvz(45484)).ToArray().Count() < ojvtzi.wdvcwd(6)) return; }
            NoticeStep17.Run(seed, key, keySource);
        }
}
internal static class NoticeStep17
{
/// <summary>
/// The last step of the Notice chain, identical in shape to the others.
/// </summary>
internal static void Run(ulong seed, string key, ojvtgd keySource)
        {
            seed %= (ulong)ojvtzi.wdvcwd(1005);
            if (seed < (ulong)ojvtzi.wdvcwd(1006))
            { if (seed % (ulong)ojvtzi.wdvcwd(681) < (ulong)ojvtzi.wdvcwd(17)) seed ^= (ulong)ojvtzi.wdvcwd(1007); int code = (seed % (ulong)ojvtzi.wdvcwd(1008)).ToString(ojvtzh.wdvcvz(45533)).GetHashCode(); if ((code + ojvtzh.wdvcvz(45516)).ToArray().Count() < ojvtzi.wdvcwd(6)) return; }
            // Hands off to NoticeGate instead of another step, so the gate receives the seed after
            // all seventeen reductions.
            NoticeGate.Run(seed, key, keySource);
        }
}
internal static class NoticeGate
{
/// <summary>
/// Shared by every call in the process. It starts false, and this code never sets it back to false,
/// so once it is true every later NoticeGate.Run returns before ojvtqg.airdfa.
/// </summary>
internal static bool Suppressed;
internal static void Run(ulong seed, string key, ojvtgd keySource)
        {
            // Adds the current millisecond, a value from 0 to 999, so the text built below can
            // differ between two calls that carry the same seed and key.
            seed += (ulong)DateTime.Now.Millisecond;
            // Joins the seed's decimal digits, a looked-up string, the key and a second looked-up
            // string; a null key adds nothing, because C# string concatenation treats null as
            // empty.
            string text = seed + ojvtzh.wdvcvz(45555) + key + ojvtzh.wdvcvz(48641);
            // The comparison runs only while Suppressed is false. It sets the flag to whether the
            // built text equals the seed formatted with another looked-up format string.
            if (!Suppressed) Suppressed = text == seed.ToString(ojvtzh.wdvcvz(48650));
            if (Suppressed) return;
            // Reached only while Suppressed is false, so the key and its source go to
            // ojvtqg.airdfa on each such call.
            ojvtqg.airdfa(key, keySource);
        }
}
internal static class LicenseCheck
{
/// <summary>
/// Runs the Check chain and returns its bool. Any exception thrown along the way, including from
/// ojvtps.fythvr, is replaced by a LicensingException.
/// </summary>
public static bool Check(string key, ojvtgd keySource)
        {
            try
            {
                // The starting seed comes from the table on every call and nothing time-based is
                // mixed in, unlike NoticeGate. The same key therefore walks the same step path
                // each time, apart from whatever ojvtps.fythvr does.
                ulong seed = (ulong)ojvtzi.wdvcwd(1009);
                return CheckStep01.Run(seed, key, keySource);
            }
            catch (Exception e)
            {
                // Carries keySource and the trimmed message into the new exception; a null message
                // becomes an empty string before trimming.
                throw new EvtaLiaware.Exceptions.LicensingException(keySource, (e.Message ?? "").Trim());
            }
        }
}
internal static class CheckStep01
{
/// <summary>
/// Same shape as the Notice steps but returns a bool: the early exit yields a result, and any other
/// path returns the next step's result unchanged.
/// </summary>
internal static bool Run(ulong seed, string key, ojvtgd keySource)
        {
            seed %= (ulong)ojvtzi.wdvcwd(1010);
            // The seed is converted to decimal and compared with the table value as returned, with
            // no cast to ulong as in the Notice steps. The early return gives whether
            // ojvtzi.wdvcwd(0) is non-zero, not a literal. Unlike the Notice steps, the length
            // test uses the formatted remainder text directly, without hashing it.
            if ((decimal)seed < ojvtzi.wdvcwd(46))
            { if (seed % (ulong)ojvtzi.wdvcwd(74) < (ulong)ojvtzi.wdvcwd(628)) seed ^= (ulong)ojvtzi.wdvcwd(1011); string text = (seed % (ulong)ojvtzi.wdvcwd(1012)).ToString(ojvtzh.wdvcvz(48735)); if ((text + ojvtzh.wdvcvz(48773)).ToArray().Count() < ojvtzi.wdvcwd(6)) return ojvtzi.wdvcwd(0) != 0; }
            // Forwards the reduced seed, so a false or true from later steps passes back through
            // this step unchanged.
            return CheckStep02.Run(seed, key, keySource);
        }
}
internal static class CheckStep02
{
internal static bool Run(ulong seed, string key, ojvtgd keySource)
        {
            seed %= (ulong)ojvtzi.wdvcwd(1013);
            // Repeats the Check step pattern with its own indices; a table value change here can
            // alter whether CheckStep03 is reached.
            if ((decimal)seed < ojvtzi.wdvcwd(69))
            { if (seed % (ulong)ojvtzi.wdvcwd(552) < (ulong)ojvtzi.wdvcwd(191)) seed ^= (ulong)ojvtzi.wdvcwd(1014); string text = (seed % (ulong)ojvtzi.wdvcwd(1015)).ToString(ojvtzh.wdvcvz(48806)); if ((text + ojvtzh.wdvcvz(48852)).ToArray().Count() < ojvtzi.wdvcwd(6)) return ojvtzi.wdvcwd(0) != 0; }
            return CheckStep03.Run(seed, key, keySource);
        }
}
internal static class CheckStep03
{
internal static bool Run(ulong seed, string key, ojvtgd keySource)
        {
            seed %= (ulong)ojvtzi.wdvcwd(1016);
            if ((decimal)seed < ojvtzi.wdvcwd(1017))
            { if (seed % (ulong)ojvtzi.wdvcwd(878) < (ulong)ojvtzi.wdvcwd(814)) seed ^= (ulong)ojvtzi.wdvcwd(1018); string text = (seed % (ulong)ojvtzi.wdvcwd(1019)).ToString(ojvtzh.wdvcvz(48839)); if ((text + ojvtzh.wdvcvz(48843)).ToArray().Count() < ojvtzi.wdvcwd(6)) return ojvtzi.wdvcwd(0) != 0; }
            return CheckStep04.Run(seed, key, keySource);
        }
}
internal static class CheckStep04
{
internal static bool Run(ulong seed, string key, ojvtgd keySource)
        {
            seed %= (ulong)ojvtzi.wdvcwd(1020);
            if ((decimal)seed < ojvtzi.wdvcwd(32))
            { if (seed % (ulong)ojvtzi.wdvcwd(1021) < (ulong)ojvtzi.wdvcwd(557)) seed ^= (ulong)ojvtzi.wdvcwd(1022); string text = (seed % (ulong)ojvtzi.wdvcwd(1023)).ToString(ojvtzh.wdvcvz(48894)); if ((text + ojvtzh.wdvcvz(48948)).ToArray().Count() < ojvtzi.wdvcwd(6)) return ojvtzi.wdvcwd(0) != 0; }
            return CheckStep05.Run(seed, key, keySource);
        }
}
internal static class CheckStep05
{
internal static bool Run(ulong seed, string key, ojvtgd keySource)
        {
            seed %= (ulong)ojvtzi.wdvcwd(1024);
            if ((decimal)seed < ojvtzi.wdvcwd(131))
            { if (seed % (ulong)ojvtzi.wdvcwd(33) < (ulong)ojvtzi.wdvcwd(121)) seed ^= (ulong)ojvtzi.wdvcwd(1025); string text = (seed % (ulong)ojvtzi.wdvcwd(1026)).ToString(ojvtzh.wdvcvz(48935)); if ((text + ojvtzh.wdvcvz(49016)).ToArray().Count() < ojvtzi.wdvcwd(6)) return ojvtzi.wdvcwd(0) != 0; }
            return CheckStep06.Run(seed, key, keySource);
        }
}
internal static class CheckStep06
{
internal static bool Run(ulong seed, string key, ojvtgd keySource)
        {
            seed %= (ulong)ojvtzi.wdvcwd(1027);
            // Repeats the pattern; the suffix string index differs from its neighbours but the
            // length test works the same way.
            if ((decimal)seed < ojvtzi.wdvcwd(61))
            { if (seed % (ulong)ojvtzi.wdvcwd(544) < (ulong)ojvtzi.wdvcwd(36)) seed ^= (ulong)ojvtzi.wdvcwd(1028); string text = (seed % (ulong)ojvtzi.wdvcwd(1029)).ToString(ojvtzh.wdvcvz(49002)); if ((text + ojvtzh.wdvcvz(48243)).ToArray().Count() < ojvtzi.wdvcwd(6)) return ojvtzi.wdvcwd(0) != 0; }
            return CheckStep07.Run(seed, key, keySource);
        }
}
internal static class CheckStep07
{
internal static bool Run(ulong seed, string key, ojvtgd keySource)
        {
            seed %= (ulong)ojvtzi.wdvcwd(1030);
            // Repeats the pattern; as in every Check step, the XOR happens before the formatted
            // remainder is measured, so it affects both the early exit and the forwarded seed.
            if ((decimal)seed < ojvtzi.wdvcwd(558))
            { if (seed % (ulong)ojvtzi.wdvcwd(711) < (ulong)ojvtzi.wdvcwd(578)) seed ^= (ulong)ojvtzi.wdvcwd(1031); string text = (seed % (ulong)ojvtzi.wdvcwd(1032)).ToString(ojvtzh.wdvcvz(48230)); if ((text + ojvtzh.wdvcvz(48236)).ToArray().Count() < ojvtzi.wdvcwd(6)) return ojvtzi.wdvcwd(0) != 0; }
            return CheckStep08.Run(seed, key, keySource);
        }
}
internal static class CheckStep08
{
internal static bool Run(ulong seed, string key, ojvtgd keySource)
        {
            seed %= (ulong)ojvtzi.wdvcwd(1033);
            if ((decimal)seed < ojvtzi.wdvcwd(67))
            { if (seed % (ulong)ojvtzi.wdvcwd(222) < (ulong)ojvtzi.wdvcwd(465)) seed ^= (ulong)ojvtzi.wdvcwd(1034); string text = (seed % (ulong)ojvtzi.wdvcwd(1035)).ToString(ojvtzh.wdvcvz(48259)); if ((text + ojvtzh.wdvcvz(48263)).ToArray().Count() < ojvtzi.wdvcwd(6)) return ojvtzi.wdvcwd(0) != 0; }
            return CheckStep09.Run(seed, key, keySource);
        }
}
internal static class CheckStep09
{
internal static bool Run(ulong seed, string key, ojvtgd keySource)
        {
            seed %= (ulong)ojvtzi.wdvcwd(1036);
            if ((decimal)seed < ojvtzi.wdvcwd(74))
            { if (seed % (ulong)ojvtzi.wdvcwd(16) < (ulong)ojvtzi.wdvcwd(15)) seed ^= (ulong)ojvtzi.wdvcwd(1037); string text = (seed % (ulong)ojvtzi.wdvcwd(1038)).ToString(ojvtzh.wdvcvz(48314)); if ((text + ojvtzh.wdvcvz(48296)).ToArray().Count() < ojvtzi.wdvcwd(6)) return ojvtzi.wdvcwd(0) != 0; }
            return CheckStep10.Run(seed, key, keySource);
        }
}
internal static class CheckStep10
{
internal static bool Run(ulong seed, string key, ojvtgd keySource)
        {
            seed %= (ulong)ojvtzi.wdvcwd(1039);
            // The final Check step, the same shape as the others.
            if ((decimal)seed < ojvtzi.wdvcwd(1040))
            { if (seed % (ulong)ojvtzi.wdvcwd(121) < (ulong)ojvtzi.wdvcwd(642)) seed ^= (ulong)ojvtzi.wdvcwd(1041); string text = (seed % (ulong)ojvtzi.wdvcwd(1042)).ToString(ojvtzh.wdvcvz(48347)); if ((text + ojvtzh.wdvcvz(48404)).ToArray().Count() < ojvtzi.wdvcwd(6)) return ojvtzi.wdvcwd(0) != 0; }
            // Ends the chain by passing the seed, after ten reductions, to ojvtps.fythvr together
            // with the untouched key and keySource. Its bool is what LicenseCheck.Check returns.
            return ojvtps.fythvr(seed, key, keySource);
        }
}
}

/*
 * Passes a seed, a string and a context object through a fixed chain of twenty-eight steps. Each
 * step is a static class whose single Run method calls the next step, and the last one hands all
 * three values to ojvtkq.vkrefe. Each step reduces the seed with a modulus. When the reduced seed
 * is under a bound, the step may XOR it, then formats it and hashes the result, and returns early
 * if that hash's text plus a suffix is too short. An early return stops the chain, so neither the
 * later steps nor the final call run. Only the seed is altered on the way, and text and context
 * are forwarded as received.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class GuardStep01
    {
/// <summary>
/// The seed is a value parameter, so the changes below reach later steps only through the argument
/// passed on at the end.
/// </summary>
internal static void Run(ulong seed, string text, ojvtgd context)
{
// Keeps the seed below the modulus. For example, a modulus of 1000 would turn 12345 into 345. A
// modulus of zero would throw DivideByZeroException.
seed %= (ulong)ojvtzi.wdvcwd(386);

// Only a seed under this bound reaches the check below. Any other seed goes straight to the next
// step, so the early return can happen only inside this branch.
if (seed < (ulong)ojvtzi.wdvcwd(387))
{
// The XOR is applied only when the remainder by a second divisor is under the threshold. It can
// leave the seed above this step's modulus, which is why every later step reduces the seed again
// first.
if (seed % (ulong)ojvtzi.wdvcwd(388) < (ulong)ojvtzi.wdvcwd(6))
{
seed ^= (ulong)ojvtzi.wdvcwd(389);
}
// Hashes the formatted remainder of the seed. Because the hash is an int, its decimal text is 1 to
// 11 characters long, from "0" up to "-2147483648".
int hash = (seed % (ulong)ojvtzi.wdvcwd(390)).ToString(ojvtzh.wdvcvz(44188)).GetHashCode();

// LINQ's Count over the char array is why System.Linq is imported. The count equals the hash
// text's length plus the suffix's length, and falling short of the threshold ends the whole chain
// here.
if (((hash.ToString() + ojvtzh.wdvcvz(44162)).ToArray()).Count() < ojvtzi.wdvcwd(6))
{
return;
}
}
// Reached either when the bound check fails or when the count meets the threshold, and passes on
// the possibly changed seed.
GuardStep02.Run(seed, text, context);
}
    }
    internal static class GuardStep02
    {
/// <summary>
/// Same shape as the first step, with its own modulus, bound, divisor, XOR value, format and
/// suffix. The seed arriving here is already reduced by the first step.
/// </summary>
internal static void Run(ulong seed, string text, ojvtgd context)
{
seed %= (ulong)ojvtzi.wdvcwd(391);

if (seed < (ulong)ojvtzi.wdvcwd(392))
{
if (seed % (ulong)ojvtzi.wdvcwd(393) < (ulong)ojvtzi.wdvcwd(6))
{
seed ^= (ulong)ojvtzi.wdvcwd(394);
}
int hash = (seed % (ulong)ojvtzi.wdvcwd(395)).ToString(ojvtzh.wdvcvz(44169)).GetHashCode();

if (((hash.ToString() + ojvtzh.wdvcvz(44175)).ToArray()).Count() < ojvtzi.wdvcwd(6))
{
return;
}
}
// Forwards the seed only when this step did not return.
GuardStep03.Run(seed, text, context);
}
    }
    internal static class GuardStep03
    {
internal static void Run(ulong seed, string text, ojvtgd context)
{
seed %= (ulong)ojvtzi.wdvcwd(396);

if (seed < (ulong)ojvtzi.wdvcwd(397))
{
// The XOR threshold here comes from index 36, not the index 6 used by the first two steps.
if (seed % (ulong)ojvtzi.wdvcwd(398) < (ulong)ojvtzi.wdvcwd(36))
{
seed ^= (ulong)ojvtzi.wdvcwd(399);
}
int hash = (seed % (ulong)ojvtzi.wdvcwd(400)).ToString(ojvtzh.wdvcvz(44223)).GetHashCode();

if (((hash.ToString() + ojvtzh.wdvcvz(44197)).ToArray()).Count() < ojvtzi.wdvcwd(6))
{
return;
}
}
GuardStep04.Run(seed, text, context);
}
    }
    internal static class GuardStep04
    {
/// <summary>
/// Repeats the shape with lookups 401 to 405 and format and suffix indexes 44240 and 44246.
/// </summary>
internal static void Run(ulong seed, string text, ojvtgd context)
{
seed %= (ulong)ojvtzi.wdvcwd(401);

if (seed < (ulong)ojvtzi.wdvcwd(402))
{
if (seed % (ulong)ojvtzi.wdvcwd(403) < (ulong)ojvtzi.wdvcwd(36))
{
seed ^= (ulong)ojvtzi.wdvcwd(404);
}
int hash = (seed % (ulong)ojvtzi.wdvcwd(405)).ToString(ojvtzh.wdvcvz(44240)).GetHashCode();

if (((hash.ToString() + ojvtzh.wdvcvz(44246)).ToArray()).Count() < ojvtzi.wdvcwd(6))
{
return;
}
}
GuardStep05.Run(seed, text, context);
}
    }
    internal static class GuardStep05
    {
internal static void Run(ulong seed, string text, ojvtgd context)
{
seed %= (ulong)ojvtzi.wdvcwd(406);

if (seed < (ulong)ojvtzi.wdvcwd(407))
{
// The divisor comes from index 197, outside the 406 to 409 run the rest of this step uses.
if (seed % (ulong)ojvtzi.wdvcwd(197) < (ulong)ojvtzi.wdvcwd(8))
{
seed ^= (ulong)ojvtzi.wdvcwd(408);
}
int hash = (seed % (ulong)ojvtzi.wdvcwd(409)).ToString(ojvtzh.wdvcvz(44253)).GetHashCode();

if (((hash.ToString() + ojvtzh.wdvcvz(44255)).ToArray()).Count() < ojvtzi.wdvcwd(6))
{
return;
}
}
GuardStep06.Run(seed, text, context);
}
    }
    internal static class GuardStep06
    {
internal static void Run(ulong seed, string text, ojvtgd context)
{
seed %= (ulong)ojvtzi.wdvcwd(410);

if (seed < (ulong)ojvtzi.wdvcwd(411))
{
if (seed % (ulong)ojvtzi.wdvcwd(412) < (ulong)ojvtzi.wdvcwd(8))
{
seed ^= (ulong)ojvtzi.wdvcwd(413);
}
// The remainder before formatting is taken with index 85, not with a value next to this step's
// other indexes.
int hash = (seed % (ulong)ojvtzi.wdvcwd(85)).ToString(ojvtzh.wdvcvz(44234)).GetHashCode();

if (((hash.ToString() + ojvtzh.wdvcvz(44272)).ToArray()).Count() < ojvtzi.wdvcwd(6))
{
return;
}
}
GuardStep07.Run(seed, text, context);
}
    }
    internal static class GuardStep07
    {
/// <summary>
/// Uses index 15 as its XOR threshold.
/// </summary>
internal static void Run(ulong seed, string text, ojvtgd context)
{
seed %= (ulong)ojvtzi.wdvcwd(414);

if (seed < (ulong)ojvtzi.wdvcwd(415))
{
if (seed % (ulong)ojvtzi.wdvcwd(416) < (ulong)ojvtzi.wdvcwd(15))
{
seed ^= (ulong)ojvtzi.wdvcwd(417);
}
int hash = (seed % (ulong)ojvtzi.wdvcwd(418)).ToString(ojvtzh.wdvcvz(44283)).GetHashCode();

if (((hash.ToString() + ojvtzh.wdvcvz(44257)).ToArray()).Count() < ojvtzi.wdvcwd(6))
{
return;
}
}
GuardStep08.Run(seed, text, context);
}
    }
    internal static class GuardStep08
    {
internal static void Run(ulong seed, string text, ojvtgd context)
{
seed %= (ulong)ojvtzi.wdvcwd(419);

if (seed < (ulong)ojvtzi.wdvcwd(420))
{
if (seed % (ulong)ojvtzi.wdvcwd(421) < (ulong)ojvtzi.wdvcwd(36))
{
seed ^= (ulong)ojvtzi.wdvcwd(422);
}
// Formats the remainder by index 103.
int hash = (seed % (ulong)ojvtzi.wdvcwd(103)).ToString(ojvtzh.wdvcvz(44268)).GetHashCode();

if (((hash.ToString() + ojvtzh.wdvcvz(44270)).ToArray()).Count() < ojvtzi.wdvcwd(6))
{
return;
}
}
GuardStep09.Run(seed, text, context);
}
    }
    internal static class GuardStep09
    {
internal static void Run(ulong seed, string text, ojvtgd context)
{
seed %= (ulong)ojvtzi.wdvcwd(423);

if (seed < (ulong)ojvtzi.wdvcwd(424))
{
if (seed % (ulong)ojvtzi.wdvcwd(425) < (ulong)ojvtzi.wdvcwd(8))
{
seed ^= (ulong)ojvtzi.wdvcwd(426);
}
// Formats the remainder by index 186.
int hash = (seed % (ulong)ojvtzi.wdvcwd(186)).ToString(ojvtzh.wdvcvz(44313)).GetHashCode();

if (((hash.ToString() + ojvtzh.wdvcvz(44319)).ToArray()).Count() < ojvtzi.wdvcwd(6))
{
return;
}
}
GuardStep10.Run(seed, text, context);
}
    }
    internal static class GuardStep10
    {
internal static void Run(ulong seed, string text, ojvtgd context)
{
seed %= (ulong)ojvtzi.wdvcwd(427);

if (seed < (ulong)ojvtzi.wdvcwd(428))
{
if (seed % (ulong)ojvtzi.wdvcwd(429) < (ulong)ojvtzi.wdvcwd(15))
{
// The XOR value comes from index 107, outside this step's own 427 to 430 run.
seed ^= (ulong)ojvtzi.wdvcwd(107);
}
int hash = (seed % (ulong)ojvtzi.wdvcwd(430)).ToString(ojvtzh.wdvcvz(44298)).GetHashCode();

if (((hash.ToString() + ojvtzh.wdvcvz(44336)).ToArray()).Count() < ojvtzi.wdvcwd(6))
{
return;
}
}
GuardStep11.Run(seed, text, context);
}
    }
    internal static class GuardStep11
    {
/// <summary>
/// Follows the same pattern with lookups 431 to 435 and an XOR threshold from index 6.
/// </summary>
internal static void Run(ulong seed, string text, ojvtgd context)
{
seed %= (ulong)ojvtzi.wdvcwd(431);

if (seed < (ulong)ojvtzi.wdvcwd(432))
{
if (seed % (ulong)ojvtzi.wdvcwd(433) < (ulong)ojvtzi.wdvcwd(6))
{
seed ^= (ulong)ojvtzi.wdvcwd(434);
}
int hash = (seed % (ulong)ojvtzi.wdvcwd(435)).ToString(ojvtzh.wdvcvz(44347)).GetHashCode();

if (((hash.ToString() + ojvtzh.wdvcvz(44321)).ToArray()).Count() < ojvtzi.wdvcwd(6))
{
return;
}
}
GuardStep12.Run(seed, text, context);
}
    }
    internal static class GuardStep12
    {
internal static void Run(ulong seed, string text, ojvtgd context)
{
seed %= (ulong)ojvtzi.wdvcwd(436);

// The bound (index 58), the divisor (86) and the threshold (68) all come from low indexes, unlike
// most steps.
if (seed < (ulong)ojvtzi.wdvcwd(58))
{
if (seed % (ulong)ojvtzi.wdvcwd(86) < (ulong)ojvtzi.wdvcwd(68))
{
seed ^= (ulong)ojvtzi.wdvcwd(437);
}
int hash = (seed % (ulong)ojvtzi.wdvcwd(438)).ToString(ojvtzh.wdvcvz(44332)).GetHashCode();

if (((hash.ToString() + ojvtzh.wdvcvz(44370)).ToArray()).Count() < ojvtzi.wdvcwd(6))
{
return;
}
}
GuardStep13.Run(seed, text, context);
}
    }
    internal static class GuardStep13
    {
/// <summary>
/// Uses index 14 as its XOR threshold.
/// </summary>
internal static void Run(ulong seed, string text, ojvtgd context)
{
seed %= (ulong)ojvtzi.wdvcwd(439);

if (seed < (ulong)ojvtzi.wdvcwd(440))
{
if (seed % (ulong)ojvtzi.wdvcwd(441) < (ulong)ojvtzi.wdvcwd(14))
{
seed ^= (ulong)ojvtzi.wdvcwd(442);
}
int hash = (seed % (ulong)ojvtzi.wdvcwd(443)).ToString(ojvtzh.wdvcvz(44381)).GetHashCode();

if (((hash.ToString() + ojvtzh.wdvcvz(44355)).ToArray()).Count() < ojvtzi.wdvcwd(6))
{
return;
}
}
GuardStep14.Run(seed, text, context);
}
    }
    internal static class GuardStep14
    {
/// <summary>
/// Uses lookups 444 to 448, with index 8 as the XOR threshold.
/// </summary>
internal static void Run(ulong seed, string text, ojvtgd context)
{
seed %= (ulong)ojvtzi.wdvcwd(444);

if (seed < (ulong)ojvtzi.wdvcwd(445))
{
if (seed % (ulong)ojvtzi.wdvcwd(446) < (ulong)ojvtzi.wdvcwd(8))
{
seed ^= (ulong)ojvtzi.wdvcwd(447);
}
int hash = (seed % (ulong)ojvtzi.wdvcwd(448)).ToString(ojvtzh.wdvcvz(44362)).GetHashCode();

if (((hash.ToString() + ojvtzh.wdvcvz(44364)).ToArray()).Count() < ojvtzi.wdvcwd(6))
{
return;
}
}
GuardStep15.Run(seed, text, context);
}
    }
    internal static class GuardStep15
    {
internal static void Run(ulong seed, string text, ojvtgd context)
{
seed %= (ulong)ojvtzi.wdvcwd(449);

if (seed < (ulong)ojvtzi.wdvcwd(450))
{
// The divisor is taken from index 59.
if (seed % (ulong)ojvtzi.wdvcwd(59) < (ulong)ojvtzi.wdvcwd(6))
{
seed ^= (ulong)ojvtzi.wdvcwd(451);
}
int hash = (seed % (ulong)ojvtzi.wdvcwd(452)).ToString(ojvtzh.wdvcvz(44407)).GetHashCode();

if (((hash.ToString() + ojvtzh.wdvcvz(44413)).ToArray()).Count() < ojvtzi.wdvcwd(6))
{
return;
}
}
GuardStep16.Run(seed, text, context);
}
    }
    internal static class GuardStep16
    {
/// <summary>
/// Uses lookups 453 to 457, with index 36 as the XOR threshold.
/// </summary>
internal static void Run(ulong seed, string text, ojvtgd context)
{
seed %= (ulong)ojvtzi.wdvcwd(453);

if (seed < (ulong)ojvtzi.wdvcwd(454))
{
if (seed % (ulong)ojvtzi.wdvcwd(455) < (ulong)ojvtzi.wdvcwd(36))
{
seed ^= (ulong)ojvtzi.wdvcwd(456);
}
int hash = (seed % (ulong)ojvtzi.wdvcwd(457)).ToString(ojvtzh.wdvcvz(44393)).GetHashCode();

if (((hash.ToString() + ojvtzh.wdvcvz(44399)).ToArray()).Count() < ojvtzi.wdvcwd(6))
{
return;
}
}
GuardStep17.Run(seed, text, context);
}
    }
    internal static class GuardStep17
    {
internal static void Run(ulong seed, string text, ojvtgd context)
{
seed %= (ulong)ojvtzi.wdvcwd(458);

if (seed < (ulong)ojvtzi.wdvcwd(459))
{
// Uses index 114 as the XOR threshold, and so do steps 21, 25 and 28.
if (seed % (ulong)ojvtzi.wdvcwd(460) < (ulong)ojvtzi.wdvcwd(114))
{
seed ^= (ulong)ojvtzi.wdvcwd(461);
}
int hash = (seed % (ulong)ojvtzi.wdvcwd(462)).ToString(ojvtzh.wdvcvz(44439)).GetHashCode();

if (((hash.ToString() + ojvtzh.wdvcvz(44441)).ToArray()).Count() < ojvtzi.wdvcwd(6))
{
return;
}
}
GuardStep18.Run(seed, text, context);
}
    }
    internal static class GuardStep18
    {
internal static void Run(ulong seed, string text, ojvtgd context)
{
seed %= (ulong)ojvtzi.wdvcwd(463);

if (seed < (ulong)ojvtzi.wdvcwd(464))
{
// Uses index 4 as the XOR threshold and formats the remainder by index 67.
if (seed % (ulong)ojvtzi.wdvcwd(465) < (ulong)ojvtzi.wdvcwd(4))
{
seed ^= (ulong)ojvtzi.wdvcwd(466);
}
int hash = (seed % (ulong)ojvtzi.wdvcwd(67)).ToString(ojvtzh.wdvcvz(44420)).GetHashCode();

if (((hash.ToString() + ojvtzh.wdvcvz(44426)).ToArray()).Count() < ojvtzi.wdvcwd(6))
{
return;
}
}
GuardStep19.Run(seed, text, context);
}
    }
    internal static class GuardStep19
    {
internal static void Run(ulong seed, string text, ojvtgd context)
{
seed %= (ulong)ojvtzi.wdvcwd(467);

if (seed < (ulong)ojvtzi.wdvcwd(468))
{
// Shares the divisor at index 460 with step 17 but compares against index 4.
if (seed % (ulong)ojvtzi.wdvcwd(460) < (ulong)ojvtzi.wdvcwd(4))
{
seed ^= (ulong)ojvtzi.wdvcwd(469);
}
int hash = (seed % (ulong)ojvtzi.wdvcwd(470)).ToString(ojvtzh.wdvcvz(44469)).GetHashCode();

if (((hash.ToString() + ojvtzh.wdvcvz(44475)).ToArray()).Count() < ojvtzi.wdvcwd(6))
{
return;
}
}
GuardStep20.Run(seed, text, context);
}
    }
    internal static class GuardStep20
    {
internal static void Run(ulong seed, string text, ojvtgd context)
{
seed %= (ulong)ojvtzi.wdvcwd(471);

if (seed < (ulong)ojvtzi.wdvcwd(472))
{
// Formats the remainder by index 169.
if (seed % (ulong)ojvtzi.wdvcwd(473) < (ulong)ojvtzi.wdvcwd(36))
{
seed ^= (ulong)ojvtzi.wdvcwd(474);
}
int hash = (seed % (ulong)ojvtzi.wdvcwd(169)).ToString(ojvtzh.wdvcvz(44450)).GetHashCode();

if (((hash.ToString() + ojvtzh.wdvcvz(44452)).ToArray()).Count() < ojvtzi.wdvcwd(6))
{
return;
}
}
GuardStep21.Run(seed, text, context);
}
    }
    internal static class GuardStep21
    {
/// <summary>
/// Uses lookups 475 to 479, with index 114 as the XOR threshold.
/// </summary>
internal static void Run(ulong seed, string text, ojvtgd context)
{
seed %= (ulong)ojvtzi.wdvcwd(475);

if (seed < (ulong)ojvtzi.wdvcwd(476))
{
if (seed % (ulong)ojvtzi.wdvcwd(477) < (ulong)ojvtzi.wdvcwd(114))
{
seed ^= (ulong)ojvtzi.wdvcwd(478);
}
int hash = (seed % (ulong)ojvtzi.wdvcwd(479)).ToString(ojvtzh.wdvcvz(44463)).GetHashCode();

if (((hash.ToString() + ojvtzh.wdvcvz(44501)).ToArray()).Count() < ojvtzi.wdvcwd(6))
{
return;
}
}
GuardStep22.Run(seed, text, context);
}
    }
    internal static class GuardStep22
    {
/// <summary>
/// Uses lookups 480 to 484, with index 6 as the XOR threshold.
/// </summary>
internal static void Run(ulong seed, string text, ojvtgd context)
{
seed %= (ulong)ojvtzi.wdvcwd(480);

if (seed < (ulong)ojvtzi.wdvcwd(481))
{
if (seed % (ulong)ojvtzi.wdvcwd(482) < (ulong)ojvtzi.wdvcwd(6))
{
seed ^= (ulong)ojvtzi.wdvcwd(483);
}
int hash = (seed % (ulong)ojvtzi.wdvcwd(484)).ToString(ojvtzh.wdvcvz(44481)).GetHashCode();

if (((hash.ToString() + ojvtzh.wdvcvz(44487)).ToArray()).Count() < ojvtzi.wdvcwd(6))
{
return;
}
}
GuardStep23.Run(seed, text, context);
}
    }
    internal static class GuardStep23
    {
internal static void Run(ulong seed, string text, ojvtgd context)
{
seed %= (ulong)ojvtzi.wdvcwd(485);

if (seed < (ulong)ojvtzi.wdvcwd(486))
{
// The divisor is taken from index 24.
if (seed % (ulong)ojvtzi.wdvcwd(24) < (ulong)ojvtzi.wdvcwd(36))
{
seed ^= (ulong)ojvtzi.wdvcwd(487);
}
int hash = (seed % (ulong)ojvtzi.wdvcwd(488)).ToString(ojvtzh.wdvcvz(44530)).GetHashCode();

if (((hash.ToString() + ojvtzh.wdvcvz(44536)).ToArray()).Count() < ojvtzi.wdvcwd(6))
{
return;
}
}
GuardStep24.Run(seed, text, context);
}
    }
    internal static class GuardStep24
    {
internal static void Run(ulong seed, string text, ojvtgd context)
{
seed %= (ulong)ojvtzi.wdvcwd(489);

if (seed < (ulong)ojvtzi.wdvcwd(490))
{
// Uses index 7 as the XOR threshold and formats the remainder by index 102.
if (seed % (ulong)ojvtzi.wdvcwd(491) < (ulong)ojvtzi.wdvcwd(7))
{
seed ^= (ulong)ojvtzi.wdvcwd(492);
}
int hash = (seed % (ulong)ojvtzi.wdvcwd(102)).ToString(ojvtzh.wdvcvz(44512)).GetHashCode();

if (((hash.ToString() + ojvtzh.wdvcvz(44514)).ToArray()).Count() < ojvtzi.wdvcwd(6))
{
return;
}
}
GuardStep25.Run(seed, text, context);
}
    }
    internal static class GuardStep25
    {
internal static void Run(ulong seed, string text, ojvtgd context)
{
seed %= (ulong)ojvtzi.wdvcwd(493);

if (seed < (ulong)ojvtzi.wdvcwd(494))
{
// The divisor comes from index 70, and the suffix is read from index 43539.
if (seed % (ulong)ojvtzi.wdvcwd(70) < (ulong)ojvtzi.wdvcwd(114))
{
seed ^= (ulong)ojvtzi.wdvcwd(495);
}
int hash = (seed % (ulong)ojvtzi.wdvcwd(496)).ToString(ojvtzh.wdvcvz(44525)).GetHashCode();

if (((hash.ToString() + ojvtzh.wdvcvz(43539)).ToArray()).Count() < ojvtzi.wdvcwd(6))
{
return;
}
}
GuardStep26.Run(seed, text, context);
}
    }
    internal static class GuardStep26
    {
/// <summary>
/// Uses lookups 497 to 501, with a format from index 43550 and a suffix from index 43524.
/// </summary>
internal static void Run(ulong seed, string text, ojvtgd context)
{
seed %= (ulong)ojvtzi.wdvcwd(497);

if (seed < (ulong)ojvtzi.wdvcwd(498))
{
if (seed % (ulong)ojvtzi.wdvcwd(499) < (ulong)ojvtzi.wdvcwd(6))
{
seed ^= (ulong)ojvtzi.wdvcwd(500);
}
int hash = (seed % (ulong)ojvtzi.wdvcwd(501)).ToString(ojvtzh.wdvcvz(43550)).GetHashCode();

if (((hash.ToString() + ojvtzh.wdvcvz(43524)).ToArray()).Count() < ojvtzi.wdvcwd(6))
{
return;
}
}
GuardStep27.Run(seed, text, context);
}
    }
    internal static class GuardStep27
    {
internal static void Run(ulong seed, string text, ojvtgd context)
{
seed %= (ulong)ojvtzi.wdvcwd(502);

if (seed < (ulong)ojvtzi.wdvcwd(503))
{
if (seed % (ulong)ojvtzi.wdvcwd(504) < (ulong)ojvtzi.wdvcwd(15))
{
seed ^= (ulong)ojvtzi.wdvcwd(505);
}
// Formats the remainder by index 240.
int hash = (seed % (ulong)ojvtzi.wdvcwd(240)).ToString(ojvtzh.wdvcvz(43535)).GetHashCode();

if (((hash.ToString() + ojvtzh.wdvcvz(43573)).ToArray()).Count() < ojvtzi.wdvcwd(6))
{
return;
}
}
GuardStep28.Run(seed, text, context);
}
    }
    internal static class GuardStep28
    {
/// <summary>
/// The final step. Its checks match the earlier steps, but passing them leads out of the chain
/// rather than to another step.
/// </summary>
internal static void Run(ulong seed, string text, ojvtgd context)
{
seed %= (ulong)ojvtzi.wdvcwd(506);

if (seed < (ulong)ojvtzi.wdvcwd(507))
{
if (seed % (ulong)ojvtzi.wdvcwd(508) < (ulong)ojvtzi.wdvcwd(114))
{
seed ^= (ulong)ojvtzi.wdvcwd(509);
}
int hash = (seed % (ulong)ojvtzi.wdvcwd(510)).ToString(ojvtzh.wdvcvz(43581)).GetHashCode();

if (((hash.ToString() + ojvtzh.wdvcvz(43583)).ToArray()).Count() < ojvtzi.wdvcwd(6))
{
return;
}
}
// Runs only if none of the twenty-eight early returns fired. It receives the seed as every step's
// modulus and XOR left it, together with the original text and context.
ojvtkq.vkrefe(seed, text, context);
}
    }
}

/*
 * Passes a 64-bit seed through a fixed chain of 28 static stages, SeedStage01 to SeedStage28. Each
 * stage's Advance either ends the chain by returning or hands the seed, text and context to the
 * next stage. The last stage calls vnbbuy.ckejfc with them. Every stage runs the same steps on its
 * own constants from vnbchj.wmxmbl and strings from vnbchi.wmxmbi: reduce the seed by a modulus,
 * and only when it falls below a bound, possibly XOR it and run a length test on a formatted hash
 * that can stop the chain. No state is shared; the seed travels only as an argument, and text and
 * context are never read or changed here.
 */
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
	/// <summary>
	/// First link of the chain and the only one not called from within this file; the seed passed
	/// in may be any ulong because the opening modulo brings it into range.
	/// </summary>
	internal static class SeedStage01
	{
		/// <summary>
		/// Returns nothing, so a caller cannot tell whether the chain ran through to vnbbuy.ckejfc
		/// or stopped in some stage.
		/// </summary>
		internal static void Advance(ulong seed, string text, vnbbql context)
		{
			// The modulo runs before any test. If wmxmbl(377) returned zero, the unsigned
			// remainder would throw DivideByZeroException. A negative value would become a very
			// large ulong through the two casts, since unchecked conversion is the default.
			seed %= (ulong)(long)vnbchj.wmxmbl(377);
			// Seeds at or above this bound skip both the XOR and the hash test, and go straight to
			// SeedStage02 with only the modulo applied.
			if (seed < (ulong)(long)vnbchj.wmxmbl(378))
			{
				// Among in-range seeds, only those whose remainder by a further divisor is below
				// wmxmbl(9) get the XOR.
				if (seed % (ulong)(long)vnbchj.wmxmbl(365) < (ulong)(long)vnbchj.wmxmbl(9))
				{
					// The XOR happens after the range test, so the seed forwarded from here can
					// again exceed this stage's modulus; the next stage's own modulo reduces it.
					seed ^= (ulong)vnbchj.wmxmbl(379);
				}
				// num feeds only the length test below. The reduced seed is formatted with a
				// format string from vnbchi and hashed; on .NET Core, string hash codes are
				// randomized per process, so num can differ between runs for the same seed.
				int num = (seed % (ulong)(long)vnbchj.wmxmbl(380)).ToString(vnbchi.wmxmbi(151)).GetHashCode();
				// ToArray followed by Count yields just the length of the joined string.
				// num.ToString() is between one character, as for 0, and eleven, as for
				// -2147483648. For a hash of -12345 and an appended string of k characters, the
				// count is 6 + k; if that is below wmxmbl(7), the chain stops.
				if (Enumerable.Count<char>(Enumerable.ToArray<char>((IEnumerable<char>)(num.ToString() + vnbchi.wmxmbi(236)))) < vnbchj.wmxmbl(7))
				{
					// Returning here skips every later stage and the final call, with no exception
					// or flag to show it.
					return;
				}
			}
			// Forwards the reduced and possibly XORed seed; text and context are passed on exactly
			// as received.
			SeedStage02.Advance(seed, text, context);
		}
	}
	/// <summary>
	/// Same steps as SeedStage01 with its own constants. Its XOR test compares against wmxmbl(7),
	/// the value that every stage also uses as the length bound.
	/// </summary>
	internal static class SeedStage02
	{
		internal static void Advance(ulong seed, string text, vnbbql context)
		{
			seed %= (ulong)(long)vnbchj.wmxmbl(381);
			if (seed < (ulong)(long)vnbchj.wmxmbl(382))
			{
				if (seed % (ulong)(long)vnbchj.wmxmbl(383) < (ulong)(long)vnbchj.wmxmbl(7))
				{
					seed ^= (ulong)vnbchj.wmxmbl(384);
				}
				int num = (seed % (ulong)(long)vnbchj.wmxmbl(385)).ToString(vnbchi.wmxmbi(234)).GetHashCode();
				if (Enumerable.Count<char>(Enumerable.ToArray<char>((IEnumerable<char>)(num.ToString() + vnbchi.wmxmbi(205)))) < vnbchj.wmxmbl(7))
				{
					return;
				}
			}
			// Reached either with a seed at or above this stage's bound or after the length test
			// passed.
			SeedStage03.Advance(seed, text, context);
		}
	}
	internal static class SeedStage03
	{
		internal static void Advance(ulong seed, string text, vnbbql context)
		{
			// The incoming seed has already been reduced by two earlier moduli, unless the XOR in
			// SeedStage02 raised it again.
			seed %= (ulong)(long)vnbchj.wmxmbl(386);
			if (seed < (ulong)(long)vnbchj.wmxmbl(387))
			{
				if (seed % (ulong)(long)vnbchj.wmxmbl(388) < (ulong)(long)vnbchj.wmxmbl(7))
				{
					seed ^= (ulong)vnbchj.wmxmbl(389);
				}
				int num = (seed % (ulong)(long)vnbchj.wmxmbl(390)).ToString(vnbchi.wmxmbi(7)).GetHashCode();
				if (Enumerable.Count<char>(Enumerable.ToArray<char>((IEnumerable<char>)(num.ToString() + vnbchi.wmxmbi(31)))) < vnbchj.wmxmbl(7))
				{
					return;
				}
			}
			SeedStage04.Advance(seed, text, context);
		}
	}
	/// <summary>
	/// Uses wmxmbl(28) as its XOR threshold, the same threshold as stages 5, 9, 17, 21 and 24.
	/// </summary>
	internal static class SeedStage04
	{
		internal static void Advance(ulong seed, string text, vnbbql context)
		{
			seed %= (ulong)(long)vnbchj.wmxmbl(391);
			if (seed < (ulong)(long)vnbchj.wmxmbl(392))
			{
				if (seed % (ulong)(long)vnbchj.wmxmbl(393) < (ulong)(long)vnbchj.wmxmbl(28))
				{
					seed ^= (ulong)vnbchj.wmxmbl(394);
				}
				// The format string and the appended string both come from vnbchi, so the lengths
				// that decide the early return depend on what wmxmbi returns for these indices.
				int num = (seed % (ulong)(long)vnbchj.wmxmbl(395)).ToString(vnbchi.wmxmbi(100)).GetHashCode();
				if (Enumerable.Count<char>(Enumerable.ToArray<char>((IEnumerable<char>)(num.ToString() + vnbchi.wmxmbi(127)))) < vnbchj.wmxmbl(7))
				{
					return;
				}
			}
			SeedStage05.Advance(seed, text, context);
		}
	}
	/// <summary>
	/// Identical in shape to SeedStage04, including the XOR threshold wmxmbl(28); only its moduli,
	/// XOR value and strings differ.
	/// </summary>
	internal static class SeedStage05
	{
		internal static void Advance(ulong seed, string text, vnbbql context)
		{
			seed %= (ulong)(long)vnbchj.wmxmbl(396);
			if (seed < (ulong)(long)vnbchj.wmxmbl(397))
			{
				if (seed % (ulong)(long)vnbchj.wmxmbl(398) < (ulong)(long)vnbchj.wmxmbl(28))
				{
					seed ^= (ulong)vnbchj.wmxmbl(399);
				}
				int num = (seed % (ulong)(long)vnbchj.wmxmbl(400)).ToString(vnbchi.wmxmbi(118)).GetHashCode();
				if (Enumerable.Count<char>(Enumerable.ToArray<char>((IEnumerable<char>)(num.ToString() + vnbchi.wmxmbi(115)))) < vnbchj.wmxmbl(7))
				{
					return;
				}
			}
			SeedStage06.Advance(seed, text, context);
		}
	}
	internal static class SeedStage06
	{
		internal static void Advance(ulong seed, string text, vnbbql context)
		{
			seed %= (ulong)(long)vnbchj.wmxmbl(401);
			if (seed < (ulong)(long)vnbchj.wmxmbl(402))
			{
				// The divisor wmxmbl(192) sits outside the run of indices this stage otherwise
				// uses, and the threshold wmxmbl(10) is shared with stages 7, 10 and 15.
				if (seed % (ulong)(long)vnbchj.wmxmbl(192) < (ulong)(long)vnbchj.wmxmbl(10))
				{
					seed ^= (ulong)vnbchj.wmxmbl(403);
				}
				int num = (seed % (ulong)(long)vnbchj.wmxmbl(404)).ToString(vnbchi.wmxmbi(74)).GetHashCode();
				if (Enumerable.Count<char>(Enumerable.ToArray<char>((IEnumerable<char>)(num.ToString() + vnbchi.wmxmbi(91)))) < vnbchj.wmxmbl(7))
				{
					return;
				}
			}
			SeedStage07.Advance(seed, text, context);
		}
	}
	internal static class SeedStage07
	{
		internal static void Advance(ulong seed, string text, vnbbql context)
		{
			seed %= (ulong)(long)vnbchj.wmxmbl(405);
			if (seed < (ulong)(long)vnbchj.wmxmbl(406))
			{
				if (seed % (ulong)(long)vnbchj.wmxmbl(407) < (ulong)(long)vnbchj.wmxmbl(10))
				{
					seed ^= (ulong)vnbchj.wmxmbl(408);
				}
				// The final divisor wmxmbl(78) is drawn from outside this stage's run of indices,
				// as are the final divisors of stages 9, 10, 19, 21, 25 and 28.
				int num = (seed % (ulong)(long)vnbchj.wmxmbl(78)).ToString(vnbchi.wmxmbi(430)).GetHashCode();
				if (Enumerable.Count<char>(Enumerable.ToArray<char>((IEnumerable<char>)(num.ToString() + vnbchi.wmxmbi(420)))) < vnbchj.wmxmbl(7))
				{
					return;
				}
			}
			SeedStage08.Advance(seed, text, context);
		}
	}
	internal static class SeedStage08
	{
		internal static void Advance(ulong seed, string text, vnbbql context)
		{
			seed %= (ulong)(long)vnbchj.wmxmbl(409);
			if (seed < (ulong)(long)vnbchj.wmxmbl(410))
			{
				// The XOR threshold wmxmbl(20) is shared with stages 11 and 28.
				if (seed % (ulong)(long)vnbchj.wmxmbl(411) < (ulong)(long)vnbchj.wmxmbl(20))
				{
					seed ^= (ulong)vnbchj.wmxmbl(412);
				}
				int num = (seed % (ulong)(long)vnbchj.wmxmbl(413)).ToString(vnbchi.wmxmbi(447)).GetHashCode();
				if (Enumerable.Count<char>(Enumerable.ToArray<char>((IEnumerable<char>)(num.ToString() + vnbchi.wmxmbi(437)))) < vnbchj.wmxmbl(7))
				{
					return;
				}
			}
			SeedStage09.Advance(seed, text, context);
		}
	}
	internal static class SeedStage09
	{
		internal static void Advance(ulong seed, string text, vnbbql context)
		{
			seed %= (ulong)(long)vnbchj.wmxmbl(414);
			if (seed < (ulong)(long)vnbchj.wmxmbl(415))
			{
				if (seed % (ulong)(long)vnbchj.wmxmbl(416) < (ulong)(long)vnbchj.wmxmbl(28))
				{
					seed ^= (ulong)vnbchj.wmxmbl(417);
				}
				// Uses wmxmbl(96) as the divisor whose remainder is formatted and hashed.
				int num = (seed % (ulong)(long)vnbchj.wmxmbl(96)).ToString(vnbchi.wmxmbi(392)).GetHashCode();
				if (Enumerable.Count<char>(Enumerable.ToArray<char>((IEnumerable<char>)(num.ToString() + vnbchi.wmxmbi(390)))) < vnbchj.wmxmbl(7))
				{
					return;
				}
			}
			SeedStage10.Advance(seed, text, context);
		}
	}
	internal static class SeedStage10
	{
		internal static void Advance(ulong seed, string text, vnbbql context)
		{
			seed %= (ulong)(long)vnbchj.wmxmbl(418);
			if (seed < (ulong)(long)vnbchj.wmxmbl(419))
			{
				if (seed % (ulong)(long)vnbchj.wmxmbl(420) < (ulong)(long)vnbchj.wmxmbl(10))
				{
					seed ^= (ulong)vnbchj.wmxmbl(421);
				}
				// The remainder formatted here is taken by wmxmbl(181), not by a constant next to
				// this stage's own.
				int num = (seed % (ulong)(long)vnbchj.wmxmbl(181)).ToString(vnbchi.wmxmbi(409)).GetHashCode();
				if (Enumerable.Count<char>(Enumerable.ToArray<char>((IEnumerable<char>)(num.ToString() + vnbchi.wmxmbi(407)))) < vnbchj.wmxmbl(7))
				{
					return;
				}
			}
			SeedStage11.Advance(seed, text, context);
		}
	}
	internal static class SeedStage11
	{
		internal static void Advance(ulong seed, string text, vnbbql context)
		{
			seed %= (ulong)(long)vnbchj.wmxmbl(422);
			if (seed < (ulong)(long)vnbchj.wmxmbl(423))
			{
				if (seed % (ulong)(long)vnbchj.wmxmbl(424) < (ulong)(long)vnbchj.wmxmbl(20))
				{
					// XORs with wmxmbl(101) rather than a constant next to the others of this
					// stage.
					seed ^= (ulong)vnbchj.wmxmbl(101);
				}
				int num = (seed % (ulong)(long)vnbchj.wmxmbl(425)).ToString(vnbchi.wmxmbi(490)).GetHashCode();
				if (Enumerable.Count<char>(Enumerable.ToArray<char>((IEnumerable<char>)(num.ToString() + vnbchi.wmxmbi(480)))) < vnbchj.wmxmbl(7))
				{
					return;
				}
			}
			SeedStage12.Advance(seed, text, context);
		}
	}
	internal static class SeedStage12
	{
		internal static void Advance(ulong seed, string text, vnbbql context)
		{
			seed %= (ulong)(long)vnbchj.wmxmbl(426);
			if (seed < (ulong)(long)vnbchj.wmxmbl(427))
			{
				// As in SeedStage02, SeedStage03, SeedStage16, SeedStage23 and SeedStage27, the
				// XOR threshold equals the length bound wmxmbl(7).
				if (seed % (ulong)(long)vnbchj.wmxmbl(428) < (ulong)(long)vnbchj.wmxmbl(7))
				{
					seed ^= (ulong)vnbchj.wmxmbl(429);
				}
				int num = (seed % (ulong)(long)vnbchj.wmxmbl(430)).ToString(vnbchi.wmxmbi(511)).GetHashCode();
				if (Enumerable.Count<char>(Enumerable.ToArray<char>((IEnumerable<char>)(num.ToString() + vnbchi.wmxmbi(501)))) < vnbchj.wmxmbl(7))
				{
					return;
				}
			}
			SeedStage13.Advance(seed, text, context);
		}
	}
	internal static class SeedStage13
	{
		internal static void Advance(ulong seed, string text, vnbbql context)
		{
			seed %= (ulong)(long)vnbchj.wmxmbl(431);
			// The bound wmxmbl(58) and the divisor wmxmbl(79) both come from outside this stage's
			// run, and its XOR threshold wmxmbl(22) is used by no other stage.
			if (seed < (ulong)(long)vnbchj.wmxmbl(58))
			{
				if (seed % (ulong)(long)vnbchj.wmxmbl(79) < (ulong)(long)vnbchj.wmxmbl(22))
				{
					seed ^= (ulong)vnbchj.wmxmbl(432);
				}
				int num = (seed % (ulong)(long)vnbchj.wmxmbl(433)).ToString(vnbchi.wmxmbi(456)).GetHashCode();
				if (Enumerable.Count<char>(Enumerable.ToArray<char>((IEnumerable<char>)(num.ToString() + vnbchi.wmxmbi(454)))) < vnbchj.wmxmbl(7))
				{
					return;
				}
			}
			SeedStage14.Advance(seed, text, context);
		}
	}
	internal static class SeedStage14
	{
		internal static void Advance(ulong seed, string text, vnbbql context)
		{
			seed %= (ulong)(long)vnbchj.wmxmbl(434);
			if (seed < (ulong)(long)vnbchj.wmxmbl(435))
			{
				// The XOR threshold wmxmbl(16) is used only by this stage.
				if (seed % (ulong)(long)vnbchj.wmxmbl(436) < (ulong)(long)vnbchj.wmxmbl(16))
				{
					seed ^= (ulong)vnbchj.wmxmbl(437);
				}
				int num = (seed % (ulong)(long)vnbchj.wmxmbl(438)).ToString(vnbchi.wmxmbi(473)).GetHashCode();
				if (Enumerable.Count<char>(Enumerable.ToArray<char>((IEnumerable<char>)(num.ToString() + vnbchi.wmxmbi(471)))) < vnbchj.wmxmbl(7))
				{
					return;
				}
			}
			SeedStage15.Advance(seed, text, context);
		}
	}
	internal static class SeedStage15
	{
		internal static void Advance(ulong seed, string text, vnbbql context)
		{
			seed %= (ulong)(long)vnbchj.wmxmbl(439);
			if (seed < (ulong)(long)vnbchj.wmxmbl(440))
			{
				// The only parts that differ from the stages before are the constant and string
				// indices; the control flow is unchanged.
				if (seed % (ulong)(long)vnbchj.wmxmbl(441) < (ulong)(long)vnbchj.wmxmbl(10))
				{
					seed ^= (ulong)vnbchj.wmxmbl(442);
				}
				int num = (seed % (ulong)(long)vnbchj.wmxmbl(443)).ToString(vnbchi.wmxmbi(298)).GetHashCode();
				if (Enumerable.Count<char>(Enumerable.ToArray<char>((IEnumerable<char>)(num.ToString() + vnbchi.wmxmbi(288)))) < vnbchj.wmxmbl(7))
				{
					return;
				}
			}
			SeedStage16.Advance(seed, text, context);
		}
	}
	internal static class SeedStage16
	{
		internal static void Advance(ulong seed, string text, vnbbql context)
		{
			seed %= (ulong)(long)vnbchj.wmxmbl(444);
			if (seed < (ulong)(long)vnbchj.wmxmbl(445))
			{
				// Picks seeds for the XOR by their remainder against wmxmbl(59).
				if (seed % (ulong)(long)vnbchj.wmxmbl(59) < (ulong)(long)vnbchj.wmxmbl(7))
				{
					seed ^= (ulong)vnbchj.wmxmbl(446);
				}
				int num = (seed % (ulong)(long)vnbchj.wmxmbl(447)).ToString(vnbchi.wmxmbi(319)).GetHashCode();
				if (Enumerable.Count<char>(Enumerable.ToArray<char>((IEnumerable<char>)(num.ToString() + vnbchi.wmxmbi(309)))) < vnbchj.wmxmbl(7))
				{
					return;
				}
			}
			SeedStage17.Advance(seed, text, context);
		}
	}
	internal static class SeedStage17
	{
		internal static void Advance(ulong seed, string text, vnbbql context)
		{
			seed %= (ulong)(long)vnbchj.wmxmbl(448);
			if (seed < (ulong)(long)vnbchj.wmxmbl(449))
			{
				// Another stage with the XOR threshold wmxmbl(28).
				if (seed % (ulong)(long)vnbchj.wmxmbl(450) < (ulong)(long)vnbchj.wmxmbl(28))
				{
					seed ^= (ulong)vnbchj.wmxmbl(451);
				}
				int num = (seed % (ulong)(long)vnbchj.wmxmbl(452)).ToString(vnbchi.wmxmbi(265)).GetHashCode();
				if (Enumerable.Count<char>(Enumerable.ToArray<char>((IEnumerable<char>)(num.ToString() + vnbchi.wmxmbi(263)))) < vnbchj.wmxmbl(7))
				{
					return;
				}
			}
			SeedStage18.Advance(seed, text, context);
		}
	}
	internal static class SeedStage18
	{
		internal static void Advance(ulong seed, string text, vnbbql context)
		{
			seed %= (ulong)(long)vnbchj.wmxmbl(453);
			if (seed < (ulong)(long)vnbchj.wmxmbl(454))
			{
				// The threshold wmxmbl(41) is shared with stages 22 and 26, and the divisor
				// wmxmbl(455) is used again by SeedStage20.
				if (seed % (ulong)(long)vnbchj.wmxmbl(455) < (ulong)(long)vnbchj.wmxmbl(41))
				{
					seed ^= (ulong)vnbchj.wmxmbl(456);
				}
				int num = (seed % (ulong)(long)vnbchj.wmxmbl(457)).ToString(vnbchi.wmxmbi(287)).GetHashCode();
				if (Enumerable.Count<char>(Enumerable.ToArray<char>((IEnumerable<char>)(num.ToString() + vnbchi.wmxmbi(277)))) < vnbchj.wmxmbl(7))
				{
					return;
				}
			}
			SeedStage19.Advance(seed, text, context);
		}
	}
	internal static class SeedStage19
	{
		internal static void Advance(ulong seed, string text, vnbbql context)
		{
			seed %= (ulong)(long)vnbchj.wmxmbl(458);
			if (seed < (ulong)(long)vnbchj.wmxmbl(459))
			{
				// The threshold wmxmbl(4) is shared only with SeedStage20.
				if (seed % (ulong)(long)vnbchj.wmxmbl(460) < (ulong)(long)vnbchj.wmxmbl(4))
				{
					seed ^= (ulong)vnbchj.wmxmbl(461);
				}
				int num = (seed % (ulong)(long)vnbchj.wmxmbl(60)).ToString(vnbchi.wmxmbi(360)).GetHashCode();
				if (Enumerable.Count<char>(Enumerable.ToArray<char>((IEnumerable<char>)(num.ToString() + vnbchi.wmxmbi(358)))) < vnbchj.wmxmbl(7))
				{
					return;
				}
			}
			SeedStage20.Advance(seed, text, context);
		}
	}
	internal static class SeedStage20
	{
		internal static void Advance(ulong seed, string text, vnbbql context)
		{
			seed %= (ulong)(long)vnbchj.wmxmbl(462);
			if (seed < (ulong)(long)vnbchj.wmxmbl(463))
			{
				// Reuses wmxmbl(455), the divisor SeedStage18 uses for its XOR test. The two
				// stages sort seeds by the same remainder but compare it against different
				// thresholds.
				if (seed % (ulong)(long)vnbchj.wmxmbl(455) < (ulong)(long)vnbchj.wmxmbl(4))
				{
					seed ^= (ulong)vnbchj.wmxmbl(464);
				}
				int num = (seed % (ulong)(long)vnbchj.wmxmbl(465)).ToString(vnbchi.wmxmbi(381)).GetHashCode();
				if (Enumerable.Count<char>(Enumerable.ToArray<char>((IEnumerable<char>)(num.ToString() + vnbchi.wmxmbi(379)))) < vnbchj.wmxmbl(7))
				{
					return;
				}
			}
			SeedStage21.Advance(seed, text, context);
		}
	}
	internal static class SeedStage21
	{
		internal static void Advance(ulong seed, string text, vnbbql context)
		{
			seed %= (ulong)(long)vnbchj.wmxmbl(466);
			if (seed < (ulong)(long)vnbchj.wmxmbl(467))
			{
				if (seed % (ulong)(long)vnbchj.wmxmbl(468) < (ulong)(long)vnbchj.wmxmbl(28))
				{
					seed ^= (ulong)vnbchj.wmxmbl(469);
				}
				// The hashed remainder uses wmxmbl(164).
				int num = (seed % (ulong)(long)vnbchj.wmxmbl(164)).ToString(vnbchi.wmxmbi(330)).GetHashCode();
				if (Enumerable.Count<char>(Enumerable.ToArray<char>((IEnumerable<char>)(num.ToString() + vnbchi.wmxmbi(320)))) < vnbchj.wmxmbl(7))
				{
					return;
				}
			}
			SeedStage22.Advance(seed, text, context);
		}
	}
	internal static class SeedStage22
	{
		internal static void Advance(ulong seed, string text, vnbbql context)
		{
			seed %= (ulong)(long)vnbchj.wmxmbl(470);
			if (seed < (ulong)(long)vnbchj.wmxmbl(471))
			{
				// Same threshold wmxmbl(41) as SeedStage18 and SeedStage26.
				if (seed % (ulong)(long)vnbchj.wmxmbl(472) < (ulong)(long)vnbchj.wmxmbl(41))
				{
					seed ^= (ulong)vnbchj.wmxmbl(473);
				}
				int num = (seed % (ulong)(long)vnbchj.wmxmbl(474)).ToString(vnbchi.wmxmbi(351)).GetHashCode();
				if (Enumerable.Count<char>(Enumerable.ToArray<char>((IEnumerable<char>)(num.ToString() + vnbchi.wmxmbi(341)))) < vnbchj.wmxmbl(7))
				{
					return;
				}
			}
			SeedStage23.Advance(seed, text, context);
		}
	}
	internal static class SeedStage23
	{
		internal static void Advance(ulong seed, string text, vnbbql context)
		{
			seed %= (ulong)(long)vnbchj.wmxmbl(475);
			if (seed < (ulong)(long)vnbchj.wmxmbl(476))
			{
				if (seed % (ulong)(long)vnbchj.wmxmbl(477) < (ulong)(long)vnbchj.wmxmbl(7))
				{
					seed ^= (ulong)vnbchj.wmxmbl(478);
				}
				// The seed is formatted with the string at wmxmbi(681), and the length test
				// appends wmxmbi(679).
				int num = (seed % (ulong)(long)vnbchj.wmxmbl(479)).ToString(vnbchi.wmxmbi(681)).GetHashCode();
				if (Enumerable.Count<char>(Enumerable.ToArray<char>((IEnumerable<char>)(num.ToString() + vnbchi.wmxmbi(679)))) < vnbchj.wmxmbl(7))
				{
					return;
				}
			}
			SeedStage24.Advance(seed, text, context);
		}
	}
	internal static class SeedStage24
	{
		internal static void Advance(ulong seed, string text, vnbbql context)
		{
			seed %= (ulong)(long)vnbchj.wmxmbl(480);
			if (seed < (ulong)(long)vnbchj.wmxmbl(481))
			{
				// Picks seeds for the XOR by their remainder against wmxmbl(31).
				if (seed % (ulong)(long)vnbchj.wmxmbl(31) < (ulong)(long)vnbchj.wmxmbl(28))
				{
					seed ^= (ulong)vnbchj.wmxmbl(482);
				}
				int num = (seed % (ulong)(long)vnbchj.wmxmbl(483)).ToString(vnbchi.wmxmbi(702)).GetHashCode();
				if (Enumerable.Count<char>(Enumerable.ToArray<char>((IEnumerable<char>)(num.ToString() + vnbchi.wmxmbi(692)))) < vnbchj.wmxmbl(7))
				{
					return;
				}
			}
			SeedStage25.Advance(seed, text, context);
		}
	}
	internal static class SeedStage25
	{
		internal static void Advance(ulong seed, string text, vnbbql context)
		{
			seed %= (ulong)(long)vnbchj.wmxmbl(484);
			if (seed < (ulong)(long)vnbchj.wmxmbl(485))
			{
				// Shares the XOR threshold wmxmbl(9) with SeedStage01 only.
				if (seed % (ulong)(long)vnbchj.wmxmbl(486) < (ulong)(long)vnbchj.wmxmbl(9))
				{
					seed ^= (ulong)vnbchj.wmxmbl(487);
				}
				int num = (seed % (ulong)(long)vnbchj.wmxmbl(95)).ToString(vnbchi.wmxmbi(648)).GetHashCode();
				if (Enumerable.Count<char>(Enumerable.ToArray<char>((IEnumerable<char>)(num.ToString() + vnbchi.wmxmbi(646)))) < vnbchj.wmxmbl(7))
				{
					return;
				}
			}
			SeedStage26.Advance(seed, text, context);
		}
	}
	internal static class SeedStage26
	{
		internal static void Advance(ulong seed, string text, vnbbql context)
		{
			seed %= (ulong)(long)vnbchj.wmxmbl(488);
			if (seed < (ulong)(long)vnbchj.wmxmbl(489))
			{
				// The divisor wmxmbl(62) comes from outside this stage's run of indices.
				if (seed % (ulong)(long)vnbchj.wmxmbl(62) < (ulong)(long)vnbchj.wmxmbl(41))
				{
					seed ^= (ulong)vnbchj.wmxmbl(490);
				}
				int num = (seed % (ulong)(long)vnbchj.wmxmbl(491)).ToString(vnbchi.wmxmbi(665)).GetHashCode();
				if (Enumerable.Count<char>(Enumerable.ToArray<char>((IEnumerable<char>)(num.ToString() + vnbchi.wmxmbi(663)))) < vnbchj.wmxmbl(7))
				{
					return;
				}
			}
			SeedStage27.Advance(seed, text, context);
		}
	}
	internal static class SeedStage27
	{
		internal static void Advance(ulong seed, string text, vnbbql context)
		{
			seed %= (ulong)(long)vnbchj.wmxmbl(492);
			if (seed < (ulong)(long)vnbchj.wmxmbl(493))
			{
				if (seed % (ulong)(long)vnbchj.wmxmbl(494) < (ulong)(long)vnbchj.wmxmbl(7))
				{
					seed ^= (ulong)vnbchj.wmxmbl(495);
				}
				// As in every stage, the length test is the only way the chain can stop before its
				// end.
				int num = (seed % (ulong)(long)vnbchj.wmxmbl(496)).ToString(vnbchi.wmxmbi(750)).GetHashCode();
				if (Enumerable.Count<char>(Enumerable.ToArray<char>((IEnumerable<char>)(num.ToString() + vnbchi.wmxmbi(740)))) < vnbchj.wmxmbl(7))
				{
					return;
				}
			}
			SeedStage28.Advance(seed, text, context);
		}
	}
	/// <summary>
	/// Last stage: instead of another SeedStage, it hands off to vnbbuy.ckejfc.
	/// </summary>
	internal static class SeedStage28
	{
		internal static void Advance(ulong seed, string text, vnbbql context)
		{
			seed %= (ulong)(long)vnbchj.wmxmbl(497);
			if (seed < (ulong)(long)vnbchj.wmxmbl(498))
			{
				if (seed % (ulong)(long)vnbchj.wmxmbl(499) < (ulong)(long)vnbchj.wmxmbl(20))
				{
					seed ^= (ulong)vnbchj.wmxmbl(500);
				}
				int num = (seed % (ulong)(long)vnbchj.wmxmbl(235)).ToString(vnbchi.wmxmbi(767)).GetHashCode();
				if (Enumerable.Count<char>(Enumerable.ToArray<char>((IEnumerable<char>)(num.ToString() + vnbchi.wmxmbi(757)))) < vnbchj.wmxmbl(7))
				{
					return;
				}
			}
			// Reached only when none of the 28 stages returned early. The seed passed on has gone
			// through all 28 moduli plus any XORs that applied, and text and context are the
			// values given to SeedStage01.
			vnbbuy.ckejfc(seed, text, context);
		}
	}
}

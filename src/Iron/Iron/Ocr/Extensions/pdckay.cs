/*
 * Checks a key and applies it through two chains of static step classes. Each step passes a ulong
 * seed, the key and a pdcjtq value to the next by a direct call. In the check chain, each of the
 * first three steps reduces the seed, may XOR it, and applies a hash-length test that either stops
 * the chain with a message built from the seed or hands on. The fourth step mixes in the clock,
 * consults a process-wide latch and otherwise returns the result of pdckdu.ajudzh. The apply chain
 * starts from a fixed seed, runs twenty-five steps of the same shape with no message, and reaches
 * pdckcc.ekuwxq only if no step returns early.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions;

/// <summary>
/// First link of the check chain; the starting seed comes from its caller, not from a fixed value
/// here.
/// </summary>
internal static class KeyCheckStep1
{
	/// <summary>
	/// Returns either an early result, with message built from the seed, or whatever the rest of
	/// the chain returns; message is assigned on every path because each branch either sets it or
	/// passes it on as an out argument.
	/// </summary>
	internal static bool Run(ulong seed, string key, pdcjtq product, out string message)
	{
		// Reduces the incoming seed to a bounded residue so the threshold test below works on a
		// small value; each step uses its own modulus, so the seed is reduced again at every link.
		seed %= (ulong)pdckmw.xuucvq(829);
		// Only seeds under this threshold can end the chain here; larger residues go straight to
		// the next step with the reduced seed.
		if (seed < (ulong)pdckmw.xuucvq(830))
		{
			// Flips bits only for some residues, so two seeds that reduce to the same value here
			// always get the same XOR decision.
			if (seed % (ulong)pdckmw.xuucvq(831) < (ulong)pdckmw.xuucvq(9))
			{
				seed ^= (ulong)pdckmw.xuucvq(832);
			}
			// Formats the reduced seed and takes the string's hash code; on runtimes that
			// randomize string hashing, this value, and so the test below, can differ between
			// processes for the same seed.
			int hash = (seed % (ulong)pdckmw.xuucvq(118)).ToString(pdckmv.xuucvn(6706)).GetHashCode();
			// Counts characters of the hash's decimal text followed by a fixed suffix, so only the
			// hash's digit count and sign matter. For example, a hash of -12 with a
			// three-character suffix gives 3 + 3 = 6.
			if (string.Concat(hash.ToString(), pdckmv.xuucvn(6710)).ToArray().Count() < pdckmw.xuucvq(7))
			{
				// The message carries the reduced, possibly XORed seed, so it shows the value that
				// stopped the chain at this step.
				message = string.Format(pdckmv.xuucvn(6718), seed);
				message.Substring(pdckmw.xuucvq(0), message.Length - pdckmw.xuucvq(1));
				return pdckmw.xuucvq(0) != 0;
			}
		}
		// Passes on the reduced and possibly XORed seed, not the value this step received.
		return KeyCheckStep2.Run(seed, key, product, out message);
	}
}
/// <summary>
/// Same shape as KeyCheckStep1 with its own modulus, threshold, XOR mask and strings; it is reached
/// only with a seed already reduced by step 1.
/// </summary>
internal static class KeyCheckStep2
{
	internal static bool Run(ulong seed, string key, pdcjtq product, out string message)
	{
		// Works on step 1's output, so the residue here depends on both moduli applied in turn.
		seed %= (ulong)pdckmw.xuucvq(833);
		if (seed < (ulong)pdckmw.xuucvq(834))
		{
			if (seed % (ulong)pdckmw.xuucvq(392) < (ulong)pdckmw.xuucvq(4))
			{
				seed ^= (ulong)pdckmw.xuucvq(835);
			}
			// The hash is taken on a fresh residue of the current seed, so the stored seed itself
			// stays unchanged by this line.
			int hash = (seed % (ulong)pdckmw.xuucvq(396)).ToString(pdckmv.xuucvn(7105)).GetHashCode();
			if (string.Concat(hash.ToString(), pdckmv.xuucvn(7156)).ToArray().Count() < pdckmw.xuucvq(7))
			{
				message = string.Format(pdckmv.xuucvn(7164), seed);
				message.Substring(pdckmw.xuucvq(0), message.Length - pdckmw.xuucvq(1));
				return pdckmw.xuucvq(0) != 0;
			}
		}
		return KeyCheckStep3.Run(seed, key, product, out message);
	}
}
/// <summary>
/// Third link of the same shape; it passes its seed to KeyCheckStep4, which does not reduce the
/// seed further.
/// </summary>
internal static class KeyCheckStep3
{
	internal static bool Run(ulong seed, string key, pdcjtq product, out string message)
	{
		seed %= (ulong)pdckmw.xuucvq(836);
		if (seed < (ulong)pdckmw.xuucvq(837))
		{
			if (seed % (ulong)pdckmw.xuucvq(838) < (ulong)pdckmw.xuucvq(9))
			{
				seed ^= (ulong)pdckmw.xuucvq(839);
			}
			int hash = (seed % (ulong)pdckmw.xuucvq(122)).ToString(pdckmv.xuucvn(7057)).GetHashCode();
			if (string.Concat(hash.ToString(), pdckmv.xuucvn(7050)).ToArray().Count() < pdckmw.xuucvq(7))
			{
				message = string.Format(pdckmv.xuucvn(7091), seed);
				message.Substring(pdckmw.xuucvq(0), message.Length - pdckmw.xuucvq(1));
				return pdckmw.xuucvq(0) != 0;
			}
		}
		return KeyCheckStep4.Run(seed, key, product, out message);
	}
}
/// <summary>
/// Final link of the check chain. It ends in either the latch result or the result of
/// pdckdu.ajudzh, so its outcome depends on the key only through that call.
/// </summary>
internal static class KeyCheckStep4
{
	/// <summary>
	/// Process-wide latch shared by every caller of the check chain. Nothing here ever resets it to
	/// false, so once it is true every later check takes the early path and skips pdckdu.ajudzh.
	/// </summary>
	internal static bool ShortCircuit;

	internal static bool Run(ulong seed, string key, pdcjtq product, out string message)
	{
		// Adds the current millisecond component, 0 to 999, so the text built below varies with
		// the wall clock; in the default unchecked context, a ulong addition that overflows wraps
		// around.
		seed += (ulong)DateTime.Now.Millisecond;
		// Builds the seed's decimal text followed by a formatted string containing key and
		// product.
		string text = string.Concat(seed.ToString(), string.Format(pdckmv.xuucvn(6997), key, product));
		// The comparison runs only while the latch is false, so a true value from an earlier call
		// is kept whatever the current key is.
		if (!ShortCircuit)
		{
			// Sets the latch when the concatenated text equals the seed formatted with another
			// format string; string equality here is ordinal and case-sensitive.
			ShortCircuit = text == seed.ToString(pdckmv.xuucvn(7032));
		}
		if (ShortCircuit)
		{
			// Builds the early-path message from product alone, not from the seed or key.
			message = string.Format(pdckmv.xuucvn(7038), product);
			message.Substring(pdckmw.xuucvq(0), message.Length - pdckmw.xuucvq(1));
			return pdckmw.xuucvq(1) != 0;
		}
		// Otherwise both the result and the message come entirely from pdckdu.ajudzh for the given
		// key and product.
		return pdckdu.ajudzh(key, product, out message);
	}
}
/// <summary>
/// Entry point for the apply chain. It returns nothing, so callers cannot tell whether the final
/// action ran.
/// </summary>
internal static class KeyApplyEntry
{
	public static void Apply(string key, pdcjtq product)
	{
		// Starts from a fixed seed. None of the early-return tests read key or product, so within
		// one process every key takes the same path through the steps.
		ulong seed = (ulong)pdckmw.xuucvq(840);
		// Hands the seed, key and product to the first of the twenty-five chained steps.
		KeyApplyStep1.Run(seed, key, product);
	}
}
/// <summary>
/// Apply-chain link with the same reduce, XOR and hash-length test as the check steps, but a stop
/// just returns and produces no message.
/// </summary>
internal static class KeyApplyStep1
{
	internal static void Run(ulong seed, string key, pdcjtq product)
	{
		// The fixed starting seed is reduced first, so the remaining steps only ever see residues
		// and XORed residues.
		seed %= (ulong)pdckmw.xuucvq(841);
		if (seed < (ulong)pdckmw.xuucvq(842))
		{
			if (seed % (ulong)pdckmw.xuucvq(365) < (ulong)pdckmw.xuucvq(9))
			{
				seed ^= (ulong)pdckmw.xuucvq(843);
			}
			int hash = (seed % (ulong)pdckmw.xuucvq(844)).ToString(pdckmv.xuucvn(6960)).GetHashCode();
			// Adding an int to a string concatenates, so this measures the hash's decimal text
			// plus the suffix, as in the check chain.
			if ((hash + pdckmv.xuucvn(6948)).ToArray().Count() < pdckmw.xuucvq(7))
			{
				// Returning here ends the whole apply chain; no later step runs and pdckcc.ekuwxq
				// is not called.
				return;
			}
		}
		// The next step receives the reduced, possibly XORed seed.
		KeyApplyStep2.Run(seed, key, product);
	}
}
/// <summary>
/// Steps 2 to 25 repeat this pattern, each with its own constants and format strings, and each
/// passes its seed forward.
/// </summary>
internal static class KeyApplyStep2
{
	internal static void Run(ulong seed, string key, pdcjtq product)
	{
		seed %= (ulong)pdckmw.xuucvq(845);
		if (seed < (ulong)pdckmw.xuucvq(846))
		{
			if (seed % (ulong)pdckmw.xuucvq(847) < (ulong)pdckmw.xuucvq(10))
			{
				seed ^= (ulong)pdckmw.xuucvq(223);
			}
			int hash = (seed % (ulong)pdckmw.xuucvq(689)).ToString(pdckmv.xuucvn(6956)).GetHashCode();
			if ((hash + pdckmv.xuucvn(6352)).ToArray().Count() < pdckmw.xuucvq(7))
			{
				return;
			}
		}
		KeyApplyStep3.Run(seed, key, product);
	}
}
internal static class KeyApplyStep3
{
	internal static void Run(ulong seed, string key, pdcjtq product)
	{
		seed %= (ulong)pdckmw.xuucvq(848);
		if (seed < (ulong)pdckmw.xuucvq(849))
		{
			if (seed % (ulong)pdckmw.xuucvq(696) < (ulong)pdckmw.xuucvq(9))
			{
				seed ^= (ulong)pdckmw.xuucvq(850);
			}
			int hash = (seed % (ulong)pdckmw.xuucvq(588)).ToString(pdckmv.xuucvn(6348)).GetHashCode();
			if ((hash + pdckmv.xuucvn(6368)).ToArray().Count() < pdckmw.xuucvq(7))
			{
				return;
			}
		}
		KeyApplyStep4.Run(seed, key, product);
	}
}
internal static class KeyApplyStep4
{
	internal static void Run(ulong seed, string key, pdcjtq product)
	{
		// As in every link, this modulus bounds the seed before the threshold test, even if the
		// previous step's XOR enlarged it.
		seed %= (ulong)pdckmw.xuucvq(851);
		if (seed < (ulong)pdckmw.xuucvq(852))
		{
			if (seed % (ulong)pdckmw.xuucvq(853) < (ulong)pdckmw.xuucvq(7))
			{
				seed ^= (ulong)pdckmw.xuucvq(854);
			}
			int hash = (seed % (ulong)pdckmw.xuucvq(313)).ToString(pdckmv.xuucvn(6377)).GetHashCode();
			if ((hash + pdckmv.xuucvn(6381)).ToArray().Count() < pdckmw.xuucvq(7))
			{
				return;
			}
		}
		KeyApplyStep5.Run(seed, key, product);
	}
}
internal static class KeyApplyStep5
{
	internal static void Run(ulong seed, string key, pdcjtq product)
	{
		seed %= (ulong)pdckmw.xuucvq(855);
		if (seed < (ulong)pdckmw.xuucvq(856))
		{
			if (seed % (ulong)pdckmw.xuucvq(857) < (ulong)pdckmw.xuucvq(87))
			{
				seed ^= (ulong)pdckmw.xuucvq(858);
			}
			int hash = (seed % (ulong)pdckmw.xuucvq(755)).ToString(pdckmv.xuucvn(6282)).GetHashCode();
			if ((hash + pdckmv.xuucvn(6332)).ToArray().Count() < pdckmw.xuucvq(7))
			{
				return;
			}
		}
		KeyApplyStep6.Run(seed, key, product);
	}
}
internal static class KeyApplyStep6
{
	internal static void Run(ulong seed, string key, pdcjtq product)
	{
		seed %= (ulong)pdckmw.xuucvq(859);
		if (seed < (ulong)pdckmw.xuucvq(860))
		{
			if (seed % (ulong)pdckmw.xuucvq(275) < (ulong)pdckmw.xuucvq(9))
			{
				seed ^= (ulong)pdckmw.xuucvq(861);
			}
			int hash = (seed % (ulong)pdckmw.xuucvq(862)).ToString(pdckmv.xuucvn(6309)).GetHashCode();
			if ((hash + pdckmv.xuucvn(6222)).ToArray().Count() < pdckmw.xuucvq(7))
			{
				return;
			}
		}
		KeyApplyStep7.Run(seed, key, product);
	}
}
internal static class KeyApplyStep7
{
	internal static void Run(ulong seed, string key, pdcjtq product)
	{
		// The result is always below this step's modulus, whatever the previous XOR produced.
		seed %= (ulong)pdckmw.xuucvq(863);
		if (seed < (ulong)pdckmw.xuucvq(864))
		{
			if (seed % (ulong)pdckmw.xuucvq(865) < (ulong)pdckmw.xuucvq(10))
			{
				seed ^= (ulong)pdckmw.xuucvq(866);
			}
			int hash = (seed % (ulong)pdckmw.xuucvq(867)).ToString(pdckmv.xuucvn(6263)).GetHashCode();
			if ((hash + pdckmv.xuucvn(6270)).ToArray().Count() < pdckmw.xuucvq(7))
			{
				return;
			}
		}
		KeyApplyStep8.Run(seed, key, product);
	}
}
internal static class KeyApplyStep8
{
	internal static void Run(ulong seed, string key, pdcjtq product)
	{
		seed %= (ulong)pdckmw.xuucvq(868);
		if (seed < (ulong)pdckmw.xuucvq(869))
		{
			if (seed % (ulong)pdckmw.xuucvq(428) < (ulong)pdckmw.xuucvq(10))
			{
				seed ^= (ulong)pdckmw.xuucvq(870);
			}
			int hash = (seed % (ulong)pdckmw.xuucvq(871)).ToString(pdckmv.xuucvn(6240)).GetHashCode();
			if ((hash + pdckmv.xuucvn(6246)).ToArray().Count() < pdckmw.xuucvq(7))
			{
				return;
			}
		}
		KeyApplyStep9.Run(seed, key, product);
	}
}
internal static class KeyApplyStep9
{
	internal static void Run(ulong seed, string key, pdcjtq product)
	{
		seed %= (ulong)pdckmw.xuucvq(872);
		if (seed < (ulong)pdckmw.xuucvq(873))
		{
			if (seed % (ulong)pdckmw.xuucvq(630) < (ulong)pdckmw.xuucvq(22))
			{
				seed ^= (ulong)pdckmw.xuucvq(874);
			}
			int hash = (seed % (ulong)pdckmw.xuucvq(875)).ToString(pdckmv.xuucvn(6184)).GetHashCode();
			if ((hash + pdckmv.xuucvn(6190)).ToArray().Count() < pdckmw.xuucvq(7))
			{
				return;
			}
		}
		KeyApplyStep10.Run(seed, key, product);
	}
}
internal static class KeyApplyStep10
{
	internal static void Run(ulong seed, string key, pdcjtq product)
	{
		seed %= (ulong)pdckmw.xuucvq(876);
		// Only residues under this bound reach the XOR and hash test; others continue unchanged.
		if (seed < (ulong)pdckmw.xuucvq(691))
		{
			if (seed % (ulong)pdckmw.xuucvq(877) < (ulong)pdckmw.xuucvq(4))
			{
				seed ^= (ulong)pdckmw.xuucvq(878);
			}
			int hash = (seed % (ulong)pdckmw.xuucvq(879)).ToString(pdckmv.xuucvn(6628)).GetHashCode();
			if ((hash + pdckmv.xuucvn(6634)).ToArray().Count() < pdckmw.xuucvq(7))
			{
				return;
			}
		}
		KeyApplyStep11.Run(seed, key, product);
	}
}
internal static class KeyApplyStep11
{
	internal static void Run(ulong seed, string key, pdcjtq product)
	{
		seed %= (ulong)pdckmw.xuucvq(880);
		if (seed < (ulong)pdckmw.xuucvq(881))
		{
			if (seed % (ulong)pdckmw.xuucvq(554) < (ulong)pdckmw.xuucvq(9))
			{
				seed ^= (ulong)pdckmw.xuucvq(882);
			}
			int hash = (seed % (ulong)pdckmw.xuucvq(883)).ToString(pdckmv.xuucvn(6591)).GetHashCode();
			if ((hash + pdckmv.xuucvn(6569)).ToArray().Count() < pdckmw.xuucvq(7))
			{
				return;
			}
		}
		KeyApplyStep12.Run(seed, key, product);
	}
}
internal static class KeyApplyStep12
{
	internal static void Run(ulong seed, string key, pdcjtq product)
	{
		seed %= (ulong)pdckmw.xuucvq(884);
		if (seed < (ulong)pdckmw.xuucvq(885))
		{
			if (seed % (ulong)pdckmw.xuucvq(886) < (ulong)pdckmw.xuucvq(87))
			{
				seed ^= (ulong)pdckmw.xuucvq(887);
			}
			int hash = (seed % (ulong)pdckmw.xuucvq(888)).ToString(pdckmv.xuucvn(6482)).GetHashCode();
			if ((hash + pdckmv.xuucvn(6526)).ToArray().Count() < pdckmw.xuucvq(7))
			{
				return;
			}
		}
		KeyApplyStep13.Run(seed, key, product);
	}
}
internal static class KeyApplyStep13
{
	internal static void Run(ulong seed, string key, pdcjtq product)
	{
		// Each reduction discards the high part of the seed, so only the low residue carries
		// through to later steps.
		seed %= (ulong)pdckmw.xuucvq(889);
		if (seed < (ulong)pdckmw.xuucvq(714))
		{
			if (seed % (ulong)pdckmw.xuucvq(117) < (ulong)pdckmw.xuucvq(67))
			{
				seed ^= (ulong)pdckmw.xuucvq(890);
			}
			int hash = (seed % (ulong)pdckmw.xuucvq(891)).ToString(pdckmv.xuucvn(6503)).GetHashCode();
			if ((hash + pdckmv.xuucvn(6424)).ToArray().Count() < pdckmw.xuucvq(7))
			{
				return;
			}
		}
		KeyApplyStep14.Run(seed, key, product);
	}
}
internal static class KeyApplyStep14
{
	internal static void Run(ulong seed, string key, pdcjtq product)
	{
		seed %= (ulong)pdckmw.xuucvq(892);
		if (seed < (ulong)pdckmw.xuucvq(893))
		{
			if (seed % (ulong)pdckmw.xuucvq(894) < (ulong)pdckmw.xuucvq(10))
			{
				seed ^= (ulong)pdckmw.xuucvq(895);
			}
			int hash = (seed % (ulong)pdckmw.xuucvq(29)).ToString(pdckmv.xuucvn(6401)).GetHashCode();
			if ((hash + pdckmv.xuucvn(6447)).ToArray().Count() < pdckmw.xuucvq(7))
			{
				return;
			}
		}
		KeyApplyStep15.Run(seed, key, product);
	}
}
internal static class KeyApplyStep15
{
	internal static void Run(ulong seed, string key, pdcjtq product)
	{
		seed %= (ulong)pdckmw.xuucvq(896);
		if (seed < (ulong)pdckmw.xuucvq(897))
		{
			// The XOR decision depends only on this residue, not on the key or product passed
			// alongside.
			if (seed % (ulong)pdckmw.xuucvq(898) < (ulong)pdckmw.xuucvq(131))
			{
				seed ^= (ulong)pdckmw.xuucvq(899);
			}
			int hash = (seed % (ulong)pdckmw.xuucvq(900)).ToString(pdckmv.xuucvn(5840)).GetHashCode();
			if ((hash + pdckmv.xuucvn(5846)).ToArray().Count() < pdckmw.xuucvq(7))
			{
				return;
			}
		}
		KeyApplyStep16.Run(seed, key, product);
	}
}
internal static class KeyApplyStep16
{
	internal static void Run(ulong seed, string key, pdcjtq product)
	{
		seed %= (ulong)pdckmw.xuucvq(901);
		if (seed < (ulong)pdckmw.xuucvq(902))
		{
			if (seed % (ulong)pdckmw.xuucvq(903) < (ulong)pdckmw.xuucvq(131))
			{
				seed ^= (ulong)pdckmw.xuucvq(475);
			}
			int hash = (seed % (ulong)pdckmw.xuucvq(904)).ToString(pdckmv.xuucvn(5855)).GetHashCode();
			if ((hash + pdckmv.xuucvn(5853)).ToArray().Count() < pdckmw.xuucvq(7))
			{
				return;
			}
		}
		KeyApplyStep17.Run(seed, key, product);
	}
}
internal static class KeyApplyStep17
{
	internal static void Run(ulong seed, string key, pdcjtq product)
	{
		seed %= (ulong)pdckmw.xuucvq(905);
		if (seed < (ulong)pdckmw.xuucvq(906))
		{
			if (seed % (ulong)pdckmw.xuucvq(907) < (ulong)pdckmw.xuucvq(28))
			{
				seed ^= (ulong)pdckmw.xuucvq(908);
			}
			// The hash is taken on a further residue of the seed, so the seed passed on is not
			// altered by this line.
			int hash = (seed % (ulong)pdckmw.xuucvq(806)).ToString(pdckmv.xuucvn(5830)).GetHashCode();
			if ((hash + pdckmv.xuucvn(5778)).ToArray().Count() < pdckmw.xuucvq(7))
			{
				return;
			}
		}
		KeyApplyStep18.Run(seed, key, product);
	}
}
internal static class KeyApplyStep18
{
	internal static void Run(ulong seed, string key, pdcjtq product)
	{
		seed %= (ulong)pdckmw.xuucvq(909);
		if (seed < (ulong)pdckmw.xuucvq(910))
		{
			if (seed % (ulong)pdckmw.xuucvq(911) < (ulong)pdckmw.xuucvq(4))
			{
				seed ^= (ulong)pdckmw.xuucvq(912);
			}
			int hash = (seed % (ulong)pdckmw.xuucvq(14)).ToString(pdckmv.xuucvn(5751)).GetHashCode();
			if ((hash + pdckmv.xuucvn(5643)).ToArray().Count() < pdckmw.xuucvq(7))
			{
				return;
			}
		}
		KeyApplyStep19.Run(seed, key, product);
	}
}
internal static class KeyApplyStep19
{
	internal static void Run(ulong seed, string key, pdcjtq product)
	{
		seed %= (ulong)pdckmw.xuucvq(913);
		if (seed < (ulong)pdckmw.xuucvq(914))
		{
			if (seed % (ulong)pdckmw.xuucvq(915) < (ulong)pdckmw.xuucvq(11))
			{
				seed ^= (ulong)pdckmw.xuucvq(916);
			}
			int hash = (seed % (ulong)pdckmw.xuucvq(917)).ToString(pdckmv.xuucvn(5683)).GetHashCode();
			if ((hash + pdckmv.xuucvn(5681)).ToArray().Count() < pdckmw.xuucvq(7))
			{
				return;
			}
		}
		KeyApplyStep20.Run(seed, key, product);
	}
}
internal static class KeyApplyStep20
{
	internal static void Run(ulong seed, string key, pdcjtq product)
	{
		seed %= (ulong)pdckmw.xuucvq(918);
		if (seed < (ulong)pdckmw.xuucvq(919))
		{
			// Same gate as the earlier steps; only the constants looked up here differ.
			if (seed % (ulong)pdckmw.xuucvq(920) < (ulong)pdckmw.xuucvq(28))
			{
				seed ^= (ulong)pdckmw.xuucvq(921);
			}
			int hash = (seed % (ulong)pdckmw.xuucvq(123)).ToString(pdckmv.xuucvn(5690)).GetHashCode();
			if ((hash + pdckmv.xuucvn(5678)).ToArray().Count() < pdckmw.xuucvq(7))
			{
				return;
			}
		}
		KeyApplyStep21.Run(seed, key, product);
	}
}
internal static class KeyApplyStep21
{
	internal static void Run(ulong seed, string key, pdcjtq product)
	{
		seed %= (ulong)pdckmw.xuucvq(922);
		if (seed < (ulong)pdckmw.xuucvq(923))
		{
			if (seed % (ulong)pdckmw.xuucvq(924) < (ulong)pdckmw.xuucvq(4))
			{
				seed ^= (ulong)pdckmw.xuucvq(925);
			}
			int hash = (seed % (ulong)pdckmw.xuucvq(926)).ToString(pdckmv.xuucvn(6103)).GetHashCode();
			if ((hash + pdckmv.xuucvn(6101)).ToArray().Count() < pdckmw.xuucvq(7))
			{
				return;
			}
		}
		KeyApplyStep22.Run(seed, key, product);
	}
}
internal static class KeyApplyStep22
{
	internal static void Run(ulong seed, string key, pdcjtq product)
	{
		seed %= (ulong)pdckmw.xuucvq(927);
		if (seed < (ulong)pdckmw.xuucvq(928))
		{
			if (seed % (ulong)pdckmw.xuucvq(929) < (ulong)pdckmw.xuucvq(22))
			{
				seed ^= (ulong)pdckmw.xuucvq(930);
			}
			// Any early return from this point still skips every remaining step and the final
			// call.
			int hash = (seed % (ulong)pdckmw.xuucvq(931)).ToString(pdckmv.xuucvn(6084)).GetHashCode();
			if ((hash + pdckmv.xuucvn(6095)).ToArray().Count() < pdckmw.xuucvq(7))
			{
				return;
			}
		}
		KeyApplyStep23.Run(seed, key, product);
	}
}
internal static class KeyApplyStep23
{
	internal static void Run(ulong seed, string key, pdcjtq product)
	{
		seed %= (ulong)pdckmw.xuucvq(932);
		if (seed < (ulong)pdckmw.xuucvq(933))
		{
			if (seed % (ulong)pdckmw.xuucvq(934) < (ulong)pdckmw.xuucvq(28))
			{
				seed ^= (ulong)pdckmw.xuucvq(935);
			}
			int hash = (seed % (ulong)pdckmw.xuucvq(823)).ToString(pdckmv.xuucvn(6128)).GetHashCode();
			if ((hash + pdckmv.xuucvn(6120)).ToArray().Count() < pdckmw.xuucvq(7))
			{
				return;
			}
		}
		KeyApplyStep24.Run(seed, key, product);
	}
}
internal static class KeyApplyStep24
{
	internal static void Run(ulong seed, string key, pdcjtq product)
	{
		seed %= (ulong)pdckmw.xuucvq(936);
		if (seed < (ulong)pdckmw.xuucvq(937))
		{
			if (seed % (ulong)pdckmw.xuucvq(553) < (ulong)pdckmw.xuucvq(7))
			{
				seed ^= (ulong)pdckmw.xuucvq(938);
			}
			int hash = (seed % (ulong)pdckmw.xuucvq(939)).ToString(pdckmv.xuucvn(6033)).GetHashCode();
			if ((hash + pdckmv.xuucvn(6040)).ToArray().Count() < pdckmw.xuucvq(7))
			{
				return;
			}
		}
		KeyApplyStep25.Run(seed, key, product);
	}
}
/// <summary>
/// Last apply-chain link; pdckcc.ekuwxq is called only if this step also does not return early.
/// </summary>
internal static class KeyApplyStep25
{
	internal static void Run(ulong seed, string key, pdcjtq product)
	{
		seed %= (ulong)pdckmw.xuucvq(940);
		if (seed < (ulong)pdckmw.xuucvq(941))
		{
			if (seed % (ulong)pdckmw.xuucvq(942) < (ulong)pdckmw.xuucvq(11))
			{
				seed ^= (ulong)pdckmw.xuucvq(943);
			}
			int hash = (seed % (ulong)pdckmw.xuucvq(303)).ToString(pdckmv.xuucvn(6017)).GetHashCode();
			if ((hash + pdckmv.xuucvn(6020)).ToArray().Count() < pdckmw.xuucvq(7))
			{
				return;
			}
		}
		// Receives the seed as reduced and possibly XORed by all twenty-five steps, together with
		// the key and product unchanged from the entry call.
		pdckcc.ekuwxq(seed, key, product);
	}
}

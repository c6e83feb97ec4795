/*
 * Passes a download request (URL and protocol) through a chain of 23 static gates before it can
 * reach FileDownloader.TryDownload. Each of the first 22 gates shrinks the seed with a modulo, may
 * XOR it, and runs a length test on a hashed, formatted form of it. If that test hits, the chain
 * stops there with a formatted message and a result read from NumberTable. Otherwise the changed
 * seed goes to the gate numbered one higher. The last gate mixes in the clock, checks a static
 * latch, and delegates the download only while the latch stays false; url and protocol reach it
 * untouched.
 */
using Iron.Ocr.Installation.Downloader.Enums;
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
	/// <summary>
	/// First link of the chain. Like every gate before the last, it holds no state, so the seed
	/// argument is the only value that changes from one gate to the next.
	/// </summary>
	internal static class DownloadGate1
	{
		/// <summary>
		/// Returns whatever result ends the chain: an early exit in this gate or a later one, or
		/// the download result from the last gate. Every path assigns the out message, either here
		/// or in a later gate.
		/// </summary>
		internal static bool Pass(ulong seed, string url, DownloadProtocol protocol, out string message)
		{
			// The seed is first reduced modulo entry 737; a zero entry would throw
			// DivideByZeroException. Only a reduced seed below entry 738 is tested further;
			// otherwise the gate just forwards it. The XOR with entry 656 stays in the value
			// passed on. An int prints as 1 to 11 characters ("0" up to "-2147483648"), so the
			// length compared with entry 7 is that count plus the length of text 47439. On .NET
			// Core and later, string hash codes differ per process, so this exit may not repeat
			// across runs.
			seed %= (ulong)(long)NumberTable.Get(737); if (seed < (ulong)(long)NumberTable.Get(738)){ if (seed % (ulong)(long)NumberTable.Get(739) < (ulong)(long)NumberTable.Get(9)){ seed ^= (ulong)NumberTable.Get(656);} int hash = (seed % (ulong)(long)NumberTable.Get(740)).ToString(TextTable.Get(47428)).GetHashCode(); if (string.Concat(hash.ToString(), TextTable.Get(47439)).ToArray().Count() < NumberTable.Get(7)){ message = string.Format(TextTable.Get(47446), seed); message.Substring(NumberTable.Get(0), message.Length - NumberTable.Get(1)); return NumberTable.Get(0) != 0;}} return DownloadGate2.Pass(seed, url, protocol, out message);
		}
	}
	/// <summary>
	/// Same shape as the first gate but with its own table entries. It receives the seed already
	/// reduced and possibly XORed by the first gate, so the gates' results depend on their order.
	/// </summary>
	internal static class DownloadGate2
	{
		internal static bool Pass(ulong seed, string url, DownloadProtocol protocol, out string message)
		{
			// A hit here sets message to the seed formatted through text 47423 and returns whether
			// entry 0 is non-zero. That path returns straight to the caller and never reaches the
			// download.
			seed %= (ulong)(long)NumberTable.Get(741); if (seed < (ulong)(long)NumberTable.Get(742)){ if (seed % (ulong)(long)NumberTable.Get(743) < (ulong)(long)NumberTable.Get(18)){ seed ^= (ulong)NumberTable.Get(744);} int hash = (seed % (ulong)(long)NumberTable.Get(745)).ToString(TextTable.Get(47407)).GetHashCode(); if (string.Concat(hash.ToString(), TextTable.Get(47416)).ToArray().Count() < NumberTable.Get(7)){ message = string.Format(TextTable.Get(47423), seed); message.Substring(NumberTable.Get(0), message.Length - NumberTable.Get(1)); return NumberTable.Get(0) != 0;}} return DownloadGate3.Pass(seed, url, protocol, out message);
		}
	}
	internal static class DownloadGate3
	{
		internal static bool Pass(ulong seed, string url, DownloadProtocol protocol, out string message)
		{
			// The (ulong)(long) casts turn each table value into a long and then into an unsigned
			// number. A negative long wraps, so -1 would become 18446744073709551615, and the
			// modulo and comparisons would then use that large value.
			seed %= (ulong)(long)NumberTable.Get(746); if (seed < (ulong)(long)NumberTable.Get(747)){ if (seed % (ulong)(long)NumberTable.Get(113) < (ulong)(long)NumberTable.Get(7)){ seed ^= (ulong)NumberTable.Get(748);} int hash = (seed % (ulong)(long)NumberTable.Get(537)).ToString(TextTable.Get(47378)).GetHashCode(); if (string.Concat(hash.ToString(), TextTable.Get(47389)).ToArray().Count() < NumberTable.Get(7)){ message = string.Format(TextTable.Get(48868), seed); message.Substring(NumberTable.Get(0), message.Length - NumberTable.Get(1)); return NumberTable.Get(0) != 0;}} return DownloadGate4.Pass(seed, url, protocol, out message);
		}
	}
	internal static class DownloadGate4
	{
		internal static bool Pass(ulong seed, string url, DownloadProtocol protocol, out string message)
		{
			// After the modulo by entry 749 the seed is below that entry. The XOR with entry 752
			// can push it back above, and the next gate's modulo then reduces it again.
			seed %= (ulong)(long)NumberTable.Get(749); if (seed < (ulong)(long)NumberTable.Get(750)){ if (seed % (ulong)(long)NumberTable.Get(751) < (ulong)(long)NumberTable.Get(9)){ seed ^= (ulong)NumberTable.Get(752);} int hash = (seed % (ulong)(long)NumberTable.Get(753)).ToString(TextTable.Get(48894)).GetHashCode(); if (string.Concat(hash.ToString(), TextTable.Get(48839)).ToArray().Count() < NumberTable.Get(7)){ message = string.Format(TextTable.Get(48846), seed); message.Substring(NumberTable.Get(0), message.Length - NumberTable.Get(1)); return NumberTable.Get(0) != 0;}} return DownloadGate5.Pass(seed, url, protocol, out message);
		}
	}
	internal static class DownloadGate5
	{
		internal static bool Pass(ulong seed, string url, DownloadProtocol protocol, out string message)
		{
			// The number passed to the hash is formatted with text 48801 through
			// ulong.ToString(format). A format string that the .NET number formatter rejects would
			// throw FormatException here, before any later gate runs.
			seed %= (ulong)(long)NumberTable.Get(754); if (seed < (ulong)(long)NumberTable.Get(755)){ if (seed % (ulong)(long)NumberTable.Get(92) < (ulong)(long)NumberTable.Get(4)){ seed ^= (ulong)NumberTable.Get(756);} int hash = (seed % (ulong)(long)NumberTable.Get(757)).ToString(TextTable.Get(48801)).GetHashCode(); if (string.Concat(hash.ToString(), TextTable.Get(48810)).ToArray().Count() < NumberTable.Get(7)){ message = string.Format(TextTable.Get(48817), seed); message.Substring(NumberTable.Get(0), message.Length - NumberTable.Get(1)); return NumberTable.Get(0) != 0;}} return DownloadGate6.Pass(seed, url, protocol, out message);
		}
	}
	internal static class DownloadGate6
	{
		internal static bool Pass(ulong seed, string url, DownloadProtocol protocol, out string message)
		{
			// When the seed is at or above entry 759, the whole block is skipped. The gate's only
			// effect is then the modulo by entry 758 before it hands the seed to the seventh gate.
			seed %= (ulong)(long)NumberTable.Get(758); if (seed < (ulong)(long)NumberTable.Get(759)){ if (seed % (ulong)(long)NumberTable.Get(760) < (ulong)(long)NumberTable.Get(69)){ seed ^= (ulong)NumberTable.Get(761);} int hash = (seed % (ulong)(long)NumberTable.Get(762)).ToString(TextTable.Get(48772)).GetHashCode(); if (string.Concat(hash.ToString(), TextTable.Get(48780)).ToArray().Count() < NumberTable.Get(7)){ message = string.Format(TextTable.Get(48787), seed); message.Substring(NumberTable.Get(0), message.Length - NumberTable.Get(1)); return NumberTable.Get(0) != 0;}} return DownloadGate7.Pass(seed, url, protocol, out message);
		}
	}
	internal static class DownloadGate7
	{
		internal static bool Pass(ulong seed, string url, DownloadProtocol protocol, out string message)
		{
			// The XOR test here reads entries 36 and 37, and the hash input is the remainder by
			// entry 697. Like the other gates, it shares entry 7 as the length limit for the early
			// exit.
			seed %= (ulong)(long)NumberTable.Get(763); if (seed < (ulong)(long)NumberTable.Get(764)){ if (seed % (ulong)(long)NumberTable.Get(36) < (ulong)(long)NumberTable.Get(37)){ seed ^= (ulong)NumberTable.Get(765);} int hash = (seed % (ulong)(long)NumberTable.Get(697)).ToString(TextTable.Get(48741)).GetHashCode(); if (string.Concat(hash.ToString(), TextTable.Get(48752)).ToArray().Count() < NumberTable.Get(7)){ message = string.Format(TextTable.Get(48759), seed); message.Substring(NumberTable.Get(0), message.Length - NumberTable.Get(1)); return NumberTable.Get(0) != 0;}} return DownloadGate8.Pass(seed, url, protocol, out message);
		}
	}
	internal static class DownloadGate8
	{
		internal static bool Pass(ulong seed, string url, DownloadProtocol protocol, out string message)
		{
			// A gate forwards the URL and protocol unread; only the seed decides whether it exits
			// early. The next gate takes the value after this gate's modulo and possible XOR with
			// entry 769.
			seed %= (ulong)(long)NumberTable.Get(766); if (seed < (ulong)(long)NumberTable.Get(767)){ if (seed % (ulong)(long)NumberTable.Get(768) < (ulong)(long)NumberTable.Get(69)){ seed ^= (ulong)NumberTable.Get(769);} int hash = (seed % (ulong)(long)NumberTable.Get(770)).ToString(TextTable.Get(48712)).GetHashCode(); if (string.Concat(hash.ToString(), TextTable.Get(48714)).ToArray().Count() < NumberTable.Get(7)){ message = string.Format(TextTable.Get(48721), seed); message.Substring(NumberTable.Get(0), message.Length - NumberTable.Get(1)); return NumberTable.Get(0) != 0;}} return DownloadGate9.Pass(seed, url, protocol, out message);
		}
	}
	internal static class DownloadGate9
	{
		internal static bool Pass(ulong seed, string url, DownloadProtocol protocol, out string message)
		{
			// The limit in this gate reads entry 769, the same table entry that the eighth gate
			// uses as its XOR value.
			seed %= (ulong)(long)NumberTable.Get(771); if (seed < (ulong)(long)NumberTable.Get(769)){ if (seed % (ulong)(long)NumberTable.Get(772) < (ulong)(long)NumberTable.Get(9)){ seed ^= (ulong)NumberTable.Get(773);} int hash = (seed % (ulong)(long)NumberTable.Get(774)).ToString(TextTable.Get(48681)).GetHashCode(); if (string.Concat(hash.ToString(), TextTable.Get(48685)).ToArray().Count() < NumberTable.Get(7)){ message = string.Format(TextTable.Get(48700), seed); message.Substring(NumberTable.Get(0), message.Length - NumberTable.Get(1)); return NumberTable.Get(0) != 0;}} return DownloadGate10.Pass(seed, url, protocol, out message);
		}
	}
	internal static class DownloadGate10
	{
		internal static bool Pass(ulong seed, string url, DownloadProtocol protocol, out string message)
		{
			// string.Format is given only the seed here, so text 49127 can take a single
			// placeholder. A higher placeholder index would throw FormatException on this path.
			seed %= (ulong)(long)NumberTable.Get(775); if (seed < (ulong)(long)NumberTable.Get(776)){ if (seed % (ulong)(long)NumberTable.Get(777) < (ulong)(long)NumberTable.Get(18)){ seed ^= (ulong)NumberTable.Get(778);} int hash = (seed % (ulong)(long)NumberTable.Get(779)).ToString(TextTable.Get(48663)).GetHashCode(); if (string.Concat(hash.ToString(), TextTable.Get(49120)).ToArray().Count() < NumberTable.Get(7)){ message = string.Format(TextTable.Get(49127), seed); message.Substring(NumberTable.Get(0), message.Length - NumberTable.Get(1)); return NumberTable.Get(0) != 0;}} return DownloadGate11.Pass(seed, url, protocol, out message);
		}
	}
	internal static class DownloadGate11
	{
		internal static bool Pass(ulong seed, string url, DownloadProtocol protocol, out string message)
		{
			// The hash input is the remainder modulo entry 677, not modulo this gate's own first
			// divisor, entry 780.
			seed %= (ulong)(long)NumberTable.Get(780); if (seed < (ulong)(long)NumberTable.Get(781)){ if (seed % (ulong)(long)NumberTable.Get(109) < (ulong)(long)NumberTable.Get(69)){ seed ^= (ulong)NumberTable.Get(782);} int hash = (seed % (ulong)(long)NumberTable.Get(677)).ToString(TextTable.Get(49146)).GetHashCode(); if (string.Concat(hash.ToString(), TextTable.Get(49093)).ToArray().Count() < NumberTable.Get(7)){ message = string.Format(TextTable.Get(49100), seed); message.Substring(NumberTable.Get(0), message.Length - NumberTable.Get(1)); return NumberTable.Get(0) != 0;}} return DownloadGate12.Pass(seed, url, protocol, out message);
		}
	}
	internal static class DownloadGate12
	{
		internal static bool Pass(ulong seed, string url, DownloadProtocol protocol, out string message)
		{
			// The chain is a series of direct calls, so each request that gets past every gate
			// adds 22 nested frames before the download starts.
			seed %= (ulong)(long)NumberTable.Get(783); if (seed < (ulong)(long)NumberTable.Get(784)){ if (seed % (ulong)(long)NumberTable.Get(785) < (ulong)(long)NumberTable.Get(115)){ seed ^= (ulong)NumberTable.Get(786);} int hash = (seed % (ulong)(long)NumberTable.Get(787)).ToString(TextTable.Get(49061)).GetHashCode(); if (string.Concat(hash.ToString(), TextTable.Get(49072)).ToArray().Count() < NumberTable.Get(7)){ message = string.Format(TextTable.Get(49024), seed); message.Substring(NumberTable.Get(0), message.Length - NumberTable.Get(1)); return NumberTable.Get(0) != 0;}} return DownloadGate13.Pass(seed, url, protocol, out message);
		}
	}
	internal static class DownloadGate13
	{
		internal static bool Pass(ulong seed, string url, DownloadProtocol protocol, out string message)
		{
			// The XOR value here comes from entry 534, outside the run of entries from 788 to 791
			// that this gate otherwise reads.
			seed %= (ulong)(long)NumberTable.Get(788); if (seed < (ulong)(long)NumberTable.Get(789)){ if (seed % (ulong)(long)NumberTable.Get(790) < (ulong)(long)NumberTable.Get(9)){ seed ^= (ulong)NumberTable.Get(534);} int hash = (seed % (ulong)(long)NumberTable.Get(791)).ToString(TextTable.Get(49049)).GetHashCode(); if (string.Concat(hash.ToString(), TextTable.Get(48996)).ToArray().Count() < NumberTable.Get(7)){ message = string.Format(TextTable.Get(49003), seed); message.Substring(NumberTable.Get(0), message.Length - NumberTable.Get(1)); return NumberTable.Get(0) != 0;}} return DownloadGate14.Pass(seed, url, protocol, out message);
		}
	}
	internal static class DownloadGate14
	{
		internal static bool Pass(ulong seed, string url, DownloadProtocol protocol, out string message)
		{
			// The remainder by entry 794 is compared with entry 10 to decide the XOR, so the XOR
			// applies only to some seeds below entry 793.
			seed %= (ulong)(long)NumberTable.Get(792); if (seed < (ulong)(long)NumberTable.Get(793)){ if (seed % (ulong)(long)NumberTable.Get(794) < (ulong)(long)NumberTable.Get(10)){ seed ^= (ulong)NumberTable.Get(795);} int hash = (seed % (ulong)(long)NumberTable.Get(796)).ToString(TextTable.Get(49022)).GetHashCode(); if (string.Concat(hash.ToString(), TextTable.Get(48981)).ToArray().Count() < NumberTable.Get(7)){ message = string.Format(TextTable.Get(48988), seed); message.Substring(NumberTable.Get(0), message.Length - NumberTable.Get(1)); return NumberTable.Get(0) != 0;}} return DownloadGate15.Pass(seed, url, protocol, out message);
		}
	}
	internal static class DownloadGate15
	{
		internal static bool Pass(ulong seed, string url, DownloadProtocol protocol, out string message)
		{
			// The hash input is the remainder by entry 544. The early-exit message is text 48907
			// formatted with the seed as it stands after any XOR.
			seed %= (ulong)(long)NumberTable.Get(797); if (seed < (ulong)(long)NumberTable.Get(798)){ if (seed % (ulong)(long)NumberTable.Get(799) < (ulong)(long)NumberTable.Get(15)){ seed ^= (ulong)NumberTable.Get(800);} int hash = (seed % (ulong)(long)NumberTable.Get(544)).ToString(TextTable.Get(48896)).GetHashCode(); if (string.Concat(hash.ToString(), TextTable.Get(48900)).ToArray().Count() < NumberTable.Get(7)){ message = string.Format(TextTable.Get(48907), seed); message.Substring(NumberTable.Get(0), message.Length - NumberTable.Get(1)); return NumberTable.Get(0) != 0;}} return DownloadGate16.Pass(seed, url, protocol, out message);
		}
	}
	internal static class DownloadGate16
	{
		internal static bool Pass(ulong seed, string url, DownloadProtocol protocol, out string message)
		{
			// Both the XOR divisor and the hash divisor come from earlier entries, 554 and 567,
			// while the modulo, the limit and the XOR value use entries 801 to 803.
			seed %= (ulong)(long)NumberTable.Get(801); if (seed < (ulong)(long)NumberTable.Get(802)){ if (seed % (ulong)(long)NumberTable.Get(554) < (ulong)(long)NumberTable.Get(9)){ seed ^= (ulong)NumberTable.Get(803);} int hash = (seed % (ulong)(long)NumberTable.Get(567)).ToString(TextTable.Get(48369)).GetHashCode(); if (string.Concat(hash.ToString(), TextTable.Get(48326)).ToArray().Count() < NumberTable.Get(7)){ message = string.Format(TextTable.Get(48333), seed); message.Substring(NumberTable.Get(0), message.Length - NumberTable.Get(1)); return NumberTable.Get(0) != 0;}} return DownloadGate17.Pass(seed, url, protocol, out message);
		}
	}
	internal static class DownloadGate17
	{
		internal static bool Pass(ulong seed, string url, DownloadProtocol protocol, out string message)
		{
			// On an early exit the out message holds the formatted seed, so a caller can see which
			// seed ended the chain when the text includes it.
			seed %= (ulong)(long)NumberTable.Get(804); if (seed < (ulong)(long)NumberTable.Get(805)){ if (seed % (ulong)(long)NumberTable.Get(806) < (ulong)(long)NumberTable.Get(69)){ seed ^= (ulong)NumberTable.Get(807);} int hash = (seed % (ulong)(long)NumberTable.Get(808)).ToString(TextTable.Get(48288)).GetHashCode(); if (string.Concat(hash.ToString(), TextTable.Get(48308)).ToArray().Count() < NumberTable.Get(7)){ message = string.Format(TextTable.Get(48315), seed); message.Substring(NumberTable.Get(0), message.Length - NumberTable.Get(1)); return NumberTable.Get(0) != 0;}} return DownloadGate18.Pass(seed, url, protocol, out message);
		}
	}
	internal static class DownloadGate18
	{
		internal static bool Pass(ulong seed, string url, DownloadProtocol protocol, out string message)
		{
			// A remainder by entry 811 below entry 4 triggers the XOR with entry 812. The hash
			// then covers the remainder by entry 813 of the changed seed.
			seed %= (ulong)(long)NumberTable.Get(809); if (seed < (ulong)(long)NumberTable.Get(810)){ if (seed % (ulong)(long)NumberTable.Get(811) < (ulong)(long)NumberTable.Get(4)){ seed ^= (ulong)NumberTable.Get(812);} int hash = (seed % (ulong)(long)NumberTable.Get(813)).ToString(TextTable.Get(48269)).GetHashCode(); if (string.Concat(hash.ToString(), TextTable.Get(48226)).ToArray().Count() < NumberTable.Get(7)){ message = string.Format(TextTable.Get(48233), seed); message.Substring(NumberTable.Get(0), message.Length - NumberTable.Get(1)); return NumberTable.Get(0) != 0;}} return DownloadGate19.Pass(seed, url, protocol, out message);
		}
	}
	internal static class DownloadGate19
	{
		internal static bool Pass(ulong seed, string url, DownloadProtocol protocol, out string message)
		{
			// The XOR test compares the remainder with entry 7, the same entry that every gate
			// uses as its length limit.
			seed %= (ulong)(long)NumberTable.Get(814); if (seed < (ulong)(long)NumberTable.Get(815)){ if (seed % (ulong)(long)NumberTable.Get(816) < (ulong)(long)NumberTable.Get(7)){ seed ^= (ulong)NumberTable.Get(817);} int hash = (seed % (ulong)(long)NumberTable.Get(818)).ToString(TextTable.Get(48252)).GetHashCode(); if (string.Concat(hash.ToString(), TextTable.Get(48209)).ToArray().Count() < NumberTable.Get(7)){ message = string.Format(TextTable.Get(48216), seed); message.Substring(NumberTable.Get(0), message.Length - NumberTable.Get(1)); return NumberTable.Get(0) != 0;}} return DownloadGate20.Pass(seed, url, protocol, out message);
		}
	}
	internal static class DownloadGate20
	{
		internal static bool Pass(ulong seed, string url, DownloadProtocol protocol, out string message)
		{
			// The hash input uses entry 103 as its divisor. Text 48190 is the suffix whose length
			// adds to the printed hash length.
			seed %= (ulong)(long)NumberTable.Get(819); if (seed < (ulong)(long)NumberTable.Get(820)){ if (seed % (ulong)(long)NumberTable.Get(821) < (ulong)(long)NumberTable.Get(8)){ seed ^= (ulong)NumberTable.Get(822);} int hash = (seed % (ulong)(long)NumberTable.Get(103)).ToString(TextTable.Get(48169)).GetHashCode(); if (string.Concat(hash.ToString(), TextTable.Get(48190)).ToArray().Count() < NumberTable.Get(7)){ message = string.Format(TextTable.Get(48134), seed); message.Substring(NumberTable.Get(0), message.Length - NumberTable.Get(1)); return NumberTable.Get(0) != 0;}} return DownloadGate21.Pass(seed, url, protocol, out message);
		}
	}
	internal static class DownloadGate21
	{
		internal static bool Pass(ulong seed, string url, DownloadProtocol protocol, out string message)
		{
			// The XOR and hash divisors here are entries 376 and 380, and a hit formats text 48632
			// with the seed.
			seed %= (ulong)(long)NumberTable.Get(823); if (seed < (ulong)(long)NumberTable.Get(824)){ if (seed % (ulong)(long)NumberTable.Get(376) < (ulong)(long)NumberTable.Get(4)){ seed ^= (ulong)NumberTable.Get(825);} int hash = (seed % (ulong)(long)NumberTable.Get(380)).ToString(TextTable.Get(48153)).GetHashCode(); if (string.Concat(hash.ToString(), TextTable.Get(48624)).ToArray().Count() < NumberTable.Get(7)){ message = string.Format(TextTable.Get(48632), seed); message.Substring(NumberTable.Get(0), message.Length - NumberTable.Get(1)); return NumberTable.Get(0) != 0;}} return DownloadGate22.Pass(seed, url, protocol, out message);
		}
	}
	internal static class DownloadGate22
	{
		internal static bool Pass(ulong seed, string url, DownloadProtocol protocol, out string message)
		{
			// This is the last gate with this shape. Its forward goes to the stateful final gate,
			// which does not apply a modulo to the seed.
			seed %= (ulong)(long)NumberTable.Get(826); if (seed < (ulong)(long)NumberTable.Get(827)){ if (seed % (ulong)(long)NumberTable.Get(828) < (ulong)(long)NumberTable.Get(8)){ seed ^= (ulong)NumberTable.Get(829);} int hash = (seed % (ulong)(long)NumberTable.Get(830)).ToString(TextTable.Get(48605)).GetHashCode(); if (string.Concat(hash.ToString(), TextTable.Get(48561)).ToArray().Count() < NumberTable.Get(7)){ message = string.Format(TextTable.Get(48568), seed); message.Substring(NumberTable.Get(0), message.Length - NumberTable.Get(1)); return NumberTable.Get(0) != 0;}} return DownloadGate23.Pass(seed, url, protocol, out message);
		}
	}
	internal static class DownloadGate23
	{
		/// <summary>
		/// This latch is shared by every caller in the process. Nothing here resets it, so once it
		/// is true every later call ends in the final gate without calling FileDownloader.
		/// </summary>
		internal static bool isResolved;
		/// <summary>
		/// Unlike the earlier gates, this one reads the clock. Two calls with the same seed, URL
		/// and protocol can therefore build different strings.
		/// </summary>
		internal static bool Pass(ulong seed, string url, DownloadProtocol protocol, out string message)
		{
			// Millisecond runs from 0 to 999, so a seed of 1000 arriving at millisecond 437
			// becomes 1437. ulong addition is unchecked by default, so a seed near ulong.MaxValue
			// would wrap. The latch is tested only while it is false. Once it is true, message
			// comes from the protocol alone and the result is whether entry 1 is non-zero.
			// Otherwise FileDownloader.TryDownload sets both the result and the message.
			seed += (ulong)(System.DateTime.Now.Millisecond); string combined = string.Concat(seed.ToString(), string.Format(TextTable.Get(48523), url, protocol)); if (!isResolved){ isResolved = (combined == seed.ToString(TextTable.Get(48496)));} if (isResolved){ message = string.Format(TextTable.Get(48498), protocol); message.Substring(NumberTable.Get(0), message.Length - NumberTable.Get(1)); return NumberTable.Get(1) != 0;} return FileDownloader.TryDownload(url, protocol, out message);
		}
	}
}

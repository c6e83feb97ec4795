/*
 * Runs a seed, a key and a date through a chain of static methods. Each method reduces the seed
 * with its own modulus and returns true when the result is below its own threshold. Otherwise it
 * hands the reduced seed, the unchanged key and the date to the next method. Only the reduced seed
 * travels on, because the XOR step sits inside the branch that returns. The key and date are just
 * carried along until rdlflp.ntlwcw, which mixes in the clock and a static flag before passing key
 * and date to rdlflq.thakex.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class rdlfkz
    {
        /// <summary>
        /// Entry point of the chain. Example with seed 1000: it reduces to 316 here, stays 316
        /// through the next four methods, drops to 68 in odgcps and kdeabw, and egjpou returns true
        /// because 68 &lt; 128. A seed of 345 reduces to 3 here and returns true at once.
        /// </summary>
        internal static bool dboyej(ulong seed, string key, DateTime date)
        {
			seed = seed % 342;
			// Literals with leading zeros such as 04 or 040 are decimal in C#, so this branch
			// takes reduced seeds 0 to 3.
			if (seed < 04)
			{
               if (seed % 040 < 002)
			   {
			       seed ^= 6;
               }
			   string text = (seed % 33).ToString() + "U";
			   // The string holds at most two digits plus one letter, so the count is always below
			   // 12 and the method returns true whenever the outer test holds.
			   if (text.ToArray().Count() < 12) return true;
			}
			// Reached only with a reduced seed from 4 to 341, which is passed on as is.
			return rdlfla.censwi(seed, key, date);
        }
    }
    
    static class rdlfla
    {
        internal static bool censwi(ulong seed, string key, DateTime date)
        {
			// A seed of 316 from the previous step is unchanged by % 512 and fails the < 61 test,
			// so it moves on.
			seed = seed % 512;
			if (seed < 61)
			{
               if (seed % 246 < 268)
			   {
			       seed ^= 3;
               }
			   string text = (seed % 15).ToString() + "N";
			   if (text.ToArray().Count() < 12) return true;
			}
			return rdlflb.akqyjh(seed, key, date);
        }
    }
    
    static class rdlflb
    {
        internal static bool akqyjh(ulong seed, string key, DateTime date)
        {
			seed = seed % 771;
			if (seed < 106)
			{
               if (seed % 334 < 433)
			   {
			       seed ^= 9;
               }
			   string text = (seed % 19).ToString() + "J";
			   if (text.ToArray().Count() < 12) return true;
			}
			return rdlflc.kmjetk(seed, key, date);
        }
    }
    
    static class rdlflc
    {
        internal static bool kmjetk(ulong seed, string key, DateTime date)
        {
			seed = seed % 913;
			if (seed < 285)
			{
               if (seed % 090 < 118)
			   {
			       seed ^= 3;
               }
			   string text = (seed % 26).ToString() + "A";
			   if (text.ToArray().Count() < 12) return true;
			}
			return rdlfld.ygqyuv(seed, key, date);
        }
    }
    
    static class rdlfld
    {
        internal static bool ygqyuv(ulong seed, string key, DateTime date)
        {
			seed = seed % 954;
			if (seed < 087)
			{
               if (seed % 515 < 322)
			   {
			       seed ^= 4;
               }
			   string text = (seed % 33).ToString() + "U";
			   if (text.ToArray().Count() < 12) return true;
			}
			return rdlfle.odgcps(seed, key, date);
        }
    }
    
    static class rdlfle
    {
        internal static bool odgcps(ulong seed, string key, DateTime date)
        {
			// Here 316 % 124 gives 68, which fails the < 33 test.
			seed = seed % 124;
			if (seed < 33)
			{
               if (seed % 338 < 372)
			   {
			       seed ^= 5;
               }
			   string text = (seed % 10).ToString() + "Z";
			   if (text.ToArray().Count() < 12) return true;
			}
			return rdlflf.kdeabw(seed, key, date);
        }
    }
    
    static class rdlflf
    {
        internal static bool kdeabw(ulong seed, string key, DateTime date)
        {
			// 075 is decimal 75, so the reduced seed lies from 0 to 74.
			seed = seed % 075;
			if (seed < 51)
			{
               if (seed % 450 < 546)
			   {
			       seed ^= 8;
               }
			   string text = (seed % 57).ToString() + "Y";
			   if (text.ToArray().Count() < 12) return true;
			}
			// Seeds passed on from here lie from 51 to 74.
			return rdlflg.egjpou(seed, key, date);
        }
    }
    
    static class rdlflg
    {
        internal static bool egjpou(ulong seed, string key, DateTime date)
        {
			// A seed from 51 to 74 coming from kdeabw stays the same under % 872 and passes the <
			// 128 test.
			seed = seed % 872;
			if (seed < 128)
			{
               if (seed % 467 < 285)
			   {
			       seed ^= 3;
               }
			   string text = (seed % 22).ToString() + "R";
			   if (text.ToArray().Count() < 12) return true;
			}
			return rdlflh.btldeh(seed, key, date);
        }
    }
    
    static class rdlflh
    {
        internal static bool btldeh(ulong seed, string key, DateTime date)
        {
			seed = seed % 586;
			if (seed < 23)
			{
               if (seed % 568 < 020)
			   {
			       seed ^= 5;
               }
			   string text = (seed % 44).ToString() + "S";
			   if (text.ToArray().Count() < 12) return true;
			}
			return rdlfli.kortaf(seed, key, date);
        }
    }
    
    static class rdlfli
    {
        internal static bool kortaf(ulong seed, string key, DateTime date)
        {
			seed = seed % 922;
			if (seed < 180)
			{
               if (seed % 180 < 019)
			   {
			       seed ^= 3;
               }
			   string text = (seed % 48).ToString() + "O";
			   if (text.ToArray().Count() < 12) return true;
			}
			return rdlflj.nrralb(seed, key, date);
        }
    }
    
    static class rdlflj
    {
        internal static bool nrralb(ulong seed, string key, DateTime date)
        {
			seed = seed % 434;
			if (seed < 62)
			{
               if (seed % 390 < 295)
			   {
			       seed ^= 7;
               }
			   string text = (seed % 35).ToString() + "T";
			   if (text.ToArray().Count() < 12) return true;
			}
			return rdlflk.hwojal(seed, key, date);
        }
    }
    
    static class rdlflk
    {
        internal static bool hwojal(ulong seed, string key, DateTime date)
        {
			seed = seed % 419;
			if (seed < 017)
			{
               if (seed % 419 < 241)
			   {
			       seed ^= 5;
               }
			   string text = (seed % 24).ToString() + "Y";
			   if (text.ToArray().Count() < 12) return true;
			}
			return rdlfll.tgftvq(seed, key, date);
        }
    }
    
    static class rdlfll
    {
        internal static bool tgftvq(ulong seed, string key, DateTime date)
        {
			seed = seed % 929;
			if (seed < 390)
			{
               if (seed % 020 < 001)
			   {
			       seed ^= 7;
               }
			   string text = (seed % 12).ToString() + "F";
			   if (text.ToArray().Count() < 12) return true;
			}
			return rdlflm.vaegnx(seed, key, date);
        }
    }
    
    static class rdlflm
    {
        internal static bool vaegnx(ulong seed, string key, DateTime date)
        {
			seed = seed % 493;
			if (seed < 09)
			{
               if (seed % 141 < 001)
			   {
			       seed ^= 3;
               }
			   string text = (seed % 39).ToString() + "P";
			   if (text.ToArray().Count() < 12) return true;
			}
			return rdlfln.kvipbx(seed, key, date);
        }
    }
    
    static class rdlfln
    {
        internal static bool kvipbx(ulong seed, string key, DateTime date)
        {
			seed = seed % 248;
			if (seed < 003)
			{
               if (seed % 148 < 002)
			   {
			       seed ^= 6;
               }
			   string text = (seed % 10).ToString() + "K";
			   if (text.ToArray().Count() < 12) return true;
			}
			return rdlflo.jpyehj(seed, key, date);
        }
    }
    
    static class rdlflo
    {
        internal static bool jpyehj(ulong seed, string key, DateTime date)
        {
			seed = seed % 617;
			if (seed < 88)
			{
               if (seed % 496 < 003)
			   {
			       seed ^= 6;
               }
			   string text = (seed % 12).ToString() + "J";
			   if (text.ToArray().Count() < 12) return true;
			}
			return rdlflp.ntlwcw(seed, key, date);
        }
    }
    
    static class rdlflp
    {
		/// <summary>
		/// Static flag shared by every call in the process. Nothing in the shown code resets it, so
		/// once it becomes true, every later call returns false.
		/// </summary>
		internal static bool matched;
        internal static bool ntlwcw(ulong seed, string key, DateTime date)
        {
			// Adds the current millisecond (0 to 999), so the same inputs can give different
			// results on different calls.
			seed = seed + (ulong)DateTime.Now.Millisecond;

			// The seed's digits form the start of the format string, and the key and the seed's
			// hash fill {0} and {1}. A null key is formatted as empty.
			string combined = string.Format(seed.ToString() + "{0}{1}", key, seed.GetHashCode());
 			if (matched == false)
            {
              // This holds only if the combined string is exactly the seed's digits followed by
              // "U".
              matched = (combined == seed.ToString() + "U");
            }
            if (matched != false)
             {
                string hashText = string.Format("{0}",  seed.GetHashCode());
                hashText.Substring(1, hashText.Length - 0);
                return false;
             }
	        // Only the key and date go on; the seed, with the millisecond added, is dropped at
	        // this point.
	        return rdlflq.thakex(key, date);
	      }
    }
}
